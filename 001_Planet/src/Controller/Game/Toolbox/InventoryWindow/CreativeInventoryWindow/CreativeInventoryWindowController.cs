/*
 * Fills the creative inventory window with the stacks of the creative inventory's main slots.
 * Empty (null) slots are skipped, so the view receives a compact list. The view is filled before
 * the base initialization runs.
 */
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View;

namespace Planet.Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow
{
    public class CreativeInventoryWindowController : InventoryWindowController, ICreativeInventoryWindowController
    {
        private readonly IInventoryCreative _inventory;
        private readonly IInventoryWindowView _view;

        public CreativeInventoryWindowController(
            IViewStack viewStack,
            IInventoryWindowView view,
            IInventoryCreative inventory,
            IAdsToolsController adsToolsController) : base(viewStack, view, adsToolsController)
        {
            _view = view;
            _inventory = inventory;
        }

        public override void Initialize()
        {
            // Indexes follow the kept stacks, not the inventory positions; for example, main slots
            // [null, A, null, B] give slot 0 holding A and slot 1 holding B.
            int hotbarIndex = 0;
            List<InventorySlot> slots = new List<InventorySlot>();

            for (int i = 0; i < _inventory.MainInventory.Length; i++)
            {
                ItemStack itemStack = _inventory.MainInventory[i];
                if (itemStack != null)
                {
                    slots.Add(new InventorySlot(hotbarIndex, itemStack));
                    hotbarIndex++;
                }
            }

            _view.Initialize(slots);

            base.Initialize();
        }
    }
}
