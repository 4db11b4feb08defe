using UnityEngine;

namespace Planet.Ads
{
    /// <summary>
    /// The "appodeal" service of the ads configuration: banners, full-screen ads and rewarded
    /// videos through <see cref="AppodealAd"/>, whose SDK callbacks become the provider's events.
    /// The configuration's id is the SDK's app key. Readiness is asked of the SDK each time.
    /// </summary>
    public class AppodealAdsProvider : AbstractAdsProvider
    {
        private readonly AppodealAd _appodealAd;
        private AppodealAd.BannerPosition _bannerPosition = AppodealAd.BannerPosition.Top;

        public AppodealAdsProvider()
        {
            // The SDK bridge lives on its own object, made on first use.
            _appodealAd = AppodealAd.Instance() ?? new GameObject("AppodealAd").AddComponent<AppodealAd>();

            _appodealAd.BannerLoaded += OnBannerAdsReady;
            _appodealAd.BannerShown += OnBannerAdDisplayed;
            _appodealAd.BannerFailedToLoad += OnBannerAdFailedToLoad;
            _appodealAd.FullscreenShown += OnFullscreenAdDisplayed;
            _appodealAd.FullscreenClosed += OnFullscreenAdDismissed;
            _appodealAd.FullscreenFailedToLoad += OnFullscreenAdFailedToLoad;
            _appodealAd.RewardedShown += OnRewardedAdDisplayed;
            _appodealAd.RewardedClosed += OnRewardedAdClosed;
            _appodealAd.RewardedFailedToLoad += OnRewardedAdFailedToLoad;
        }

        public override bool IsBannerAdsReady
        {
            get { return _appodealAd.IsBannerAdsReady(_bannerPosition); }
        }

        public override bool IsFullscreenAdsReady
        {
            get { return _appodealAd.IsFullscreenReady; }
        }

        public override bool IsRewardedAdsReady
        {
            get { return _appodealAd.IsRewardedAdsReady; }
        }

        public override void Initialize(string bannerId, AdsManager.OffsetDirection direction)
        {
            base.Initialize(bannerId, direction);
            _bannerPosition = direction == AdsManager.OffsetDirection.Bottom ? AppodealAd.BannerPosition.Bottom : AppodealAd.BannerPosition.Top;
        }

        public override void StartSession(bool isTestMode)
        {
            // Banner, full-screen and rewarded rows name the same app key.
            _appodealAd.Initialize(BannerId ?? FullscreenId, isTestMode);
        }

        /// <summary>
        /// The SDK keeps no session to end.
        /// </summary>
        public override void EndSession()
        {
        }

        public override void DisplayBannerAds()
        {
            _appodealAd.ShowBannderAd(_bannerPosition);
        }

        public override void HideBannerAds()
        {
            _appodealAd.HideBanner(_bannerPosition);
            base.HideBannerAds();
        }

        public override void RefreshBannerAds()
        {
            _appodealAd.PreloadBannerAd(_bannerPosition);
        }

        public override void PreloadFullscreenAds()
        {
            _appodealAd.PreloadFullscreenAd();
        }

        public override void DisplayFullscreenAds()
        {
            _appodealAd.ShowFullscreenAd();
        }

        public override void DisplayRewardedAds()
        {
            _appodealAd.ShowRewardedAd();
        }
    }
}
