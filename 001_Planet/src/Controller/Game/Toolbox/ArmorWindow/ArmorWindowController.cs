/*
 * Drives the armor window. It lists armor-capable items from the player's main inventory, mirrors
 * the equipped armor slots and the held item on a player model, and forwards icon clicks to
 * subscribers of ArmorChanged. The constructor only wires view events. Initialize must run before
 * the inventory is touched, because it caches the player's inventory controller and subscribes to
 * its slot changes; Release undoes that subscription. Slot-change notifications split by index:
 * indices at or above the survival inventory size are armor slots, updated one at a time, and
 * lower indices trigger a full refresh.
 */
namespace Planet.Controller.Game.Toolbox.ArmorWindow {
    using System;
    using System.Collections.Generic;
    using Controller.Entity;
    using Controller.Inventory;
    using Controller.Shared.AdsTools;
    using Enums;
    using Game.Toolbox.CraftWindow;
    using Model.Inventory;
    using Model.Map.Item;
    using Model.Map.Item.Data;
    using Model.Options;
    using Service.ModalWindowsService;
    using Service.Skin;
    using Uniject.Interface;
    using View;
    using View.Game.Toolbox.ArmorWindow;
    using View.Shared.ToolButton;

    internal class ArmorWindowController : ToolboxWindowController, IArmorWindowController {
        /// <summary>
        /// Raised with the clicked tool button when the player asks to change armor. This
        /// controller only signals; moving the item is left to subscribers.
        /// </summary>
        public event Action<IToolButton> ArmorChanged;
        private readonly IOptions _options;
        private readonly IPlayerController _playerController;
        private readonly ISkinService _skinService;
        private readonly IArmorWindowView _view;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Null until Initialize runs. Release and UpdateWeapon check for null and may be called
        /// earlier, but the other handlers assume initialization has happened.
        /// </summary>
        private IPlayerInventoryController _playerInventoryController;
        public ArmorWindowController(IArmorWindowView view, IViewStack viewStack, IOptions options,
            IPlayerController playerController, ISkinService skinService, IAdsToolsController adsToolsController,
            IWindowsService windowsService)
            : base(view, viewStack, adsToolsController) {
            _view = view;
            _options = options;
            _playerController = playerController;
            _skinService = skinService;
            _windowsService = windowsService;
            view.IconClicked += ViewOnIconClicked;
            view.ToolButtonClicked += ViewOnToolButtonClicked;
            view.InterfaceInitialized += OnInterfaceInitialized;
        }
        /// <summary>
        /// Collects the main-inventory slots whose item is an ItemArmor or has id 86, skipping
        /// empty slots. Each entry keeps its original slot index so the view can refer back to the
        /// inventory. The array is rebuilt on every read.
        /// </summary>
        private InventorySlot[] InventoryArmorContents {
            get {
                List<InventorySlot> result = new List<InventorySlot>();
                for (int i = 0; i < _playerInventoryController.Inventory.MainInventory.Length; i++) {
                    if (_playerInventoryController.Inventory.MainInventory[i] == null) {
                        continue;
                    }

                    if (_playerInventoryController.Inventory.MainInventory[i].Item is ItemArmor ||
                        _playerInventoryController.Inventory.MainInventory[i].Item.Id == 86) {
                        result.Add(new InventorySlot(i, _playerInventoryController.Inventory.MainInventory[i]));
                    }
                }

                return result.ToArray();
            }
        }
        public void EnablePlayerRenderer(bool state) {
            _view.EnablePlayerRenderer(state);
        }
        public override void ShowView(bool nonStackable) {
            base.ShowView(nonStackable);
            // Reapplies the skin chosen in options every time the window opens, so a skin change
            // made while the window was hidden shows up.
            _view.UpdatePlayerSkin(_skinService.GetSkinPackAndOffsetBySkinId(_options.Skin));
            UpdateWeapon();
        }
        public override IList<IReleasable> Release() {
            // Guarded because Release can run on a controller that was never initialized, when no
            // subscription exists yet.
            if (_playerInventoryController != null) {
                _playerInventoryController.Inventory.InventorySlotChanged -= InventoryOnInventorySlotChanged;
            }

            return base.Release();
        }
        public override void Initialize() {
            if (Initialized) {
                return;
            }

            // Caching the inventory controller and subscribing must come before base.Initialize,
            // so the window is wired to the inventory by the time it counts as initialized.
            _playerInventoryController = _playerController.InventoryController;
            _playerInventoryController.Inventory.InventorySlotChanged += InventoryOnInventorySlotChanged;
            _view.Initialize(_playerInventoryController.Inventory.MaxInventorySize,
                _skinService.GetSkinPackAndOffsetBySkinId(_options.Skin));
            base.Initialize();
        }
        public void UpdateWeapon() {
            if (_playerInventoryController != null) {
                _view.SetItemGameObject(_playerInventoryController.CurrentItem);
            }
        }
        /// <summary>
        /// Unsubscribes itself so it runs once per inventory-full message, then brings back the
        /// player model that ViewOnIconClicked hid.
        /// </summary>
        private void InventoryIsFullMessageWindowOnClosed() {
            _windowsService.MessageWindowController.Closed -= InventoryIsFullMessageWindowOnClosed;
            _view.ShowPlayerModel();
        }
        private void InventoryOnInventorySlotChanged(ItemStack itemStack, int slot) {
            // Slots at or past MaxSurvivalInventorySize are armor slots. The offset from that
            // boundary is cast to ArmorType, so the first armor slot maps to the ArmorType with
            // value 0 and the next to value 1.
            if (slot >= InventorySurvival.MaxSurvivalInventorySize) {
                if (itemStack != null) {
                    SetArmor(itemStack, slot);
                } else {
                    ClearArmorIcon((ArmorType)(slot - InventorySurvival.MaxSurvivalInventorySize));
                }
            } else {
                // A main-inventory change can alter both the held item and the list of armor
                // candidates, so the whole view is redrawn.
                _view.Refresh(_playerInventoryController.CurrentItem,
                    _playerInventoryController.Inventory.ArmorInventory, InventoryArmorContents);
            }
        }
        /// <summary>
        /// Fills the view once its interface exists. This relies on Initialize having already set
        /// _playerInventoryController.
        /// </summary>
        private void OnInterfaceInitialized() {
            _view.Refresh(_playerInventoryController.CurrentItem, _playerInventoryController.Inventory.ArmorInventory,
                InventoryArmorContents);
            _view.SetItemGameObject(_playerInventoryController.CurrentItem);
        }
        private void ViewOnIconClicked(IToolButton toolButton) {
            // A result of -1 from FirstAvailableStackIndex means the stack has nowhere to go in
            // the inventory, so taking the armor off is refused.
            bool isFull = _playerInventoryController.FirstAvailableStackIndex(toolButton.ItemStack) == -1;
            if (isFull) {
                _windowsService.MessageWindowController.ShowInventoryIsFullMessage();
                // Subscribes to the close event so the player model hidden on the next line is
                // shown again when the message is dismissed.
                _windowsService.MessageWindowController.Closed += InventoryIsFullMessageWindowOnClosed;
                _view.HidePlayerModel();
            } else {
                OnArmorChanged(toolButton);
            }
        }
        private void ViewOnToolButtonClicked(IToolButton toolButton) {
            if (toolButton.ItemStack == null) {
                return;
            }

            // Initialize returns at once after its first call, so here it only ensures the
            // inventory controller exists before the change is announced.
            Initialize();
            OnArmorChanged(toolButton);
        }
        private void ClearArmorIcon(ArmorType armorType) {
            _view.ClearArmorIcon(armorType);
        }
        private void OnArmorChanged(IToolButton toolButton) {
            // Copied to a local so a handler that unsubscribes between the null check and the call
            // cannot cause a null invocation.
            Action<IToolButton> evt = ArmorChanged;
            if (evt != null) {
                evt(toolButton);
            }
        }
        private void SetArmor(ItemStack itemStack, int slot) {
            _view.SetArmor(itemStack, slot);
        }
    }
}
