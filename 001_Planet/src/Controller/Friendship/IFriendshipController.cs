/*
 * Declares the friendship controller. Show defaults the player id to long.MinValue when it is
 * omitted, and Closed reports a FriendshipAction with a player id.
 */
using System;
using Planet.Enums;

namespace Planet.Controller.Friendship
{
  public interface IFriendshipController : IInteractableViewController
  {
    event Action<FriendshipAction, long> Closed;

    void Show(bool inGame, long playerId = long.MinValue);
  }
}
