/*
 * Relays the three button events of each rented-chunk row to listeners of the list, on top of the
 * paging and click handling of the generic base list. The base calls SubscribeListItem only for
 * new rows whose value the model accepts, so only those rows forward events. A removal request is
 * wrapped in a one-element list, so listeners get the same list type they would get for several
 * rents.
 */
using Planet.Model.Options;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.View.Factory;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using System;
using System.Collections.Generic;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows.ItemsList {
    internal class ChunksListItemsList : ItemsList<IChunkListItem, IRentedChunksListWindowViewModel>, IChunksListItemsList {
        public event Action<IRentedChunk, bool> ChangeTitleClicked;

        public event Action<List<IRentedChunk>, bool> RemoveRentClicked;

        public event Action<IRentedChunk> RenewRentClicked;

        public ChunksListItemsList(TestableGameObject obj,
            IChunkListItemFactory listItemFactory)
            : base(obj, listItemFactory) {
        }

        private void ChunkListItemOnChangeTitleClicked(IRentedChunk rentedChunk, bool canBeUsed) {
            var handler = ChangeTitleClicked;

            if(handler != null) {
                handler(rentedChunk, canBeUsed);
            }
        }

        private void ChunkListItemOnRemoveButtonClicked(IRentedChunk rentedChunk, bool canBeUsed) {
            var handler = RemoveRentClicked;

            if(handler != null) {
                // The bool from the row is true only once the rent has expired, as ChunkListItem
                // sets it.
                handler(new List<IRentedChunk> {rentedChunk}, canBeUsed);
            }
        }

        private void ChunkListItemOnRenewRentClicked(IRentedChunk rentedChunk) {
            var handler = RenewRentClicked;

            if(handler != null) {
                handler(rentedChunk);
            }
        }

        protected override void SubscribeListItem(IChunkListItem listItem) {
            listItem.ChangeTitleClicked += ChunkListItemOnChangeTitleClicked;
            listItem.RenewRentClicked += ChunkListItemOnRenewRentClicked;
            listItem.RemoveButtonClicked += ChunkListItemOnRemoveButtonClicked;

            // The base call keeps the shared Clicked relay for this row as well.
            base.SubscribeListItem(listItem);
        }
    }
}
