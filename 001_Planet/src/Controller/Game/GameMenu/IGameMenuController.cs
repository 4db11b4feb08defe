/*
 * Declares a releasable game menu view whose Closed event reports a GameMenuButtonType. The chunk
 * list flag of Initialize defaults to false.
 */
using System;
using Uniject.Interface;
using Planet.Enums.View;

namespace Planet.Controller.Game.GameMenu
{
  public interface IGameMenuController : IViewController, IReleasable
  {
    event Action<GameMenuButtonType> Closed;

    void Initialize(bool showChunkListButton = false);
  }
}
