/*
 * Drives a progress screen that also rotates tip slides. The last shown slide is kept in the
 * options service as the last shown tip. Each show clears progress to zero, hides the back button,
 * turns escape handling back on and picks a slide for the last global game type before the base
 * slider shows the view. Escape closes the screen only while ProcessEscapePress has not turned it
 * off.
 */
using Planet.View.ProgressBar;
using Uniject.Impl;
using Uniject.Interface;
using Planet.Service.Options;
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.Enums;
using Planet.Controller.Slider;

namespace Planet.Controller.ProgressBar
{
    public class ProgressBarController : SliderController, IProgressBarController
    {
        private readonly IProgressBarView _view;
        private bool _processEscape;

        public ProgressBarController(IViewStack viewStack, IAdsToolsController adsToolsController, IProgressBarView view, IOptionsService optionsService, IUnityEventService unityEventService, IDelayedStartLauncher delayedStartLauncher) :
            base(viewStack, adsToolsController, view, optionsService, unityEventService, delayedStartLauncher)
        {
            _view = view;
            ShowsCloseAdsButton = false;
        }

        /// <summary>
        /// Kept in options, so the tip rotation carries on across shows.
        /// </summary>
        protected override int LastShownSlide
        {
            get
            {
                return OptionsService.Options.LastShownTip;
            }

            set
            {
                OptionsService.SetLastShownTip(value);
            }
        }

        public int ProgressBarValue { get; set; }

        public override void ShowView(bool nonStackable)
        {
            _processEscape = true;
            EnableBackButton(false);
            SetProgress(0);
            SetSlide(true, OptionsService.Options.LastGlobalGameType);
            base.ShowView(nonStackable);
        }

        public void EnableBackButton(bool value)
        {
            _view.EnableBackButton(value);
        }

        public void ChangeProgress(int diff)
        {
            // Relative change with no clamping: at 40, a diff of 15 gives 55, and a negative diff
            // can go below zero.
            SetProgress(ProgressBarValue + diff);
        }

        public void ProcessEscapePress(bool state)
        {
            _processEscape = state;
        }

        public void SetProgress(int value)
        {
            ProgressBarValue = value;
            _view.SetProgress(value);
        }

        public void Show()
        {
            // Always shown as non-stackable.
            ShowView(true);
        }

        protected override void OnEscapePressed()
        {
            if (_processEscape)
            {
                Close();
            }
        }
    }
}
