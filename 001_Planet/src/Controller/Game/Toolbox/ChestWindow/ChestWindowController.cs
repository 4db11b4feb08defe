/*
 * Fills the chest window with every slot of the player's main inventory, in slot order.
 */
namespace Planet.Controller.Game.Toolbox.ChestWindow {
    using System.Collections.Generic;
    using Controller.Entity;
    using Controller.Shared.AdsTools;
    using Model.Inventory;
    using View;
    using View.Game.Toolbox.ChestWindow;

    public class ChestWindowController : TileEntityWindowController, IChestWindowController {
        private readonly IChestWindowView _view;
        public ChestWindowController(
            IChestWindowView view,
            IViewStack viewStack,
            IPlayerController playerController,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, playerController, adsToolsController) {
            _view = view;
        }
        public override void UpdateView() {
            List<InventorySlot> content = new List<InventorySlot>();
            // Reads through PlayerController, which is set in the constructor, rather than the
            // PlayerInventoryController field, which is only set in Initialize.
            for (int i = 0; i < PlayerController.InventoryController.Inventory.MainInventory.Length; i++) {
                var stack = PlayerController.InventoryController.Inventory.MainInventory[i];
                // Null stacks are not filtered out, so the list has exactly one entry per
                // main-inventory slot and its positions match slot indices.
                content.Add(new InventorySlot(i, stack));
            }

            _view.Refresh(content);
        }
    }
}
