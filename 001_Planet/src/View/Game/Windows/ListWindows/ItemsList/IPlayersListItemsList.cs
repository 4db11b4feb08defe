using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.View.Game.Shared.ListItem.IconListItem;

namespace Planet.View.Game.Windows.ListWindows.ItemsList
{
    /// <summary>
    /// Players list; each row shows the player's skin icon.
    /// </summary>
    public interface IPlayersListItemsList : IItemsList<IIconListItem, IPlayersListWindowViewModel>
    {
    }
}
