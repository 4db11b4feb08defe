/*
 * Main-menu contract for choosing a game mode, reporting the chosen button type on close.
 */
namespace Planet.Controller.MainMenu.GameMode
{
    using System;
    using Enums.View;

    public interface IGameModeController : IInteractableViewController
    {
        event Action<GameModeButtonType> Closed;
    }
}
