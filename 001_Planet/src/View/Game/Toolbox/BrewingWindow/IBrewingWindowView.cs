/*
 * Declares the brewing window view as a tile entity window whose Refresh takes separate fuel,
 * source and result slot lists.
 */
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.View.Game.Toolbox.ChestWindow;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.View.Game.Toolbox.BrewingWindow
{
    public interface IBrewingWindowView : ITileEntityWindowView
	{
        void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents, List<InventorySlot> resultContents);
	}
}
