/*
 * Input-window contract for chat. Its Closed returns the button, text and a Color, declared beside
 * the inherited string-only Closed of the same name.
 */
namespace Planet.Controller.Shared.Windows.ChatInputWindow
{
    using System;
    using Enums.View;
    using InputWindow;
    using UnityEngine;

    public interface IChatInputWindowController : IInputWindowController
    {
        void ShowChatInput();

        event Action<WindowButtonType, string, Color> Closed;
    }
}
