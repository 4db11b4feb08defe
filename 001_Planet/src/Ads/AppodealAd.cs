/*
 * Wraps the Appodeal ad SDK in a Unity component that turns SDK callbacks into C# events.
 * Initialize registers this object as the listener for banner, interstitial, skippable video and
 * rewarded video callbacks, then starts the SDK. The banner methods map the BannerPosition enum
 * onto the SDK's top and bottom banner constants. Skippable video and interstitial callbacks both
 * raise the same Fullscreen events, so subscribers cannot tell which format ran. Two flags track a
 * rewarded show from ShowRewardedAd until a close or load failure arrives.
 */
using System;
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Planet.Ads;
using Planet.Tools;

namespace Planet.Ads
{
    public class AppodealAd : MonoBehaviour, IInterstitialAdListener, IBannerAdListener, ISkippableVideoAdListener, IRewardedVideoAdListener
    {
        public enum BannerPosition { Top, Bottom }

        /// <summary>
        /// Only Awake assigns this, so Instance returns null until a component has woken. If
        /// several exist, the last one to wake wins.
        /// </summary>
        private static AppodealAd _instance;

        /// <summary>
        /// True from ShowRewardedAd until a rewarded close, a skippable close or a rewarded load
        /// failure. While true, a skippable close is reported as RewardedClosed, and rewarded load
        /// failures are forwarded as events.
        /// </summary>
        private bool _rewardedVideoIsDisplaying = false;
        /// <summary>
        /// Cleared when a rewarded show starts and set by onRewardedVideoFinished.
        /// </summary>
        private bool _rewardedVideoIsFinished = false;

        public event Action FullscreenLoaded;
        public event Action FullscreenFailedToLoad;
        public event Action FullscreenShown;
        public event Action FullscreenClosed;

        public event Action BannerShown;
        public event Action BannerLoaded;
        public event Action BannerFailedToLoad;

        public event Action RewardedShown;
        public event Action RewardedClosed;
        public event Action RewardedFailedToLoad;

        private void Awake()
        {
            _instance = GetComponent<AppodealAd>();
        }

        public static AppodealAd Instance()
        {
            return _instance;
        }        

        public void Initialize(string appKey, bool isTestMode)
        {
            Appodeal.setTesting(isTestMode);
            Appodeal.setLogging(isTestMode);
            // Listeners are set before initialize, so this object receives callbacks for all four
            // formats from the first load on.
            Appodeal.setBannerCallbacks(this);
            Appodeal.setInterstitialCallbacks(this);
            Appodeal.setSkippableVideoCallbacks(this);
            Appodeal.setRewardedVideoCallbacks(this);
            Appodeal.disableLocationPermissionCheck();
            Appodeal.confirm(Appodeal.SKIPPABLE_VIDEO);
            Appodeal.disableNetwork("inmobi");
            Appodeal.disableNetwork("flurry");
            // Bitwise OR of the format flags, so a single initialize call covers banner, skippable
            // video, rewarded video and interstitial.
            int adType = Appodeal.BANNER | Appodeal.SKIPPABLE_VIDEO | Appodeal.REWARDED_VIDEO;
            adType |= Appodeal.INTERSTITIAL;
            Appodeal.initialize(appKey, adType);
        }

        /// <summary>
        /// Caches only the requested position. A value outside Top and Bottom matches no case and
        /// does nothing.
        /// </summary>
        public void PreloadBannerAd(BannerPosition bannerPosition)
        {
            switch (bannerPosition)
            {
                case BannerPosition.Top:
                    Appodeal.cache(Appodeal.BANNER_TOP);
                    break;
                case BannerPosition.Bottom:
                    Appodeal.cache(Appodeal.BANNER_BOTTOM);
                    break;
            }
        }
        public void ShowBannderAd(BannerPosition bannerPosition)
        {
            switch (bannerPosition)
            {
                case BannerPosition.Top:
                    Appodeal.show(Appodeal.BANNER_TOP);
                    break;
                case BannerPosition.Bottom:
                    Appodeal.show(Appodeal.BANNER_BOTTOM);
                    break;
            }
        }

        public void HideBanner(BannerPosition bannerPosition)
        {
            switch (bannerPosition)
            {
                case BannerPosition.Top:
                    Appodeal.hide(Appodeal.BANNER_TOP);
                    break;
                case BannerPosition.Bottom:
                    Appodeal.hide(Appodeal.BANNER_BOTTOM);
                    break;
            }
        }

        public void PreloadFullscreenAd()
        {

        }

        /// <summary>
        /// Tries in this order: loaded skippable video, loaded interstitial, precached skippable
        /// video, precached interstitial. For example, if the interstitial is loaded and the
        /// skippable video is only precached, the interstitial is shown. If none match, nothing is
        /// shown and no event is raised.
        /// </summary>
        public void ShowFullscreenAd()
        {
            if (Appodeal.isLoaded(Appodeal.SKIPPABLE_VIDEO))
                Appodeal.show(Appodeal.SKIPPABLE_VIDEO);
            else
            if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                Appodeal.show(Appodeal.INTERSTITIAL);
            else
            if (Appodeal.isPrecache(Appodeal.SKIPPABLE_VIDEO))
                Appodeal.show(Appodeal.SKIPPABLE_VIDEO);
            else
            if (Appodeal.isPrecache(Appodeal.INTERSTITIAL))
                Appodeal.show(Appodeal.INTERSTITIAL);
        }

