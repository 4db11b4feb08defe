/*
 * Runs the furnace window. It lists main-inventory slots that the furnace recipes service counts
 * as smelting sources or as fuel, and shows a result preview when the view reports a furnace slot
 * change. A stack can appear in both lists, and each entry keeps its slot index. The recipes
 * service is added to the releasables so it is released with the window.
 */
namespace Planet.Controller.Game.Toolbox.FurnaceWindow {
    using System;
    using System.Collections.Generic;
    using ChestWindow;
    using Controller.Entity;
    using Controller.Shared.AdsTools;
    using Enums.View;
    using Model.Inventory;
    using Model.Map.Item;
    using View;
    using View.Game.Toolbox.FurnaceWindow;

    public class FurnaceWindowController : TileEntityWindowController, IFurnaceWindowController {
        private readonly IFurnaceRecipesService _furnaceRecipesService;
        private readonly IFurnaceWindowView _view;
        public FurnaceWindowController(IFurnaceWindowView view, IViewStack viewStack, IPlayerController playerController,
            IFurnaceRecipesService furnaceRecipesService, IAdsToolsController adsToolsController)
            : base(view, viewStack, playerController, adsToolsController) {
            _view = view;
            _furnaceRecipesService = furnaceRecipesService;
            // The slot-update subscription is made in the constructor, so previews work as soon as
            // the view raises the event.
            _view.NotifySlotUpdated += ViewOnNotifySlotUpdated;
        }
        public override void UpdateView() {
            List<InventorySlot> sources = new List<InventorySlot>();
            List<InventorySlot> fuel = new List<InventorySlot>();
            for (int i = 0; i < PlayerInventoryController.Inventory.MainInventory.Length; i++) {
                ItemStack itemStack = PlayerInventoryController.Inventory.MainInventory[i];
                // Every slot is passed to the service, empty ones included, and the service
                // decides what counts as a source or fuel.
                if (_furnaceRecipesService.ItemIsSource(itemStack)) {
                    sources.Add(new InventorySlot(i, itemStack));
                }

                if (_furnaceRecipesService.ItemIsFuel(itemStack)) {
                    fuel.Add(new InventorySlot(i, itemStack));
                }
            }

            _view.Refresh(fuel, sources);
        }
        private void ViewOnNotifySlotUpdated(ItemStack itemStack, FurnaceButtonType slot) {
            // A cleared slot empties the preview.
            if (itemStack == null) {
                _view.SetPreviewResult(null, string.Empty, false);
                return;
            }

            switch (slot) {
                // A source slot previews its smelting recipe's result and description with the
                // final flag true. A result slot previews its own stack, with the description
                // looked up by item id and the flag false. A fuel change leaves the preview
                // unchanged.
                case FurnaceButtonType.Source:
                    var recipe = _furnaceRecipesService.GetSmeltingRecipe(itemStack);
                    _view.SetPreviewResult(recipe.CraftingResult, recipe.Description, true);
                    break;
                case FurnaceButtonType.Fuel:
                    break;
                case FurnaceButtonType.Result:
                    _view.SetPreviewResult(itemStack, _furnaceRecipesService.GetDescriptionRecipe(itemStack.Item.Id),
                        false);
                    break;
                default:
                    // Any other FurnaceButtonType value throws, naming the slot parameter.
                    throw new ArgumentOutOfRangeException("slot");
            }
        }
        public override IList<Uniject.Interface.IReleasable> Release() {
            var releasables = base.Release();
            releasables.Add(_furnaceRecipesService);
            return releasables;
        }
    }
}
