/*
 * Input-window contract shown with a screenshot texture. Closed returns the button, a string and a
 * Texture2D.
 */
namespace Planet.Controller.Shared.Windows.ScreenshotWindow
{
    using System;
    using Enums.View;
    using InputWindow;
    using UnityEngine;

    public interface IScreenshotWindowController : IInputWindowController
    {
        event Action<WindowButtonType, string, Texture2D> Closed;

        void Show(Texture2D texture);
    }
}
