/*
 * Passes chat lines to the HUD view and passes its clicks, resizes and shrinks on as events.
 * Player messages go through the view's Add that takes a player id, and the sender's name is
 * recorded by id in _senderNames. System and death lines get a colour and, when the view returns a
 * message, the player id as its Metadata. A clicked line's Metadata is looked up in _senderNames
 * to raise MessageClicked; ClearChat empties both the view and the names.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;

namespace Planet.Controller.Game.HUD.ChatMessagesWindow
{
    /// <summary>
    /// The chat log on the HUD: players' messages in white, system lines in yellow and deaths in
    /// red. A click on a message gives its sender's id and name.
    /// </summary>
    internal class ChatMessagesWindowController : WidgetController, IChatMessagesWindowController
    {
        /// <summary>
        /// Both limits are handed to the view in Initialize as its message and line counts.
        /// </summary>
        private const int MaxMessagesCount = 50;
        private const int MaxLinesCount = 3;
        private static readonly Color SystemMessageColor = Color.yellow;
        private static readonly Color DeathMessageColor = new Color(1f, 0.4f, 0.4f);

        private readonly IChatMessagesWindowView _view;
        /// <summary>
        /// Maps a player id to the last name seen in a player message; a later message from the
        /// same id overwrites it.
        /// </summary>
        private readonly Dictionary<long, string> _senderNames = new Dictionary<long, string>();

        public ChatMessagesWindowController(IChatMessagesWindowView view) : base(view)
        {
            _view = view;
            _view.MessageClicked += ViewOnMessageClicked;
            _view.Resizing += ViewOnResizing;
            _view.ViewAreaShrunk += ViewOnViewAreaShrunk;
        }

        public event Action<long, string> MessageClicked;

        public event Action<bool> Resizing;

        public event Action ViewAreaShrunk;

        public bool Toggle
        {
            get { return _view.ToggleState; }
            set { _view.ToggleState = value; }
        }

        public void Add(ChatMessageType messageType, long playerId, string name, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None)
        {
            switch (messageType)
            {
                case ChatMessageType.Message:
                    // The indexer adds or replaces, so a renamed sender keeps one entry with the
                    // newest name.
                    _senderNames[playerId] = name;
                    _view.Add(playerId, name, message, messageSpriteType);
                    break;
                case ChatMessageType.System:
                    AddColored(playerId, name, message, SystemMessageColor, messageSpriteType);
                    break;
                case ChatMessageType.Death:
                    AddColored(playerId, name, message, DeathMessageColor, messageSpriteType);
                    break;
                default:
                    // An unknown message type throws with the value before anything reaches the
                    // view.
                    throw new ArgumentOutOfRangeException("messageType", messageType, null);
            }
        }

        public void ClearChat()
        {
            _view.Clear();
            _senderNames.Clear();
        }

        public void Initialize(int width, int colliderWidth, Vector2 maxSize, int maxVisibleHeight, AnchorAdvanced anchor)
        {
            // The collider width becomes a Vector2 with zero height.
            _view.Initialize(width, new Vector2(colliderWidth, 0), MaxMessagesCount, MaxLinesCount, maxSize, maxVisibleHeight, anchor);
        }

        public void ResetSize()
        {
            _view.ResetSize();
        }

        public void SetOffset(int offset)
        {
            _view.SetOffset(offset);
        }

        public void SetToggleState()
        {
            _view.SetToggleState();
        }

        public void Scroll(float value)
        {
            _view.Scroll(value);
        }

        private void AddColored(long playerId, string name, string message, Color color, MessageSpriteType messageSpriteType)
        {
            var onScreenMessage = _view.Add(name, message, color, messageSpriteType);
            // The view may return no message, in which case no player id is attached.
            if (onScreenMessage != null)
            {
                onScreenMessage.Metadata = playerId;
            }
        }

        private void ViewOnMessageClicked(IOnScreenMessage message)
        {
            // Only a player's message names someone to answer; system and death lines are not
            // kept here.
            string name;
            // The lookup uses the id alone, so any line whose Metadata is the id of someone who
            // has posted a message since the last ClearChat resolves to that sender's name.
            if (!_senderNames.TryGetValue(message.Metadata, out name))
            {
                return;
            }

            var handler = MessageClicked;
            if (handler != null)
            {
                handler(message.Metadata, name);
            }
        }

        private void ViewOnResizing(bool value)
        {
            var handler = Resizing;
            if (handler != null)
            {
                handler(value);
            }
        }

        private void ViewOnViewAreaShrunk()
        {
            var handler = ViewAreaShrunk;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
