/*
 * Declares the furnace window view as a tile entity window refreshed from fuel and source slot
 * lists, with a slot update event and a setter for the result preview.
 */
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Game.Toolbox.ChestWindow;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using System;
using System.Collections.Generic;

namespace Planet.View.Game.Toolbox.FurnaceWindow
{
    public interface IFurnaceWindowView : ITileEntityWindowView
    {
        event Action<ItemStack, FurnaceButtonType> NotifySlotUpdated;

        void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents);
        void SetPreviewResult(ItemStack result, string description, bool preview);
    }
}
