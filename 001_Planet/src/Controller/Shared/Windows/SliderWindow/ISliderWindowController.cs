/*
 * Slider input window: Show takes min, max, current value and price; Closed reports the pressed
 * button and the chosen int.
 */
using System;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.View;

namespace Planet.Controller.Shared.Windows.SliderWindow {
    public interface ISliderWindowController : IInputWindowController {
        event Action<WindowButtonType, int> Closed;
        void Show(int minValue, int maxValue, int currentValue, long price);
    }
}
