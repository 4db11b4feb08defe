/*
 * Chat input window that merges the input, dialog and message window contracts. It adds a color
 * and a character limit that defaults to 0, and closes with a button type, text and color.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.Windows.ChatInputWindow
{
	public interface IChatInputWindowView :
		IInputWindowView,
		IDialogWindowView,
		IMessageWindowView
	{
		event Action<WindowButtonType, string, Color> Closed;

		void SetParameters(Color color, int maxChars = 0);
	}
}
