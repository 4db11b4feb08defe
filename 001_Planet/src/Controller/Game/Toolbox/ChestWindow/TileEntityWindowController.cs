/*
 * Shared base for windows that move items between a tile entity and the player's main inventory.
 * Show binds the tile entity to the view, opens the view, and asks the subclass to refill its
 * lists through UpdateView; UpdateView also runs whenever the view raises Updated. Slot clicks
 * become a copied stack of the requested size, which is passed to TileEntitySlotClicked
 * subscribers, who perform the transfer.
 */
namespace Planet.Controller.Game.Toolbox.ChestWindow {
    using System;
    using Controller.Entity;
    using Controller.Inventory;
    using Controller.Shared.AdsTools;
    using CraftWindow;
    using Model.Entity.TileEntity;
    using Model.Map.Item;
    using View;
    using View.Game.Toolbox.ChestWindow;

    public abstract class TileEntityWindowController : ToolboxWindowController, ITileEntityWindowController {
        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;
        private readonly ITileEntityWindowView _view;
        /// <summary>
        /// Set by Initialize. Subclasses that read it in UpdateView depend on Initialize having run
        /// first.
        /// </summary>
        protected IPlayerInventoryController PlayerInventoryController;
        protected TileEntityWindowController(
            ITileEntityWindowView view,
            IViewStack viewStack,
            IPlayerController playerController,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController) {
            _view = view;
            PlayerController = playerController;
            view.TileEntitySlotClicked += ViewOnTileEntitySlotClicked;
            _view.Updated += UpdateView;
        }
        protected IPlayerController PlayerController { get; private set; }
        public void Show(ITileEntity tileEntity) {
            _view.SetTileEntity(tileEntity);
            // Passing true for nonStackable opens the view before UpdateView fills it, so the
            // lists are built against the tile entity that was just set.
            ShowView(true);
            UpdateView();
        }
        public abstract void UpdateView();
        public override void Initialize() {
            if (Initialized) {
                return;
            }

            PlayerInventoryController = PlayerController.InventoryController;
            _view.Initialize(PlayerInventoryController.Inventory.MaxInventorySize);
            base.Initialize();
        }
        private void ViewOnTileEntitySlotClicked(ITileEntity tileEntity, int index, int count, bool toPlayerInventory,
            int targetSlot) {
            // The source depends on direction: a move to the player reads the tile entity's slot
            // at index, and any other move reads the player's main-inventory slot at the same
            // index.
            ItemStack storedStack = toPlayerInventory
                ? tileEntity[index]
                : PlayerInventoryController.Inventory.MainInventory[index];
            if (storedStack == null) {
                return;
            }

            // The size is set on the Clone result, not on the slot's own stack. The count is cast
            // to byte, so only its low eight bits are kept; for example, 300 becomes 44.
            storedStack = storedStack.Clone();
            storedStack.SetStackSize((byte)count);
            if (TileEntitySlotClicked != null) {
                TileEntitySlotClicked(tileEntity, storedStack, index, toPlayerInventory, targetSlot);
            }
        }
    }
}
