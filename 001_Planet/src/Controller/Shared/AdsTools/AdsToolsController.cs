/*
 * Turns the static ads manager's banner events into instance events and keeps the view's strip and
 * close button in step with them. A displayed banner shows the view, sets the strip from the
 * manager's banner configuration, places the close button, then raises BannerAdDisplayed. A hidden
 * banner removes the button and sets the strip to zero. SetBackgroundState is the only code that
 * sets the strip, and it reports through BackgroundStateChanged whether the strip is shown.
 * Initialize must run before ShowBanner can request anything. Release undoes every subscription
 * the constructor made.
 */
namespace Planet.Controller.Shared.AdsTools
{
    using System;
    using System.Collections.Generic;
    using Ads;
    using Enums;
    using Tools;
    using Tools.Map;
    using Uniject.Interface;
    using UnityEngine;
    using View.Shared.AdsTools;

    /// <summary>
    /// Joins the ads manager's banner to the strip drawn behind it: a shown banner gets its strip
    /// and close button, a hidden one takes them away. Banners are asked for only when the enabled
    /// ad types include them.
    /// </summary>
    public class AdsToolsController : ViewController, IAdsToolsController
    {
        private readonly IAdsToolsView _view;

        /// <summary>
        /// Starts as None, so BannerAdsEnabled stays false and ShowBanner does nothing until
        /// Initialize sets the types.
        /// </summary>
        private AdsType _enabledAdsTypes = AdsType.None;

        public AdsToolsController(IAdsToolsView view)
            : base(view)
        {
            _view = view;

            _view.Clicked += ViewOnClicked;
            _view.DeadAreaChanged += ViewOnDeadAreaChanged;

            // These events are static, so this controller stays subscribed and reachable until
            // Release removes the handlers.
            AdsManager.BannerAdDisplayed += AdsManagerOnBannerAdDisplayed;
            AdsManager.BannerAdFailedToLoad += AdsManagerOnBannerAdFailedToLoad;
            AdsManager.BannerAdHid += AdsManagerOnBannerAdHid;
        }

        public event Action<Vector2i> BannerAdDisplayed;

        public event Action BannerAdFailedToLoad;

        public event Action BannerAdHid;

        public event Action<bool, AdsManager.OffsetDirection> BackgroundStateChanged;

        public event Action Clicked;

        public event Action DeadAreaChanged;

        public bool AdsAvailable
        {
            get { return AdsManager.AdsAvailable; }
        }

        public bool BannerAdsEnabled
        {
            // A flag test: when the enabled types hold the Banner bit among others, the AND leaves
            // only Banner and the check passes. The manager must also be enabled.
            get { return AdsManager.Enabled && (_enabledAdsTypes & AdsType.Banner) == AdsType.Banner; }
        }

        public Couple<int, AdsManager.OffsetDirection> BannerConfiguration
        {
            get { return AdsManager.BannerConfiguration; }
        }

        public Rect DeadArea { get; private set; }

        public void HideBanner()
        {
            AdsManager.HideAllBannerAds();
        }

        public void HideCloseButton()
        {
            _view.HideCloseButton();
        }

        public void Initialize(AdsType enabledAdsTypes)
        {
            _enabledAdsTypes = enabledAdsTypes;
            AdsManager.Initialize(enabledAdsTypes);
        }

        public override IList<IReleasable> Release()
        {
            _view.Clicked -= ViewOnClicked;
            _view.DeadAreaChanged -= ViewOnDeadAreaChanged;

            AdsManager.BannerAdDisplayed -= AdsManagerOnBannerAdDisplayed;
            AdsManager.BannerAdFailedToLoad -= AdsManagerOnBannerAdFailedToLoad;
            AdsManager.BannerAdHid -= AdsManagerOnBannerAdHid;

            IList<IReleasable> releasables = base.Release();
            // The view goes back with the base releasables, so the caller releases it too.
            releasables.Add(_view);
            return releasables;
        }

        public void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.None)
        {
            _view.SetBackgroundState(offset, offsetDirection);

            // The handler is read once, so the null check and the call use the same delegate.
            var handler = BackgroundStateChanged;
            // Shown depends on the offset alone: an offset of 50 reports true and 0 reports false,
            // whatever the direction.
            if (handler != null) handler(offset > 0, offsetDirection);
        }

        public void ShowBanner()
        {
            if (!BannerAdsEnabled)
            {
                return;
            }

            AdsManager.ShowBannerAd();
        }

        public void ShowCloseButton(Vector2i screenPosition)
        {
            _view.ShowCloseButton(screenPosition);
        }

        private void AdsManagerOnBannerAdDisplayed(Vector2i closeButtonPosition)
        {
            ShowView();

            Couple<int, AdsManager.OffsetDirection> configuration = BannerConfiguration;
            // With no configuration, the strip keeps its last state and BackgroundStateChanged is
            // not raised, but the close button still shows.
            if (configuration != null)
            {
                SetBackgroundState(configuration.First, configuration.Second);
            }

            ShowCloseButton(closeButtonPosition);

            var handler = BannerAdDisplayed;
            if (handler != null) handler(closeButtonPosition);
        }

        private void AdsManagerOnBannerAdFailedToLoad()
        {
            // Only forwarded, so the strip and the close button stay as they are.
            var handler = BannerAdFailedToLoad;
            if (handler != null) handler();
        }

        private void AdsManagerOnBannerAdHid()
        {
            HideCloseButton();
            // Offset 0 with direction None tells listeners the strip is gone, so offsettable
            // windows drop their offset.
            SetBackgroundState(0);

            var handler = BannerAdHid;
            if (handler != null) handler();
        }

        private void ViewOnClicked()
        {
            var handler = Clicked;
            if (handler != null) handler();
        }

        private void ViewOnDeadAreaChanged(Rect deadArea)
        {
            // Stored before the event, so handlers reading DeadArea see the new rectangle.
            DeadArea = deadArea;

            var handler = DeadAreaChanged;
            if (handler != null) handler();
        }
    }
}
