/*
 * Defines the base for ad providers: subclasses implement sessions, preloading and display of
 * banner, fullscreen and rewarded ads, and report outcomes through the protected On... methods,
 * which raise the matching public events. Each raiser invokes its event only when a handler is
 * subscribed, so raising with no listeners does nothing. Ad unit ids are stored in protected
 * fields for subclasses to read, and readiness flags can be set only by subclasses.
 */
using System;

namespace Planet.Ads
{
    public abstract class AbstractAdsProvider
    {
        protected string BannerId;
        protected string FullscreenId;

        public abstract void DisplayFullscreenAds();
        public abstract void DisplayRewardedAds();
        public abstract void EndSession();
        public abstract void PreloadFullscreenAds();
        public abstract void RefreshBannerAds();
        public abstract void StartSession(bool isTestMode);

        public event Action BannerAdDisplayed;
        public event Action BannerAdFailedToLoad;
        public event Action BannerAdHid;
        public event Action BannerAdsReady;
        public event Action FullscreenAdDismissed;
        public event Action FullscreenAdDisplayed;
        public event Action FullscreenAdFailedToLoad;
        public event Action RewardedAdDisplayed;
        public event Action RewardedAdFailedToLoad;
        public event Action RewardedAdClosed;

        /// <summary>
        /// Write-only: there is no getter, so subclasses read the FullscreenId field instead.
        /// </summary>
        public virtual string FullscreenAdId
        {
            set { FullscreenId = value; }
        }

        /// <summary>
        /// These stay false until a subclass sets them, because the setters are protected.
        /// </summary>
        public virtual bool IsBannerAdsReady { get; protected set; }
        public virtual bool IsFullscreenAdsReady { get; protected set; }
        public virtual bool IsRewardedAdsReady { get; protected set; }

        /// <summary>
        /// The base stores only the banner id and ignores direction; overrides can use it.
        /// </summary>
        public virtual void Initialize(string bannerId, AdsManager.OffsetDirection direction)
        {
            BannerId = bannerId;
        }

        /// <summary>
        /// Does nothing here and raises no event; an override must call OnBannerAdDisplayed itself.
        /// </summary>
        public virtual void DisplayBannerAds()
        {
        }

        /// <summary>
        /// OnBannerAdHid is private, so an override that needs BannerAdHid raised must call
        /// base.HideBannerAds.
        /// </summary>
        public virtual void HideBannerAds()
        {
            OnBannerAdHid();
        }

        protected virtual void OnBannerAdDisplayed()
        {
            if (BannerAdDisplayed != null)
                BannerAdDisplayed();
        }

        protected void OnBannerAdFailedToLoad()
        {
            if (BannerAdFailedToLoad != null)
                BannerAdFailedToLoad();
        }

        protected virtual void OnBannerAdsReady()
        {
            if (BannerAdsReady != null)
                BannerAdsReady();
        }

        protected void OnFullscreenAdDismissed()
        {
            if (FullscreenAdDismissed != null)
                FullscreenAdDismissed();
        }

        protected void OnFullscreenAdDisplayed()
        {
            if (FullscreenAdDisplayed != null)
                FullscreenAdDisplayed();
        }
        private void OnBannerAdHid()
        {
            if (BannerAdHid != null)
                BannerAdHid();
        }

        protected void OnFullscreenAdFailedToLoad()
        {
            if (FullscreenAdFailedToLoad != null)
                FullscreenAdFailedToLoad();
        }

        protected void OnRewardedAdClosed()
        {
            if (RewardedAdClosed != null)
                RewardedAdClosed();
        }

        protected void OnRewardedAdDisplayed()
        {
            if (RewardedAdDisplayed != null)
                RewardedAdDisplayed();
        }

        protected void OnRewardedAdFailedToLoad()
        {
            if (RewardedAdFailedToLoad != null)
                RewardedAdFailedToLoad();
        }
    }
}
