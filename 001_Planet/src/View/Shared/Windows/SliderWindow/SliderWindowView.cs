/*
 * A quantity-picker dialog that keeps a text input and a stepped slider showing the same integer
 * between a minimum and a maximum, with a price label showing that integer times a unit price.
 * SetParameters stores the range and price, sizes the slider to one step per integer and places
 * the knob. After that, typing is clamped and moved onto the slider, and slider moves are written
 * back into the input and the total price.
 */
using Planet.Controller;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.SliderWindow
{
    internal class SliderWindowView : InputWindowView, ISliderWindowView
    {
        public SliderWindowView([Resource("Prefabs/View/Shared/Windows/SliderWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher, UIRootInheritor.IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")] UnityEngine.Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont,
            IUnityEventService eventService)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont, eventService)
        {
            // The slider handler turns the knob position back into an integer and reprices; the
            // input handler clamps typed text into the range.
            EventDelegate.Add(_slider.onChange, SliderOnChange);
            EventDelegate.Add(Input.onChange, InputOnChange);
        }

        [Specify("MessageLabelLeft")]
        protected override UILabel MessageLabel { get; set; }

        [Specify("MessageLabelRight")]
        private UILabel _messageLabelRight;

        [Specify("PriceLabelRight")]
        private UILabel _priceLabelRight;

        [Specify("PriceLabelLeft")]
        private UILabel _priceLabelLeft;

        [Specify("PriceLabelCenter")]
        private UILabel _priceLabelCenter;


        [Specify("CoinsLabelRight")]
        private UILabel _coinsLabelRight;

        [Specify("CoinsLabelLeft")]
        private UILabel _coinsLabelLeft;

        [Specify("CoinsLabelCenter")]
        private UILabel _coinsLabelCenter;

        [Specify("Slider")]
        private UISlider _slider;

        private float _oneStepValue;

        private int _minValue;

        private int _maxValue;

        private long _price;

        /// <summary>
        /// Clamps typed text into [_minValue, _maxValue] and moves the slider to match. Text that
        /// fails to parse leaves value at 0, which is then clamped up to _minValue when the minimum
        /// is positive.
        /// </summary>
        private void InputOnChange()
        {
            // An empty field is left alone so the user can clear it before typing a new number.
            if (string.IsNullOrEmpty(Input.value))
                return;
            int value;
            int.TryParse(Input.value, out value);
            if (value > _maxValue)
                value = _maxValue;
            else if (value < _minValue)
                value = _minValue;
            // The total price label is refreshed by SliderOnChange when NGUI raises the slider's
            // change event, not here.
            _slider.value = ToSliderValue(value);
            Input.value = value.ToString();
        }

        public void SetParameters(string windowName, string messageLeft, string messageRight, int currentValue,
            long coins, string positiveButton, string negativeButton, int minValue, int maxValue, long price,
            int maxChars = 0, bool focus = false, bool multiLine = true, bool trueTypeFont = false)
        {
            // Range and price are stored before anything below uses them, since ToSliderValue and
            // the step size read these fields.
            _price = price;
            _minValue = minValue;
            _maxValue = maxValue;
            SetParameters(windowName, messageLeft, currentValue.ToString(), positiveButton, negativeButton, maxChars,
                focus, trueTypeFont);
            Input.value = Input.defaultText = currentValue.ToString();
            _messageLabelRight.text = messageRight;
            _priceLabelRight.text = LangResources.Common.Coins;
            _priceLabelLeft.text = LangResources.Common.Price;
            _priceLabelCenter.text = ( _price*currentValue ).ToString();
            _coinsLabelCenter.text = coins.ToString();
            _coinsLabelLeft.text = LangResources.Common.YouHave;
            _coinsLabelRight.text = LangResources.Common.Coins;
            // One step per integer in the range, inclusive. For min 1 and max 11 that gives 11
            // steps, and a step size of 1/10 = 0.1 on the slider's 0 to 1 scale.
            int numberOfSteps = _maxValue - _minValue + 1;
            _slider.numberOfSteps = numberOfSteps;
            _oneStepValue = 1f/( numberOfSteps - 1 );
            _slider.value = ToSliderValue(currentValue);
        }

        /// <summary>
        /// Maps an integer onto the slider's 0 to 1 scale. For min 1 and max 11, the value 6 gives
        /// (6 - 1) / 10 = 0.5.
        /// </summary>
        private float ToSliderValue(int currentValue)
        {
            return ( (float) currentValue - _minValue )/( _maxValue - _minValue );
        }

        /// <summary>
        /// Inverse of ToSliderValue. A knob at 0.5 with a 0.1 step gives 0.5 / 0.1 + 1 = 6, which
        /// fills the input, and the price label gets 6 times _price. The "#" format drops the
        /// fraction left by float division.
        /// </summary>
        private void SliderOnChange()
        {
            float value = UIProgressBar.current.value;
            Input.value = ( value/_oneStepValue + _minValue ).ToString("#");
            _priceLabelCenter.text = ( _price*( value/_oneStepValue + _minValue ) ).ToString("#");
		}
	}
}
