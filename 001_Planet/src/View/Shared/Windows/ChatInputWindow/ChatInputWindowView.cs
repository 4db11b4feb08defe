using System;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.ChatInputWindow
{
    /// <summary>
    /// The input window for a chat message: the text is typed in the message's colour, and closing
    /// reports the button, the text and that colour.
    /// </summary>
    public class ChatInputWindowView : InputWindowView, IChatInputWindowView
    {
        private Color _color = Color.white;

        public ChatInputWindowView([Resource("Prefabs/View/Shared/Windows/ChatInputWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont, eventService)
        {
        }

        public new event Action<WindowButtonType, string, Color> Closed;

        /// <summary>
        /// A chat line may hold any characters, so the typed text uses the dynamic font.
        /// </summary>
        public void SetParameters(Color color, int maxChars = 0)
        {
            _color = color;
            SetParameters(LangResources.Messages.EnterMessage, string.Empty, string.Empty,
                LangResources.Windows.Post, LangResources.Windows.Cancel, maxChars, true, true);
            Input.label.color = color;
        }

        protected override void OnClosed(WindowButtonType result)
        {
            base.OnClosed(result);
            var handler = Closed;
            if (handler != null) handler(result, InputText, _color);
        }
    }
}
