/*
 * Players-list window contract: Show opens it, and Closed reports the pressed button with a Couple
 * pairing an enemy record and a chunk position.
 */
namespace Planet.Controller.Game.Windows.ListWindows.PlayersList
{
    using System;
    using Enums.View;
    using Model.Network.Multiplayer;
    using Tools;
    using Tools.Map;

    public interface IPlayersListWindowController : IInteractableViewController
    {
        void Show();

        event Action<WindowButtonType, Couple<EnemyInfo, Vector2i>> Closed;
    }
}
