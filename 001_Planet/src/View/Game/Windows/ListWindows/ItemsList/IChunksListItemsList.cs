/*
 * Specializes the items list for chunk list items over the rented chunks model, adding
 * change-title, remove-rent and renew-rent events; the remove event carries a list of rented
 * chunks.
 */
using Planet.Model.Options;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using System;
using System.Collections.Generic;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows.ItemsList
{
    interface IChunksListItemsList : IItemsList<IChunkListItem, IRentedChunksListWindowViewModel>
    {
        event Action<IRentedChunk, bool> ChangeTitleClicked;
        event Action<List<IRentedChunk>, bool> RemoveRentClicked;
        event Action<IRentedChunk> RenewRentClicked;
    }
}
