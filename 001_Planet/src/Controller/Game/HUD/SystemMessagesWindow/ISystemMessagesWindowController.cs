/*
 * Declares the releasable system messages window. Initialize takes the maximum message and line
 * counts, the display time in seconds, a pivot and a hotbar widget. Messages are then added with a
 * type and an optional sprite, and can be cleared.
 */
using Planet.Enums;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.SystemMessagesWindow
{
  public interface ISystemMessagesWindowController : IViewController, IReleasable
  {
    Transform Widget { get; }

    void Add(string message, SystemMessagesType messagesType, MessageSpriteType messageSpriteType = MessageSpriteType.None);

    void Clear();

    void Initialize(
      int maxMessagesCount,
      int maxLinesCount,
      int showTimeInSecs,
      UIWidget.Pivot pivot,
      UIWidget hotbarWidget);

    void SetScale(float scale);

    void SetVerticalOffset(Transform verticalOffset);
  }
}
