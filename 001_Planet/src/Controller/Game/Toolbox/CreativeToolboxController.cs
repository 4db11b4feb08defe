/*
 * Adds one ability to the base toolbox, deselecting a hotbar button, by passing the call to the
 * base class's HotbarController.
 */
namespace Planet.Controller.Game.Toolbox {
    using Game.Toolbox.Hotbar;
    using Game.Toolbox.InventoryWindow;
    using Planet.View.Game.Toolbox;
    using Planet.View.Shared.ToolButton;
    using Uniject;

    internal class CreativeToolboxController : ToolboxController, ICreativeToolboxController {
        public CreativeToolboxController(
            IToolboxView view,
            IHotbarController hotbarController,
            IInventoryWindowController inventoryWindowController,
            IDelayedStartLauncher delayedStartLauncher) :
            base(view, hotbarController, inventoryWindowController, delayedStartLauncher) {
        }
        public void DeselectHotbarButton(IToolButton button) {
            HotbarController.DeselectButton(button);
        }
    }
}
