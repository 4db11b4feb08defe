using Planet.View.Game.Shared.ListItem.IconListItem;

namespace Planet.View.Factory.IconListItemFactory
{
    /// <summary>
    /// Pooled icon rows, such as the players list.
    /// </summary>
    public interface IIconListItemFactory : IListItemFactory<IIconListItem>
    {
    }
}
