/*
 * Shows the survival inventory's main slots in a palette window and keeps them current. The
 * palette is rebuilt from the inventory each time the view is shown. Between shows, each
 * InventorySlotChanged event updates the single slot in the view. The view's button clicks are
 * re-raised as ButtonClicked. The armor and status-effect enable methods and SelectSlot are passed
 * to the view. Release removes the inventory subscription before the base release.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.Game.Toolbox;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.View.Shared;
using Uniject.Interface;

namespace Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow
{
    public class SurvivalInventoryWindowController : InventoryWindowController, ISurvivalInventoryWindowController
    {
        private readonly IInventorySurvival _inventory;
        private readonly ISurvivalInventoryWindowView _view;

        public SurvivalInventoryWindowController(IViewStack viewStack, ISurvivalInventoryWindowView view,
            IInventorySurvival inventory, IAdsToolsController adsToolsController)
            : base(viewStack, view, adsToolsController)
        {
            view.ButtonClicked += ViewOnButtonClicked;
            _view = view;
            _inventory = inventory;
            _inventory.InventorySlotChanged += InventoryOnInventorySlotChanged;
        }

        private void InventoryOnInventorySlotChanged(ItemStack itemStack, int slot)
        {
            _view.UpdateInventorySlot(itemStack, slot);
        }

        public event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        private void InitializePalette()
        {
            // One slot per inventory position, empty ones included, so slot indexes equal
            // inventory indexes and the index SelectSlot and UpdateInventorySlot use lines up.
            InventorySlot[] slots = new InventorySlot[_inventory.MainInventory.Length];

            for (int i = 0; i < slots.Length; i++)
            {
                slots[i] = new InventorySlot(i, _inventory.MainInventory[i]);
            }

            _view.Initialize(slots);
        }       

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            // The palette is rebuilt after the base show on every call, so changes made while the
            // window was hidden appear.
            InitializePalette();
        }
        
        private void ViewOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            OnButtonClicked(buttonType);
        }        

        protected virtual void OnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            Action<SurvivalInventoryWindowButtonType> handler = ButtonClicked;
            if (handler != null) handler(buttonType);
        }

        public void EnableArmorButton(bool value)
        {
            _view.EnableArmorButton(value);
        }

        public void EnablStatusEffectsButton(bool value)
        {
            _view.EnableStatusEffectsButton(value);
        }

        public override IList<IReleasable> Release()
        {
            // Without this, the inventory would keep calling into the released controller and its
            // view.
            _inventory.InventorySlotChanged -= InventoryOnInventorySlotChanged;

            return base.Release();
        }

        public void SelectSlot(int slot)
        {
            _view.SelectSlot(slot);
        }
    }
}
