/*
 * Declares the chest window view as a tile entity window refreshed from one slot list.
 */
using System.Collections.Generic;
using Planet.Model.Inventory;

namespace Planet.View.Game.Toolbox.ChestWindow
{
    public interface IChestWindowView : ITileEntityWindowView
    {
        void Refresh(List<InventorySlot> inventorySlots);
    }
}
