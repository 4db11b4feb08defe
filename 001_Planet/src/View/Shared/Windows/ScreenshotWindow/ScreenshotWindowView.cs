/*
 * Screenshot posting dialog. It shows a texture sized to the screen's aspect ratio together with a
 * short caption input. On close, it hands the button, the caption and the same texture to its own
 * Closed event.
 */
using System;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Windows.ScreenshotWindow
{
    public sealed class ScreenshotWindowView : InputWindowView, IScreenshotWindowView
    {
        [Specify("Screenshot")] private UITexture _screenshot;

        const int MaxMessageLength = 64;

        public ScreenshotWindowView([Resource("Prefabs/View/Shared/Windows/ScreenshotWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj, 
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont, eventService) {
            // сущность зависит от текущего разрешения
            _screenshot.width = _screenshot.height * Screen.width / Screen.height;
        }

        public event Action<WindowButtonType, string, Texture2D> Closed;

        public void SetParameters(Texture2D texture) {
            _screenshot.mainTexture = texture;
            // A null message text gives the message label font size 0, and a null input text
            // leaves the caption empty. The caption is limited to 64 characters.
            SetParameters(LangResources.Messages.ScreenshotName, null, null,
                LangResources.Windows.Post, LangResources.Windows.Cancel, MaxMessageLength, focus: true, trueTypeFont: true);
        }

        protected override void OnClosed(WindowButtonType result) {
            var message = InputText;
            // The texture is read back from the UITexture, so it is whatever SetParameters last
            // assigned.
            OnClosed(result, message, (Texture2D)_screenshot.mainTexture);
        }

        void OnClosed(WindowButtonType buttonType, string message, Texture2D texture) {
            var handler = Closed;
            if(handler != null) handler(buttonType, message, texture);
        }
    }
}
