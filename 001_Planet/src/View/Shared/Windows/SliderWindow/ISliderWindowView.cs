/*
 * Internal input window with a slider between a minimum and maximum, set with a current value,
 * coins, a price, and left and right messages.
 */
using Planet.View.Shared.Windows.InputWindow;

namespace Planet.View.Shared.Windows.SliderWindow
{
	internal interface ISliderWindowView : IInputWindowView
	{
		void SetParameters(string windowName, string messageLeft, string messageRight, int currentValue, long coins, 
			string positiveButton, string negativeButton, int minValue, int maxValue, long price,
			int maxChars = 0, bool focus = false, bool multiLine = true, bool trueTypeFont = false);
	}
}
