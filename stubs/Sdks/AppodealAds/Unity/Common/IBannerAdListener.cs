namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// None of the callbacks take arguments, so a failed load carries no reason.
    /// </summary>
    public interface IBannerAdListener
    {
        void onBannerLoaded();
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
    }
}
