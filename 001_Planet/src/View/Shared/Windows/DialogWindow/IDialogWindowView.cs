/*
 * Message window with optional positive and negative button labels that raises Closed with a
 * WindowButtonType.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;
using Uniject.Interface;


namespace Planet.View.Shared.Windows.DialogWindow
{
	public interface IDialogWindowView : IMessageWindowView
	{
		event Action<WindowButtonType> Closed;

		void SetParameters(string windowName, string messageText, string positiveButton = null, string negativeButton = null);
	}
}
