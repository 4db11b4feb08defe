using System;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Enums.View;
using UnityEngine;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
    /// <summary>
    /// Captures the screen and shows the capture in the screenshot window.
    /// </summary>
    public interface IScreenshotMakerService
    {
        IScreenshotWindowController ScreenshotWindowController { get; }

        /// <summary>
        /// The screenshot window closed with this button, message and picture.
        /// </summary>
        event Action<WindowButtonType, string, Texture2D> ScreenshotServiceClosed;

        event Action<Texture2D> ScreenshotTaken;

        void CloseScreenshowWindowController();

        void TakeScreenshot();
    }
}
