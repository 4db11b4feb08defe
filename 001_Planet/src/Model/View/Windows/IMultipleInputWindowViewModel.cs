using Planet.Controller.MultipleInputWindow;

namespace Planet.Model.View.Windows
{
	/// <summary>
	/// Texts of the three inputs of the multiple input window and the errors to mark on them.
	/// </summary>
	public interface IMultipleInputWindowViewModel
	{
		MultipleInputWindowController.Errors Errors { get; }

		string FirstInputText { get; }

		string SecondInputText { get; }

		string ThirdInputText { get; }

		void Initialize(string inputText, string secondInputText, string thirdInputText, MultipleInputWindowController.Errors errors = MultipleInputWindowController.Errors.Ok);
	}
}
