// Stand-in for the Appodeal ads SDK (AppodealAds.Unity.Api.Appodeal): ad-type constants and the calls the client makes; no ad is ever filled.
using AppodealAds.Unity.Common;
using Sdks;
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    /// <summary>
    /// An ads network that never fills: <see cref="isLoaded"/> and <see cref="isPrecache"/> are
    /// always false, <see cref="show"/> shows nothing and returns false. Every load the client asks
    /// (the types set up by <see cref="initialize"/>, then a <see cref="cache"/> or a
    /// <see cref="show"/> of one of those types) ends in the listener's "failed to load"
    /// call for that type, delivered in the next host frame as the SDK's callbacks arrived later
    /// on the main thread. With logging on, each call is written to the console.
    /// </summary>
    public static class Appodeal
    {
        // Ad types, as bit flags that can be or-ed into a mask (values are the stand-in's own).
        public const int INTERSTITIAL = 1;
        public const int SKIPPABLE_VIDEO = 2;
        public const int BANNER = 4;
        public const int BANNER_BOTTOM = 8;
        public const int BANNER_TOP = 16;
        public const int REWARDED_VIDEO = 32;

        const int AnyBanner = BANNER | BANNER_BOTTOM | BANNER_TOP;

        static IBannerAdListener s_banner;
        static IInterstitialAdListener s_interstitial;
        static ISkippableVideoAdListener s_skippable;
        static IRewardedVideoAdListener s_rewarded;
        static bool s_logging;
        static int s_initializedTypes;

        public static void setTesting(bool testing) => Log("setTesting(" + testing + ")");
        public static void setLogging(bool logging) { s_logging = logging; Log("setLogging(" + logging + ")"); }

        public static void setBannerCallbacks(IBannerAdListener listener) => s_banner = listener;
        public static void setInterstitialCallbacks(IInterstitialAdListener listener) => s_interstitial = listener;
        public static void setSkippableVideoCallbacks(ISkippableVideoAdListener listener) => s_skippable = listener;
        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) => s_rewarded = listener;

        public static void disableLocationPermissionCheck() => Log("disableLocationPermissionCheck()");
        public static void confirm(int adTypes) => Log("confirm(" + adTypes + ")");
        public static void disableNetwork(string network) => Log("disableNetwork(" + network + ")");

        /// <summary>Sets up the types in <paramref name="adTypes"/>; each one's first load fails.</summary>
        public static void initialize(string appKey, int adTypes)
        {
            s_initializedTypes |= (adTypes & BANNER) != 0 ? adTypes | AnyBanner : adTypes;
            Log("initialize(" + adTypes + "): no ads network here");
            FailLoad(adTypes);
        }

        /// <summary>Asks for a load of <paramref name="adTypes"/>; it fails for the types set up by initialize (others are ignored).</summary>
        public static void cache(int adTypes)
        {
            Log("cache(" + adTypes + ")");
            FailLoad(adTypes & s_initializedTypes);
        }

        /// <summary>Nothing is loaded, so nothing is shown: the type's load fails instead (for types set up by initialize), and false is returned.</summary>
        public static bool show(int adTypes)
        {
            Log("show(" + adTypes + "): nothing loaded");
            FailLoad(adTypes & s_initializedTypes);
            return false;
        }

        public static void hide(int adTypes) => Log("hide(" + adTypes + ")");

        public static bool isLoaded(int adTypes) => false;
        public static bool isPrecache(int adTypes) => false;

        static void FailLoad(int adTypes)
        {
            if ((adTypes & AnyBanner) != 0 && s_banner != null)
            {
                var l = s_banner;
                SdkFrames.NextFrame(l.onBannerFailedToLoad);
            }
            if ((adTypes & INTERSTITIAL) != 0 && s_interstitial != null)
            {
                var l = s_interstitial;
                SdkFrames.NextFrame(l.onInterstitialFailedToLoad);
            }
            if ((adTypes & SKIPPABLE_VIDEO) != 0 && s_skippable != null)
            {
                var l = s_skippable;
                SdkFrames.NextFrame(l.onSkippableVideoFailedToLoad);
            }
            if ((adTypes & REWARDED_VIDEO) != 0 && s_rewarded != null)
            {
                var l = s_rewarded;
                SdkFrames.NextFrame(l.onRewardedVideoFailedToLoad);
            }
        }

        static void Log(string message)
        {
            if (s_logging) Debug.Log("[Appodeal] " + message);
        }
    }
}
