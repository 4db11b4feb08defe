/*
 * Dialog window with positive, negative and neutral buttons and optional checkbox text. It is
 * configured through a Configuration and exposes a bool Value.
 */
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Shared.Windows.ThreeButtonDialogWindow
{
	public interface IThreeButtonsDialogWindowView : IDialogWindowView
	{
		void SetParameters(string windowName, string messageText,
			string checkboxText = "", string positiveButton = null, string negativeButton = null, string neutralButton = null);

		void SetConfiguration(ThreeButtonsDialogWindowView.Configuration configuration);

		bool Value { get; }
	}
}
