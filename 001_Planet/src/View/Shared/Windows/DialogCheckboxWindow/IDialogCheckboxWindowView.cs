/*
 * Dialog window with a checkbox, set with a window name, message, checkbox text and optional
 * button labels, and exposing the checkbox value.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.DialogCheckboxWindow
{
	public interface IDialogCheckboxWindowView : IDialogWindowView, IMessageWindowView
	{
		void SetParameters(string windowName, string messageText, string checkboxText,
			string positiveButton = null, string negativeButton = null);
		bool Value { get; }
	}
}
