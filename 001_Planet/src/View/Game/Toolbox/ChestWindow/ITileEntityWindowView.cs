/*
 * Declares the shared tile entity window contract: a tile entity is set, an inventory size
 * initializes the window, and slot clicks and updates raise events.
 */
using Planet.Model.Entity.TileEntity;
using Planet.View.Shared.DropDown.DropDownItem;
using System;
using Planet.Model.Inventory;
using Planet.Tools;

namespace Planet.View.Game.Toolbox.ChestWindow
{
    public interface ITileEntityWindowView : IPaletteToolboxWindowViewBase
    {
        event Action<ITileEntity, int, int, bool, int> TileEntitySlotClicked;
        event Action Updated;

        void Initialize(int maxInventorySize);
        void SetTileEntity(ITileEntity tileEntity);
    }
}
