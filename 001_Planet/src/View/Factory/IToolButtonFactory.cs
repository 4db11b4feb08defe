/*
 * Creates tool buttons of a caller-chosen IToolButton type, either from an inventory slot or from
 * an index, and updates an existing button from a slot.
 */
using Planet.Model.Inventory;
using Planet.View.Shared.ToolButton;
using Uniject;

namespace Planet.View.Factory
{
    public interface IToolButtonFactory
    {
        /// <summary>
        /// The two generic overloads differ in their third parameter. A call with only a parent and
        /// a name binds to the index overload, because this one requires an InventorySlot. Named
        /// arguments must use processingPressedEvent here, but processedPressedEvent in the other
        /// two members.
        /// </summary>
        T       CreateToolButton<T>(
            ITransform parent, 
            string name,
            InventorySlot inventorySlot,
            UIScrollView uiScrollView = null,
            byte count = 0,
            float alpha = 1,
            bool processingPressedEvent = false)
                where T : IToolButton;

        T       CreateToolButton<T>(
            ITransform parent, 
            string name = "ToolButton",
            int index = 0,
            bool processedPressedEvent = false) where T : IToolButton;

        void    UpdateToolButton(
            IToolButton toolButton,            
            string name,
            InventorySlot inventorySlot,
            byte count = 0,
            float alpha = 1,
            bool processedPressedEvent = false);
    }
}
