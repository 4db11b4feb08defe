/*
 * Contract for the ads view. Initialize takes the enabled ad types, and callers then show or hide
 * the banner and a close button. Events report banner display, load failure, hiding, clicks,
 * background state and dead-area changes.
 */
namespace Planet.Controller.Shared.AdsTools
{
    using System;
    using Enums;
    using Tools;
    using Tools.Map;
    using Uniject.Interface;
    using UnityEngine;

    public interface IAdsToolsController : IViewController
    {
        event Action<Vector2i> BannerAdDisplayed;

        event Action BannerAdFailedToLoad;

        event Action BannerAdHid;

        event Action<bool, Ads.AdsManager.OffsetDirection> BackgroundStateChanged;

        event Action Clicked;

        event Action DeadAreaChanged;

        bool AdsAvailable { get; }
        
        bool BannerAdsEnabled { get; }

        /// <summary>
        /// Pairs an int with an offset direction, the same two values SetBackgroundState takes.
        /// </summary>
        Couple<int, Ads.AdsManager.OffsetDirection> BannerConfiguration { get; }

        Rect DeadArea { get; }

        void HideBanner();

        void HideCloseButton();
        
        void Initialize(AdsType enabledAdsTypes);

        /// <summary>
        /// offsetDirection defaults to OffsetDirection.None when only the offset is given.
        /// </summary>
        void SetBackgroundState(int offset, Ads.AdsManager.OffsetDirection offsetDirection = Ads.AdsManager.OffsetDirection.None);
        
        void ShowBanner();

        void ShowCloseButton(Vector2i screenPosition);
    }
}
