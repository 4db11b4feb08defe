// Stand-in for the Appodeal ads SDK (AppodealAds.Unity.Common): the interstitial, skippable-video and rewarded-video listener interfaces the client's AppodealAd implements.
namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
    }

    public interface ISkippableVideoAdListener
    {
        void onSkippableVideoLoaded();
        void onSkippableVideoFailedToLoad();
        void onSkippableVideoShown();
        void onSkippableVideoFinished();
        void onSkippableVideoClosed();
    }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed();
    }
}
