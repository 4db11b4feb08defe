/*
 * Extends the list item with renew, change-title and remove events that carry a rented chunk, plus
 * a write-only RentTimeLeft.
 */
using System;
using Planet.Model.Options;
using Planet.View.Game.Shared.ListItem;

namespace Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem
{
    public interface IChunkListItem : IListItem
    {
        event Action<IRentedChunk> RenewRentClicked;
        event Action<IRentedChunk, bool> ChangeTitleClicked;
        TimeSpan RentTimeLeft { set; }
        event Action<IRentedChunk, bool> RemoveButtonClicked;
    }
}