        /// <summary>
        /// The flags are set before show, so the close callback is reported as RewardedClosed
        /// whichever listener it arrives on. Readiness is not checked here.
        /// </summary>
        public void ShowRewardedAd()
        {
            _rewardedVideoIsFinished = false;
            _rewardedVideoIsDisplaying = true;
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }

        /// <summary>
        /// Counts only loaded ads, not precached ones. It can therefore be false while
        /// ShowFullscreenAd would still show a precached ad.
        /// </summary>
        public bool IsFullscreenReady
        {
            get
            {
                return Appodeal.isLoaded(Appodeal.SKIPPABLE_VIDEO) || Appodeal.isLoaded(Appodeal.INTERSTITIAL);
            }
        }

        public bool IsRewardedAdsReady
        {
            get
            {
                return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
            }
        }

        /// <summary>
        /// The default branch returns false for enum values other than Top and Bottom.
        /// </summary>
        public bool IsBannerAdsReady(BannerPosition bannerPosition)
        {
            switch (bannerPosition)
            {
                case BannerPosition.Top:
                    return Appodeal.isLoaded(Appodeal.BANNER_TOP);
                case BannerPosition.Bottom:
                    return Appodeal.isLoaded(Appodeal.BANNER_BOTTOM);
                default:
                    return false;
            }
        }

        #region ISkippableVideoAdListener implementation

        /// <summary>
        /// Shares FullscreenLoaded with onInterstitialLoaded.
        /// </summary>
        public void onSkippableVideoLoaded()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Video loaded");
            if (FullscreenLoaded != null) FullscreenLoaded();
        }

        public void onSkippableVideoFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Video failed");
            if (FullscreenFailedToLoad != null) FullscreenFailedToLoad();
        }

        public void onSkippableVideoShown()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Video opened");
            if (FullscreenShown != null) FullscreenShown();
        }

        public void onSkippableVideoFinished()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Video finished");
        }

        /// <summary>
        /// A close that arrives while a rewarded show is pending is treated as the end of that
        /// show. The flag is cleared so later skippable closes go to FullscreenClosed again.
        /// </summary>
        public void onSkippableVideoClosed()
        {
            if (_rewardedVideoIsDisplaying)
            {
                SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video closed from onSkippableVideoClosed");
                _rewardedVideoIsDisplaying = false;
                OnRewardedClosed();
            }
            else
            {
                SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Video closed");
                if (FullscreenClosed != null) FullscreenClosed();
            }
        }

        #endregion

        #region IRewardedVideoAdListener implementation

        /// <summary>
        /// No event is raised for rewarded loads, so callers poll IsRewardedAdsReady instead.
        /// </summary>
        public void onRewardedVideoLoaded()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video loaded");
        }

        /// <summary>
        /// A failure is forwarded only while a rewarded show is pending. Load failures at other
        /// times are only logged.
        /// </summary>
        public void onRewardedVideoFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video failed");
            if (_rewardedVideoIsDisplaying)
            {
                _rewardedVideoIsDisplaying = false;
                OnRewardedFailedToLoad();
            }
        }

        public void onRewardedVideoShown()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video opened");
            OnRewardedShown();
        }

        /// <summary>
        /// Clearing the flag here keeps a later skippable close from being taken as a second
        /// rewarded close.
        /// </summary>
        public void onRewardedVideoClosed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video closed");
            _rewardedVideoIsDisplaying = false;
            OnRewardedClosed();
        }

        /// <summary>
        /// The reward amount and name are only logged. Subscribers are not told about them.
        /// </summary>
        public void onRewardedVideoFinished(int amount, string name)
        {
            _rewardedVideoIsFinished = true;
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Rewarded Video finished: Reward: " + amount + name);
        }
        #endregion

        #region IInterstitialAdListener implementation

        public void onInterstitialLoaded()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Interstitial loaded");
            if (FullscreenLoaded != null) FullscreenLoaded();
        }

        public void onInterstitialFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Interstitial failed");
            if (FullscreenFailedToLoad != null) FullscreenFailedToLoad();
        }

        public void onInterstitialShown()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Interstitial opened");
            if (FullscreenShown != null) FullscreenShown();
        }

        /// <summary>
        /// Unlike onSkippableVideoClosed, this does not check the rewarded flag and always raises
        /// FullscreenClosed.
        /// </summary>
        public void onInterstitialClosed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Interstitial closed");
            if (FullscreenClosed != null) FullscreenClosed();
        }

        public void onInterstitialClicked()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Interstitial clicked");
        }

        #endregion

        #region IBannerAdListener implementation

        /// <summary>
        /// Banner events carry no position, so a handler cannot tell whether the top or bottom
        /// banner loaded.
        /// </summary>
        public void onBannerLoaded()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Banner loaded");
            if (BannerLoaded != null) BannerLoaded();
        }

        public void onBannerFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Banner failed");
            if (BannerFailedToLoad != null) BannerFailedToLoad();
        }

        public void onBannerShown()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: Banner opened");
            if (BannerShown != null) BannerShown();
        }

        public void onBannerClicked()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Appodeal: banner clicked");
        }

        #endregion

        /// <summary>
        /// Each raiser checks for null, so raising an event with no subscribers does nothing.
        /// </summary>
        protected void OnRewardedShown() { if(RewardedShown != null) RewardedShown(); }
        protected void OnRewardedClosed() { if(RewardedClosed != null) RewardedClosed(); }
        protected void OnRewardedFailedToLoad() { if(RewardedFailedToLoad != null) RewardedFailedToLoad(); }
    }
}
