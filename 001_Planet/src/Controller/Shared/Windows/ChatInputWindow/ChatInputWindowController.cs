using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Options;
using Planet.View;
using Planet.View.Shared.Windows.ChatInputWindow;
using UnityEngine;
using System;

namespace Planet.Controller.Shared.Windows.ChatInputWindow
{
    /// <summary>
    /// Represents the chat input window controller
    /// </summary>
    internal sealed class ChatInputWindowController : InputWindowController, IChatInputWindowController
    {
        #region Constants

        /// <summary>
        /// This is the minimum number of characters reserved in a chat message for encoding its
        /// colour.
        /// </summary>
        public const int SymbolsToCodeMessageColor = 8;

        #endregion

        #region Fields

        /// <summary>
        /// Maximum number of the chars
        /// </summary>
        private readonly int _maxChars;
        private readonly IOptionsService _optionsService;

        /// <summary>
        /// The closed event handler
        /// </summary>
        private Action<WindowButtonType, string, Color> _closed;

        /// <summary>
        /// Last used color
        /// </summary>
        private Color _lastColor = Color.white;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChatInputWindowController"/> class
        /// </summary>
        /// <param name="viewStack">The view stack</param>
        /// <param name="view">The view</param>
        /// <param name="optionsService">The options service</param>
        /// <param name="setupProtocolSettings">The setup protocol settings</param>
        /// <param name="account">The account settings</param>
        /// <param name="modalViewStack">The modal view stack</param>
        /// <param name="adsToolsController">The ads tools controller</param>
        public ChatInputWindowController(IViewStack viewStack,
            IChatInputWindowView view,
            IOptionsService optionsService,
            ISetupProtocolSettings setupProtocolSettings,
            IAccount account,
            IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _optionsService = optionsService;

            ((IChatInputWindowView)View).Closed += ViewOnClosed;

            // The saved colour is stored as "r;g;b". Any other shape keeps white, and a component
            // that fails to parse becomes 0.
            var col = optionsService.Options.ChatMessageColor.Split(';');
            if (col.Length == 3)
            {
                float.TryParse(col[0], out _lastColor.r);
                float.TryParse(col[1], out _lastColor.g);
                float.TryParse(col[2], out _lastColor.b);
            }

            // Room is reserved for the larger of the name prefix (name length + 2) and the colour
            // code. For example, with a limit of 100 and a 4-letter name, max(6, 8) = 8 gives 92
            // characters.
            _maxChars = setupProtocolSettings.MaxChatMessageLength - MathU.Max(2 + account.PlayerName.Length, SymbolsToCodeMessageColor);
        }

        #endregion


        /// <summary>
        /// Ads are never shown with the chat input window.
        /// </summary>
        protected override bool ShowAds { get { return false; } }

        #region Events

        private void OnClosed(WindowButtonType buttonType, string message, Color color)
        {
            var handler = _closed;
            if (handler != null) handler(buttonType, message, color);
        }

        #endregion

        #region Shows

        /// <summary>
        /// Show GameChatWindow
        /// </summary>
        public void ShowChatInput()
        {
            ((IChatInputWindowView)View).SetParameters(_lastColor, _maxChars);
            ShowView();
        }

        #endregion

        #region Event

        /// <summary>
        /// Occurs when the modal window is closed
        /// </summary>
        public event Action<WindowButtonType, string, Color> Closed
        {
            add
            {
                // Adding a handler replaces any previous one, so this event has at most one
                // subscriber at a time.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the view closed event
        /// </summary>
        /// <param name="buttonType">The button type</param>
        /// <param name="message">The chat message</param>
        private void ViewOnClosed(WindowButtonType buttonType, string message, Color color)
        {
            // Positive closes the window here (Negative and Escape close it through the escape
            // handling); the colour is saved whichever button closed it.
            if (buttonType == WindowButtonType.Positive) Close();
            // The colour is persisted only when it changed, in the same "r;g;b" form that the
            // constructor parses.
            if(color != _lastColor)
            {
                _lastColor = color;
                _optionsService.SetChatMessageColor(string.Format("{0};{1};{2}", _lastColor.r, _lastColor.g, _lastColor.b));
            }
            OnClosed(buttonType, message, color);
        }

        #endregion
    }
}
