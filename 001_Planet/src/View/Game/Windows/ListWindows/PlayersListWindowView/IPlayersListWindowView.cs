/*
 * Binds the list window to the players model and adds ItemClicked, which carries a Couple of
 * EnemyInfo and Vector2i.
 */
using System;
using Planet.Model.Network.Multiplayer;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Tools;
using Planet.Tools.Map;

namespace Planet.View.Game.Windows.ListWindows.PlayersListWindowView
{
	public interface IPlayersListWindowView : IListWindowView<IPlayersListWindowViewModel>
	{
        event Action<Couple<EnemyInfo, Vector2i>> ItemClicked;
    }
}
