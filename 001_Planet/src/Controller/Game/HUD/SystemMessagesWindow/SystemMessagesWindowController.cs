/*
 * Feeds a HUD system-message list, turning a message category into a display colour and passing
 * it, along with setup, clearing, scaling and offset calls, straight to the injected view.
 * Category messages flow through the colour overload into the view's Add, and only warnings also
 * trigger a sound through the audio controller.
 */
using System;
using Planet.Controller.Audio;
using Planet.Enums;
using Planet.View.Game.HUD;
using Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView;
using UnityEngine;

namespace Planet.Controller.Game.HUD.SystemMessagesWindow
{
    internal class SystemMessagesWindowController : ViewController, ISystemMessagesWindowController
    {
        private readonly IAudioController _audioController;
        private readonly ISystemMessagesWindowView _view;

        /// <summary>
        /// The view goes to the base class and is also kept here under its specific interface, so
        /// the message-window calls below can reach it.
        /// </summary>
        public SystemMessagesWindowController(
            ISystemMessagesWindowView view,
            IAudioController audioController)
            : base(view)
        {
            _view = view;
            _audioController = audioController;
        }

        public Transform Widget { get { return _view.Widget.cachedTransform; } }

        /// <summary>
        /// Message maps to white, Warning to yellow and Error to red; any other value throws before
        /// the view is touched.
        /// </summary>
        public void Add(string message, SystemMessagesType messagesType, MessageSpriteType messageSpriteType = MessageSpriteType.None)
        {
            Color color;

            switch (messagesType)
            {
                case SystemMessagesType.Message:
                    color = Color.white;
                    break;
                case SystemMessagesType.Warning:
                    color = Color.yellow;
                    _audioController.PlayWarning();
                    break;
                case SystemMessagesType.Error:
                    color = Color.red;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("messagesType", messagesType, null);
            }

            Add(message, color, messageSpriteType);
        }

        public void Clear()
        {
            _view.Clear();
        }

        public void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot, UIWidget hotbarWidget)
        {
            _view.Initialize(maxMessagesCount, maxLinesCount, showTimeInSecs, pivot, hotbarWidget);
        }

        public void SetScale(float scale)
        {
            _view.SetScale(scale);
        }

        public void SetVerticalOffset(Transform verticalOffset)
        {
            _view.SetVerticalOffset(verticalOffset);
        }

        /// <summary>
        /// Calling this overload directly skips the warning sound, and the view always gets an
        /// empty first argument.
        /// </summary>
        public void Add(string message, Color color, MessageSpriteType messageSpriteType = MessageSpriteType.None)
        {
            _view.Add(string.Empty, message, color, messageSpriteType);
        }
    }
}
