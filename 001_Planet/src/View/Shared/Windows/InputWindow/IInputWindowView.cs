/*
 * Dialog window with a text input that exposes the input and its text and takes validation
 * symbols. It is set with labels, initial text, a character limit, and focus and font options.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Windows.InputWindow
{
	public interface IInputWindowView : IDialogWindowView
	{
		string InputText { get; }
		UIInputAdvanced Input { get; }
		void SetValidationSymbols(params char[] validationSymbols);
		void SetParameters(string windowName, string message, string inputText, string positiveButton, string negativeButton, int maxChars = 0, bool focus = false, bool trueTypeFont = false);
	}
}
