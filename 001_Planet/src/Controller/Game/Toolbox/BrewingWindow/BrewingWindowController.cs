/*
 * Refreshes the brewing window by sorting the player's main inventory into three lists:
 * ingredients, items with id 377, and potions. Each entry keeps its slot index. Empty slots are
 * skipped, and a stack that passes several tests lands in each matching list.
 */
namespace Planet.Controller.Game.Toolbox.BrewingWindow {
    using System.Collections.Generic;
    using ChestWindow;
    using Controller.Entity;
    using Controller.Shared.AdsTools;
    using Model.Inventory;
    using Model.Map.Item;
    using View;
    using View.Game.Toolbox.BrewingWindow;

    internal class BrewingWindowController : TileEntityWindowController, IBrewingWindowController {
        private readonly IBrewingWindowView _view;
        public BrewingWindowController(IBrewingWindowView view, IPlayerController playerController, IViewStack viewStack,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, playerController, adsToolsController) {
            _view = view;
        }
        public override void UpdateView() {
            List<InventorySlot> fuels = new List<InventorySlot>();
            List<InventorySlot> ingredient = new List<InventorySlot>();
            List<InventorySlot> potions = new List<InventorySlot>();
            for (int i = 0; i < PlayerInventoryController.Inventory.MainInventory.Length; i++) {
                ItemStack itemStack = PlayerInventoryController.Inventory[i];
                if (itemStack == null) {
                    continue;
                }

                // Ingredient status is asked with the stack's damage value as well as its item, so
                // the check is per stack rather than per item id alone.
                if (itemStack.Item.IsIngredient(itemStack.ItemDamage)) {
                    ingredient.Add(new InventorySlot(i, itemStack));
                }

                if (itemStack.Item.Id == 377) {
                    fuels.Add(new InventorySlot(i, itemStack));
                }

                if (itemStack.Item.ItemCategory == Enums.ItemCategory.Potions) {
                    potions.Add(new InventorySlot(i, itemStack));
                }
            }

            // The lists go to the view in fuels, ingredients, potions order, which must match the
            // Refresh parameter order.
            _view.Refresh(fuels, ingredient, potions);
        }
    }
}
