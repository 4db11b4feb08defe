/*
 * Builds list rows for rented chunks: the shared pool in the base factory supplies and initializes
 * the row, then the remaining rent time is copied onto it from the bound value.
 */
using Ninject;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using Uniject;

namespace Planet.View.Factory
{
    internal class ChunkListItemFactory : ListItemFactory<IChunkListItem>, IChunkListItemFactory
    {
        public ChunkListItemFactory(IKernel kernel) : base(kernel) {}

        public override IChunkListItem CreateListItem(ITransform parent, string name, string text, object value, FontType fontType,
            UIScrollView uiScrollView, int itemsWidth, bool putToTop = false)
        {
            var listItem = base.CreateListItem(parent, name, text, value, fontType, uiScrollView, itemsWidth, putToTop);

            // The cast throws for any value that is not an IRentedChunk, and a null value fails
            // when TimeLeft is read.
            var rentedChunk = (IRentedChunk)value;
            listItem.RentTimeLeft = rentedChunk.TimeLeft;

            return listItem;
        }
    }
}
