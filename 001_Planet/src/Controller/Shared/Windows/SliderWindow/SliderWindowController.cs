using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.View;
using Planet.View.Shared.Windows.SliderWindow;

namespace Planet.Controller.Shared.Windows.SliderWindow
{
    /// <summary>
    /// Asks for an amount between a least and a greatest value with a slider and its input field,
    /// showing what it costs against the player's coins; Closed reports the button and the
    /// amount chosen.
    /// </summary>
    internal class SliderWindowController : InputWindowController, ISliderWindowController
    {
        private readonly IAccount _account;
        private readonly ISliderWindowView _view;
        private Action<WindowButtonType, int> _closed;
        private int _minValue;

        public SliderWindowController(IViewStack viewStack, ISliderWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController, IAccount account)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
            _account = account;
        }

        /// <summary>
        /// Adding a handler replaces the previous one, so only the caller that showed the window
        /// hears its result, once.
        /// </summary>
        public new event Action<WindowButtonType, int> Closed
        {
            add
            {
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        public void Show(int minValue, int maxValue, int currentValue, long price)
        {
            _minValue = minValue;
            _view.SetParameters(WindowTexts.Dialog("ChooseAmount"), WindowTexts.Dialog("ChooseAmountLeftMessage"),
                WindowTexts.Dialog("ChooseAmountRightMessage"), currentValue, _account.Coins, Planet.Enums.LangResources.Windows.Ok, Planet.Enums.LangResources.Windows.Cancel,
                minValue, maxValue, price);
            ShowView();
        }

        protected override void ViewOnClosed(WindowButtonType windowButtonType)
        {
            int amount;
            if (!int.TryParse(_view.InputText, out amount))
            {
                amount = _minValue;
            }
            base.ViewOnClosed(windowButtonType);
            var handler = _closed;
            _closed = null;
            if (handler != null)
            {
                handler(windowButtonType, amount);
            }
        }
    }
}
