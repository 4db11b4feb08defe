/*
 * Holds three input texts and an error code for a window with several input fields. All four are
 * set together by Initialize, their only setter, and the error code is Ok when it is omitted.
 */
using Planet.Controller.MultipleInputWindow;

namespace Planet.Model.View.Windows
{
	internal class MultipleInputWindowViewModel : IMultipleInputWindowViewModel
	{
		public MultipleInputWindowViewModel()
		{
		}

		public MultipleInputWindowController.Errors Errors { get; private set; }

		public string FirstInputText { get; private set; }

		public string SecondInputText { get; private set; }

		public string ThirdInputText { get; private set; }

		public void Initialize(string inputText, string secondInputText, string thirdInputText, MultipleInputWindowController.Errors errors = MultipleInputWindowController.Errors.Ok)
		{
			FirstInputText = inputText;
			SecondInputText = secondInputText;
			ThirdInputText = thirdInputText;
			Errors = errors;
		}
	}
}
