/*
 * Resolves tool buttons of the requested type from the Ninject kernel and initializes them with a
 * parent, name and inventory slot plus display options. A shorter overload builds the slot from an
 * index, and UpdateToolButton forwards new values to a button that already exists.
 */
using Ninject;
using Planet.Model.Inventory;
using Planet.View.Shared.ToolButton;
using Uniject;

namespace Planet.View.Factory
{
    public class ToolButtonFactory : IToolButtonFactory
    {
        private readonly IKernel _kernel;

        public ToolButtonFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public T CreateToolButton<T>(ITransform parent, string name, InventorySlot inventorySlot, UIScrollView uiScrollView = null,
            byte count = 0, float alpha = 1f, bool processingPressedEvent = false) where T : IToolButton
        {
            // Whether each call yields a new instance depends on the kernel binding for T; this
            // factory keeps no pool or cache.
            var toolButton = _kernel.Get<T>();
            // Initialize takes count and alpha before uiScrollView, an order that differs from
            // this method's own parameters.
            toolButton.Initialize(parent, name, inventorySlot, count, alpha, uiScrollView, processingPressedEvent);

            return toolButton;
        }

        public T CreateToolButton<T>(ITransform parent, string name = "ToolButton", int index = 0, bool processingPressedEvent = false) where T : IToolButton
        {
            // Wraps the index in a new InventorySlot and leaves the scroll view null, count 0 and
            // alpha 1 through the main overload's defaults.
            return CreateToolButton<T>(parent, name, new InventorySlot(index), processingPressedEvent: processingPressedEvent);
        }

        public void UpdateToolButton(IToolButton toolButton, string name, InventorySlot inventorySlot,
            byte count = 0, float alpha = 1f, bool processingPressedEvent = false)
        {
            // Uses no factory state; it only passes the values on to the button.
            toolButton.Update(name, inventorySlot, count, alpha, processingPressedEvent);
        }
    }
}
