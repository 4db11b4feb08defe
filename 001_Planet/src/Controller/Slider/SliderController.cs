using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Service.Options;
using Planet.View;
using Planet.View.ProgressBar;
using Uniject.Impl;

namespace Planet.Controller.Slider
{
    /// <summary>
    /// Represents a slider controller object
    /// </summary>
    public abstract class SliderController : OffsettableViewController
    {
        #region Fields

        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IUnityEventService _unityEventService;
        private readonly ISliderView _view;
        protected readonly IOptionsService OptionsService;

        /// <summary>
        /// Flag indicating whether the web view is shown or not
        /// </summary>
        private bool _state;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SliderController"/> class
        /// </summary>
        /// <param name="viewStack">The view stack object</param>
        /// <param name="adsToolsController">Tha ads tools controller object</param>
        /// <param name="view">The slider view object</param>
        /// <param name="optionsService">The options service object</param>
        /// <param name="unityEventService">The unity event service object</param>
        /// <param name="delayedStartLauncher">The delayed start launcher</param>
        protected SliderController(IViewStack viewStack, IAdsToolsController adsToolsController, ISliderView view, IOptionsService optionsService, 
            IUnityEventService unityEventService, IDelayedStartLauncher delayedStartLauncher) 
            : base(viewStack, adsToolsController, view)
        {
            // Until the view reports a tip count, the count is treated as unbounded, so
            // wrap-around from the top never happens.
            SlidesCount = int.MaxValue;

            _view = view;
            OptionsService = optionsService;
            _unityEventService = unityEventService;
            _delayedStartLauncher = delayedStartLauncher;

            _view.ButtonClicked += ViewOnButtonClicked;
            _view.TipsCountGot += ViewOnTipsCountGot;
            _view.WebViewShown += ViewOnWebViewShown;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The number of the last shown slide
        /// </summary>
        protected virtual int LastShownSlide { get; set; }

        /// <summary>
        /// The number of the slides
        /// </summary>
        protected int SlidesCount { get; private set; }

        #endregion


        #region Event handlers

        /// <summary>
        /// Handles the application focus event
        /// </summary>
        /// <param name="state">The application focus state</param>
        private void UnityEventServiceOnApplicationFocus(bool state)
        {
            // Losing focus counts as a pause, so the focus flag is inverted to match the pause
            // handler's meaning.
            ProcessApplicationEvent(!state);
        }

        /// <summary>
        /// Handles the application pause event
        /// </summary>
        /// <param name="state">The application pause state</param>
        private void UnityEventServiceOnApplicationPause(bool state)
        {
            ProcessApplicationEvent(state);
        }

        /// <summary>
        /// Handles the view button clicked event
        /// </summary>
        /// <param name="next">The flag indicating whether the button is "next" or "previous"</param>
        protected virtual void ViewOnButtonClicked(bool next)
        {
            SetSlide(next, OptionsService.Options.LastGlobalGameType);
        }

        /// <summary>
        /// Handles the view tips count got event
        /// </summary>
        /// <param name="count">The number of tips</param>
        protected virtual void ViewOnTipsCountGot(int count)
        {
            // Only the first reported count is taken; the handler unsubscribes itself so later
            // reports are ignored.
            _view.TipsCountGot -= ViewOnTipsCountGot;
            SlidesCount = count;
        }

        /// <summary>
        /// Handles the view web view shown event
        /// </summary>
        /// <param name="state">The web view shown state</param>
        private void ViewOnWebViewShown(bool state)
        {
            SubscribeToApplicationEvents(state);
        }

        #endregion


        #region Sets

        /// <summary>
        /// Hides the progress bar
        /// </summary>
        public override void Hide()
        {
            _delayedStartLauncher.StopAll();
            // Application events are dropped on hide so that a later resume cannot show the web
            // view on a hidden slider.
            SubscribeToApplicationEvents(false);
            base.Hide();
        }

        /// <summary>
        /// Performs an action when the modal window is closed
        /// </summary>
        public override void OnModalWindowClosed()
        {
            // The web view is restored only while the slider itself is shown, mirroring how it was
            // closed for the modal window.
            if (View.IsShown)
            {
                _view.ShowWebView();
            }

            base.OnModalWindowClosed();
        }

        /// <summary>
        /// Performs an action when the modal window is shown
        /// </summary>
        public override void OnModalWindowShown()
        {
            if (View.IsShown)
            {
                _view.CloseWebView();
            }

            base.OnModalWindowShown();
        }

        /// <summary>
        /// Sets the slide
        /// </summary>
        /// <param name="next">The flag indicating whether the next or previous slide must be set</param>
        /// <param name="gameType">The game mode type</param>
        protected virtual void SetSlide(bool next, params GlobalGameType[] gameType)
        {
            // Slides are numbered from 1 to SlidesCount and wrap at both ends, e.g. with 5 slides,
            // previous from 1 gives 5 and next from 5 gives 1.
            var slide = LastShownSlide;

            if (next)
            {
                slide++;
            }
            else
            {
                slide--;
            }

            // While SlidesCount is still int.MaxValue, going back from 1 jumps to int.MaxValue,
            // and the last argument tells the view that the count is not known yet.
            if (slide < 1)
            {
                slide = SlidesCount;
            }
            else if (slide > SlidesCount)
            {
                slide = 1;
            }

            LastShownSlide = slide;

            _view.SetNextTip(slide, gameType, SlidesCount == int.MaxValue);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Processes application state event
        /// </summary>
        /// <param name="state">The pause state</param>
        private void ProcessApplicationEvent(bool state)
        {
            // A pause while the web view is visible hides it; a resume while it is hidden shows it
            // again after a 300 ms delay.
            if (state && _view.WebViewIsShown)
            {
                _view.HideWebView();
            }
            else if (!_view.WebViewIsShown)
            {
                // Events are unsubscribed before the delayed show so that repeated resume events
                // do not queue more shows.
                SubscribeToApplicationEvents(false);
                _delayedStartLauncher.PerformAction(_view.ShowWebView, 300);
            }
        }

        /// <summary>
        /// Subscribes to the application events
        /// </summary>
        /// <param name="state">The web view shown state</param>
        private void SubscribeToApplicationEvents(bool state)
        {
            // Repeated calls with the same state are ignored, so handlers are never added twice or
            // removed when absent.
            if (_state == state)
            {
                return;
            }

            _state = state;

            // Subscribing waits 500 ms so that the pause event raised right after the web view
            // opens is not treated as a real pause.
            if (state)
            {
                // set delay so that the first pause event is not handled
                _delayedStartLauncher.PerformAction(delegate
                {
                    _unityEventService.ApplicationFocus += UnityEventServiceOnApplicationFocus;
                    _unityEventService.ApplicationPause += UnityEventServiceOnApplicationPause;
                }, 500);
            }
            else
            {
                _unityEventService.ApplicationFocus -= UnityEventServiceOnApplicationFocus;
                _unityEventService.ApplicationPause -= UnityEventServiceOnApplicationPause;
            }
        }

        #endregion
    }
}
