/*
 * Declares the chat message window view contract on top of the shared on-screen message window
 * base, with three events and methods that add, clear, size, scroll and offset chat lines.
 */
using System;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow
{
    internal interface IChatMessagesWindowView : IOnScreenMessagesWindowViewBase
    {
        event Action<IOnScreenMessage> MessageClicked;
        event Action<bool> Resizing;
        event Action ViewAreaShrunk;

        /// <summary>
        /// messageSpriteType defaults to MessageSpriteType.None, so callers may add a line without
        /// naming a sprite type.
        /// </summary>
        void Add(long playerId, string playerName, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None);
        void Clear();
        void Initialize(int width, Vector2 collidersSize, int maxMessagesCount, int maxLinesCount, Vector2 maxSize, int maxVisibleHeight, AnchorAdvanced anchor);
        void ResetSize();

        /// <summary>
        /// Update scroll position
        /// </summary>
        void Scroll(float val);
        void SetOffset(int offset);
    }
}
