/*
 * Binds the list window to the rented chunks model and adds events for item, change-title, renew,
 * remove and rent-chunk clicks.
 */
using System;
using Planet.Model.Options;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.View.Game.Windows.ListWindows;

namespace Planet.View.Game.Windows.RentedChunksListWindow
{
    public interface IRentedChunksListWindowView : IListWindowView<IRentedChunksListWindowViewModel>
    {
        /// <summary>
        /// The change-title, remove-rent and renew-rent events match the signatures of the
        /// same-named events on the chunk items list.
        /// </summary>
        event Action<IRentedChunk, bool> ChangeTitleClicked;
        event Action<IRentedChunk> ItemClicked;
        event Action<System.Collections.Generic.List<IRentedChunk>, bool> RemoveRentClicked;
        event Action<IRentedChunk> RenewRentClicked;
        event Action RentChunkButtonClicked;
    }
}
