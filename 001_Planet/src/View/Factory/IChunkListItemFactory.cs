using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;

namespace Planet.View.Factory
{
    /// <summary>
    /// Pooled rows of the rented chunks list.
    /// </summary>
    public interface IChunkListItemFactory : IListItemFactory<IChunkListItem>
    {
    }
}
