using Planet.Ads;
using Planet.Controller.Shared.AdsTools;
using Planet.View;

namespace Planet.Controller
{
    /// <summary>
    /// A stacked window that gives way to the banner ad: while it is shown it follows the ads
    /// tools' background state and moves its view away from the banner's side.
    /// </summary>
    public abstract class OffsettableViewController : InteractableViewController
    {
        private readonly IOffsettableView _offsettableView;
        private bool _subscribed;

        protected OffsettableViewController(IViewStack viewStack, IAdsToolsController adsToolsController, IOffsettableView view)
            : base(viewStack, adsToolsController, view)
        {
            _offsettableView = view;
            ShowsCloseAdsButton = true;
        }

        /// <summary>
        /// Whether the banner's close button may show over this window; modal windows turn it off.
        /// </summary>
        protected bool ShowsCloseAdsButton { get; set; }

        /// <summary>
        /// Windows that make room for the banner let it show.
        /// </summary>
        protected override bool ShowAds
        {
            get { return true; }
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            Subscribe();
            ApplyBannerOffset();
        }

        public override void Hide()
        {
            Unsubscribe();
            base.Hide();
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            Unsubscribe();
            return base.Release();
        }

        protected void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            _offsettableView.SetOffset(offset, offsetDirection);
        }

        /// <summary>
        /// Follows the banner's background state until the window hides; a second call does
        /// nothing.
        /// </summary>
        protected void Subscribe()
        {
            if (_subscribed)
            {
                return;
            }
            _subscribed = true;
            AdsToolsController.BackgroundStateChanged += AdsToolsControllerOnBackgroundStateChanged;
            if (!ShowsCloseAdsButton)
            {
                AdsToolsController.HideCloseButton();
            }
        }

        protected void Unsubscribe()
        {
            if (!_subscribed)
            {
                return;
            }
            _subscribed = false;
            AdsToolsController.BackgroundStateChanged -= AdsToolsControllerOnBackgroundStateChanged;
        }

        private void AdsToolsControllerOnBackgroundStateChanged(bool shown, AdsManager.OffsetDirection offsetDirection)
        {
            if (shown && AdsToolsController.BannerConfiguration != null)
            {
                SetOffset(AdsToolsController.BannerConfiguration.First, offsetDirection);
            }
            else
            {
                SetOffset(0, AdsManager.OffsetDirection.None);
            }
        }

        private void ApplyBannerOffset()
        {
            if (AdsToolsController.BannerAdsEnabled && AdsToolsController.BannerConfiguration != null)
            {
                SetOffset(AdsToolsController.BannerConfiguration.First, AdsToolsController.BannerConfiguration.Second);
            }
            else
            {
                SetOffset(0, AdsManager.OffsetDirection.None);
            }
        }
    }
}
