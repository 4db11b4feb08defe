/*
 * Binds the generic paged list to icon rows and the players window model; loading, paging,
 * scrolling and click relaying all come unchanged from ItemsList.
 */
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.View.Factory.IconListItemFactory;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows.ItemsList {
    internal class PlayersListItemsList : ItemsList<IIconListItem, IPlayersListWindowViewModel>, IPlayersListItemsList {
        public PlayersListItemsList(TestableGameObject obj,
            IIconListItemFactory listItemFactory)
            : base(obj, listItemFactory) {
        }
    }
}
