/*
 * View contract for the inventory window, extending the toolbox window base; Initialize takes the
 * list of InventorySlot to show.
 */
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.View.Game.Toolbox;

namespace Planet.Game.Toolbox.InventoryWindowView {
    public interface IInventoryWindowView : IPaletteToolboxWindowViewBase {
        void Initialize(IList<InventorySlot> inventorySlots);
        void ResetPosition();
    }
}
