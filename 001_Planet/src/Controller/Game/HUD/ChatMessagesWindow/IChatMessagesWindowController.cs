/*
 * Declares the chat messages widget, built on IWidgetController. Initialize takes the width,
 * collider width, maximum size, maximum visible height and an anchor. Messages are added with a
 * type, player id, name and text. The widget exposes events for message clicks, carrying the
 * player id and a string, for resizing and for a shrunken view area.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;

namespace Planet.Controller.Game.HUD.ChatMessagesWindow
{
  public interface IChatMessagesWindowController : IWidgetController
  {
    event Action<long, string> MessageClicked;

    event Action<bool> Resizing;

    event Action ViewAreaShrunk;

    bool Toggle { get; set; }

    void Add(ChatMessageType messageType, long playerId, string name, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None);

    void ClearChat();

    void Initialize(int width, int colliderWidth, UnityEngine.Vector2 maxSize, int maxVisibleHeight, AnchorAdvanced anchor);

    void ResetSize();

    void SetOffset(int offset);

    void SetToggleState();

    void Scroll(float value);
  }
}
