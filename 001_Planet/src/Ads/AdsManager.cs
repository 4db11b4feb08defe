/*
 * Keeps process-wide ad state in static fields and routes banner, fullscreen and rewarded requests
 * to ad providers. StartSession resolves services, finds or creates a Downloader and subscribes
 * ParseAdsConfiguration to its DownloadCompleted event. It then requests the XML configuration
 * and, once the configuration is parsed, starts every provider session. Parsing fills per-type
 * lists of weighted AdConfig entries and creates one provider per lowercase network name. Show
 * requests try the highest-weight ready provider. Provider callbacks update the displayed and
 * pending flags before they are re-raised as this class's public events, some through the
 * delayed-start launcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Planet.Controller;
using Planet.Enums;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Ads
{
    /// <summary>
    /// Holds only static state with no locking, so every caller in the process shares the same
    /// providers, configuration and flags.
    /// </summary>
    public static class AdsManager
    {
        #region Fields

        /// <summary>
        /// Holds one parsed service entry. Start and End mark its slice of the running weight total
        /// for that ad type, and GetActiveNetwork picks a network by drawing a number inside one of
        /// these slices.
        /// </summary>
        private class AdConfig
        {
            private readonly OffsetDirection _direction;
            private readonly string           _id;
            private readonly AdsType          _type;

            /// <summary>
            /// ParseAdsConfiguration passes the current weight total as start and start plus weight
            /// as end. For example, a second fullscreen entry of weight 3 after one of weight 5
            /// gets start 6 and end 9.
            /// </summary>
            public AdConfig(AdsType type, string name, int weight, int start, int end, OffsetDirection direction,
                List<LocationType> locations, string id)
            {
                _type       = type;
                AdNetworkName = name;
                Weight      = weight;
                Start       = start;
                End         = end;
                _direction  = direction;
                Locations   = locations;
                _id         = id;
            }

            public string            AdNetworkName { get; private set; }
            public int                End         { get; private set; }
            public List<LocationType> Locations   { get; private set; }
            public int                Start       { get; private set; }
            public int                Weight      { get; private set; }

            /// <summary>
            /// Used only to log parsed entries. Banner text shows the id, fullscreen text shows the
            /// location list, and rewarded text shows only the network and id; the doubled braces
            /// print literal braces around the locations.
            /// </summary>
            public override string ToString()
            {
                switch (_type)
                {
                    case AdsType.Banner:
                        return string.Format("{0}|{1}:[Start:{2}|End:{3}|Weight:{4}|Position:{5}|Id:{6}]",
                            _type, AdNetworkName, Start, End, Weight, _direction, _id);
                    case AdsType.Fullscreen:
                        return string.Format("{0}|{1}:[Start:{2}|End:{3}|Weight:{4}|Position:{5}|Locations:{{{6}}}]",
                            _type, AdNetworkName, Start, End, Weight, _direction,
                            string.Join(",", Locations.Select(x => x.ToString()).ToArray()));
                    case AdsType.Rewarded:
                    {
                        return string.Format("{0}|{1}|Id:{2}", _type, AdNetworkName, _id);
                    }
                    default:
                        return base.ToString();
                }
            }
        }

        /// <summary>
        /// Parsed from the root bannerPosition attribute with Top as the fallback.
        /// AdsProviderOnBannerAdDisplayed handles only Top and Bottom when placing the close
        /// button.
        /// </summary>
        public enum OffsetDirection
        {
            None,
            Top,
            Bottom
        }

        /// <summary>
        /// Carries the close-button pixel coordinates that AdsProviderOnBannerAdDisplayed computes,
        /// and is raised through the delayed-start launcher.
        /// </summary>
        public static event Action<Vector2i> BannerAdDisplayed;
        public static event Action BannerAdFailedToLoad;
        public static event Action BannerAdHid;
        public static event Action FullscreenAdDismissed;
        public static event Action FullscreenAdDisplayed;
        public static event Action RewardedAdClosed;
        public static event Action RewardedAdDisplayed;
        public static event Action RewardedAdFailedToLoad;

        /// <summary>
        /// Keys are added only while parsing, so IsReady reports a type as not ready until at least
        /// one service of that type was accepted.
        /// </summary>
        private static readonly Dictionary<AdsType, List<AdConfig>> AdConfigs = new Dictionary<AdsType, List<AdConfig>>();
        /// <summary>
        /// Keyed by the lowercased service name, so several service entries with the same name
        /// share one provider instance.
        /// </summary>
        private static readonly Dictionary<string, AbstractAdsProvider> AdsProviders = new Dictionary<string, AbstractAdsProvider>();
        /// <summary>
        /// Holds the stored call count that a banner or fullscreen request must reach before it is
        /// shown. It stays 0 until the configuration sets it, and only these two keys are ever
        /// looked up.
        /// </summary>
        private static readonly Dictionary<AdsType, int> AdStartFrom = new Dictionary<AdsType, int>
        {
            { AdsType.Banner, 0 },
            { AdsType.Fullscreen, 0 }
        };
        /// <summary>
        /// Running sum of weight + 1 for each accepted entry of a type; it is the upper bound of
        /// the random draw in GetActiveNetwork.
        /// </summary>
        private static readonly Dictionary<AdsType, int> AdTotalWeights = new Dictionary<AdsType, int>
        {
            { AdsType.Banner, 0 },
            { AdsType.Fullscreen, 0 },
            { AdsType.Rewarded, 0 }
        };

        /// <summary>
        /// X is used as the banner width and Z as its height in pixels, both set once in
        /// StartSession from the screen height in dp.
        /// </summary>
        private static Vector2i                        _bannerSizeInPx;
        private static IDelayedStartLauncher           _delayedStartLauncher;
        private static Downloader                      _downloader;
        /// <summary>
        /// Flag mask checked by IsReady; Initialize narrows it, and types missing from the mask are
        /// never shown.
        /// </summary>
        private static AdsType                         _enabledAdsType = AdsType.All;
        /// <summary>
        /// Minimum number of seconds between fullscreen displays; it stays 0 when the attribute is
        /// missing or not numeric, which turns the cooldown off.
        /// </summary>
        private static int                             _fullscreenCooldown;
        private static bool                            _isConfigAvailable;
        /// <summary>
        /// Paired with _time in IsGoingToDisplayFullscreenAds, so a pending display blocks new
        /// fullscreen requests for at most 30 seconds.
        /// </summary>
        private static bool                            _isGoingToDisplayFullscreenAds;
        private static bool                            _isSessionStarted;
        private static int                             _minMemorySizeForAppodeal;
        private static OffsetDirection                 _offsetDirection;
        private static IOptionsService                 _optionsService;
        /// <summary>
        /// 0 until the first fullscreen ad is displayed; ShowFullscreenAd skips the cooldown check
        /// while it is 0.
        /// </summary>
        private static double                          _prevFullscreenShowTime;
        /// <summary>
        /// Set when a banner display is requested and cleared by HideAllBannerAds; the
        /// banner-displayed handler treats null as "hidden since the request".
        /// </summary>
        private static AdConfig                        _shownConfig;
        private static long                            _time;
        /// <summary>
        /// Set when a candidate banner provider was not ready, so that provider's BannerAdsReady
        /// event retries ShowBannerAd once.
        /// </summary>
        private static bool                            _waitingForBannerAdsReady;
        #endregion Fields

        #region Static properties

        public static bool AdsAvailable { get { return AdsProviders.Count > 0; } }
        /// <summary>
        /// The short circuit on _isSessionStarted keeps _optionsService, which is assigned in
        /// StartSession, from being read earlier. Neither Enabled nor provider readiness is checked
        /// here.
        /// </summary>
        public static bool BannerAdWillBeShown {get { return _isSessionStarted && _optionsService.Options.BannerAdsCallsCount >= AdStartFrom[AdsType.Banner]; } }
        /// <summary>
        /// Pairs the banner height, scaled by NGUIScreenRatio and rounded up, with the banner
        /// position. It is null before a parse with ads enabled and after DisableAds.
        /// </summary>
        public static Couple<int, OffsetDirection> BannerConfiguration { get; private set; }
        /// <summary>
        /// Once false, ParseAdsConfiguration no longer reads the config's enabled attribute, so ads
        /// stay disabled for the process.
        /// </summary>
        public static bool Enabled { get; private set; } = true;
        public static bool IsBannerAdDisplayed { get; private set; }
        public static bool IsDisplayingFullscreenAds { get; private set; }
        public static bool IsFullscreenAdCached { get { return AdsProviders.Keys.Any(adsProvider => AdsProviders[adsProvider].IsFullscreenAdsReady); } }

        public static bool IsGoingToDisplayFullscreenAds
        {
            get
            {
                // The flag expires on its own. If it was set at tick T and is read 31 seconds
                // later, the getter returns false even though no dismissed or failed callback
                // reset it.
                return _isGoingToDisplayFullscreenAds && TimeSpan.FromTicks(DateTime.Now.Ticks - _time).TotalSeconds < 30;
            }
            set
            {
                _isGoingToDisplayFullscreenAds = value;
                _time = DateTime.Now.Ticks;
            }
        }

        public static bool SkipLoadingFullscreenAd { get; set; }

        #endregion


        #region Public methods

        /// <summary>
        /// Banners are hidden before Enabled is cleared because HideAllBannerAds returns early when
        /// ads are disabled and no banner is displayed. Rewarded ads stay available, since IsReady
        /// exempts them from Enabled.
        /// </summary>
        public static void DisableAds()
        {
            if (!Enabled)
            {
                return;
            }

            HideAllBannerAds();
            Enabled             = false;
            BannerConfiguration = null;

            SLogger.Log(SLogger.LogComponents.Ads, "DisableAds");
        }

        /// <summary>
        /// After this, IsReady is false for every type. A later StartSession skips the one-time
        /// setup and requests the configuration again.
        /// </summary>
        public static void EndSession()
        {
            foreach (var provider in AdsProviders.Keys)
            {
                if (AdsProviders[provider] != null)
                {
                    AdsProviders[provider].EndSession();
                }
            }
            _isSessionStarted = false;
        }

        /// <summary>
        /// The waiting flag is cleared before the config and session check, so a pending
        /// ready-retry is cancelled even when nothing can be hidden. IsBannerAdDisplayed is not
        /// changed here; the provider's BannerAdHid callback clears it.
        /// </summary>
        public static void HideAllBannerAds()
        {
            if (!Enabled && !IsBannerAdDisplayed)
            {
                return;
            }
            _waitingForBannerAdsReady = false;
            if (!_isConfigAvailable || !_isSessionStarted)
            {
                return;
            }

            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - Hide All Banner Ads");

            // Clearing this makes a banner-displayed callback that arrives later, or its deferred
            // action, skip raising BannerAdDisplayed.
            _shownConfig = null;
            SLogger.Log(SLogger.LogComponents.Ads, " _shownConfig = null;");
 
            foreach (var provider in AdsProviders.Keys)
            {
                if (AdsProviders[provider] != null)
                {
                    AdsProviders[provider].HideBannerAds();
                }
            }
        }

        /// <summary>
        /// Replaces the enabled-type mask; when Banner is no longer included, any shown banner is
        /// hidden right away.
        /// </summary>
        public static void Initialize(AdsType adsType)
        {
            SLogger.Log(SLogger.LogComponents.Ads, string.Format("AdsManager initialized with next AdsType: {0}", adsType));

            _enabledAdsType = adsType;

            if (!adsType.HasFlag(AdsType.Banner))
            {
                HideAllBannerAds();
            }
        }

        /// <summary>
        /// Collects the network names whose fullscreen entries list this location, then returns
        /// true once any of those providers reports a ready fullscreen ad. Unlike ShowFullscreenAd,
        /// an entry with an empty location list does not count here. Any exception is logged and
        /// reported as false.
        /// </summary>
        public static bool IsFullscreenAdCachedForLocation(LocationType location)
        {
            try
            {
                if (AdConfigs == null)
                {
                    return false;
                }
                if (!AdConfigs.ContainsKey(AdsType.Fullscreen))
                {
                    return false;
                }

                var networks = new List<string>();
                foreach (var adsConfig in AdConfigs[AdsType.Fullscreen])
                {
                    if (adsConfig.Locations.Contains(location))
                    {
                        networks.Add(adsConfig.AdNetworkName);
                    }
                }

                bool isReady = false;
                if (AdsProviders == null)
                {
                    return false;
                }
                foreach (var adsProvider in AdsProviders.Keys)
                {
                    if (AdsProviders[adsProvider].IsFullscreenAdsReady && networks.Contains(adsProvider))
                    {
                        isReady = true;
                        break;
                    }
                }
                return isReady;
            }
            catch (Exception e)
            {
                SLogger.LogException(e);
                return false;
            }
        }

       

        /// <summary>
        /// Requires the type in the mask, ads enabled (rewarded excepted), a started session and at
        /// least one parsed entry. For example, with ads disabled by config, Banner is false while
        /// Rewarded is true if a rewarded service was parsed.
        /// </summary>
        public static bool IsReady(AdsType type)
        {
            return _enabledAdsType.HasFlag(type) && (Enabled || type == AdsType.Rewarded) && _isSessionStarted && AdConfigs.ContainsKey(type);
        }

        public static void ShowBannerAd(LocationType location = LocationType.None)
        {
            if (!IsReady(AdsType.Banner))
            {
                return;
            }

            // Re-runs the displayed handler, so subscribers get BannerAdDisplayed again with fresh
            // coordinates instead of a second banner being requested.
            if (IsBannerAdDisplayed)
            {
                SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - ShowBannerAd - banner already displayed");
                AdsProviderOnBannerAdDisplayed();
                return;
            }

            // The action checks _isConfigAvailable again because it may run after a download whose
            // parse did not succeed.
            Action action = () =>
            {
                if (!_isConfigAvailable)
                {
                    return;
                }
                // The count is incremented and stored before the comparison. With bannerStartFrom
                // 3, the first two calls are skipped and the third call shows a banner.
                _optionsService.SetBannerAdsCallsCount(_optionsService.Options.BannerAdsCallsCount + 1);
                if (_optionsService.Options.BannerAdsCallsCount < AdStartFrom[AdsType.Banner])
                {
                    SLogger.Log(SLogger.LogComponents.Ads,
                        string.Format("Skipping displaying Banner OptionsService.Options.BannerAdsCallsCount: {0}; AdStartFrom[AdsTypes.Banner]{1}",
                            _optionsService.Options.BannerAdsCallsCount, AdStartFrom[AdsType.Banner]));
                    return;
                }

                // Banner entries never get locations while parsing, so every banner entry passes
                // this filter. Ties in weight keep their XML order because OrderByDescending is
                // stable.
                var config = AdConfigs[AdsType.Banner].Where(a => a.Locations.Contains(location) || a.Locations.Count == 0).OrderByDescending(a => a.Weight).ToList();
                SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - Showing Banner Ad");

                _waitingForBannerAdsReady = false;

                // Shows the first ready provider in weight order. A provider that is not ready
                // sets the waiting flag so its BannerAdsReady event can retry the request.
                foreach (var adsConfig in config)
                {
                    if (!AdsProviders.ContainsKey(adsConfig.AdNetworkName))
                    {
                        continue;;
                    }
                    if (AdsProviders[adsConfig.AdNetworkName].IsBannerAdsReady)
                    {
                        _shownConfig = adsConfig;
                        AdsProviders[adsConfig.AdNetworkName].DisplayBannerAds();
                        SLogger.Log(SLogger.LogComponents.Ads,"_shownConfig = adsConfig; : " + _shownConfig);
                        break;
                    }
                    _waitingForBannerAdsReady = true;
                }
            };

            // Without a parsed configuration, the action is handed to DownloadAdsConfiguration,
            // which passes it to the downloader.
            if (_isConfigAvailable)
            {
                action.Invoke();
            }
            else
            {
                DownloadAdsConfiguration(action);
            }
        }

        /// <summary>
        /// Filters in order: readiness, then cooldown, then the stored call count, then any pending
        /// display. After that, a weighted random network is tried, with a weight-ordered scan as
        /// the fallback.
        /// </summary>
        public static void ShowFullscreenAd(LocationType location = LocationType.None)
        {
            if (!IsReady(AdsType.Fullscreen))
            {
                return;
            }

            // Example: with a cooldown of 60 and the last ad shown at 1000 s, a call at 1030 s
            // returns because 30 < 60.
            if (Tools.Tools.CurrentTimeInSeconds - _prevFullscreenShowTime < _fullscreenCooldown && _prevFullscreenShowTime > 0)
            {
                return;
            }

            Action action = () =>
            {
                if (!_isConfigAvailable)
                {
                    return;
                }
                _optionsService.SetFullscreenAdsCallsCount(_optionsService.Options.FullscreenAdsCallsCount + 1);

                if (_optionsService.Options.FullscreenAdsCallsCount < AdStartFrom[AdsType.Fullscreen])
                {
                    SLogger.Log(SLogger.LogComponents.Ads, "Skipping displaying Fullscreen OptionsService.Options.FullscreenAdsCallsCount: " +
                                                           _optionsService.Options.FullscreenAdsCallsCount + "; AdStartFrom[AdsTypes.Fullscreen]" +
                                                           AdStartFrom[AdsType.Fullscreen]);
                    return;
                }

                // Blocks a second display while one was requested less than 30 seconds ago and not
                // yet dismissed or failed.
                if (IsGoingToDisplayFullscreenAds)
                {
                    return;
                }
                // Only when the randomly drawn network cannot show an ad does the request fall
                // back to the location-filtered scan below.
                if (DisplayWeightedRandomFullscreenAd())
                {
                    return;
                }

                var config = AdConfigs[AdsType.Fullscreen].Where(a => a.Locations.Contains(location) || a.Locations.Count == 0).OrderByDescending(a => a.Weight).ToList();
                SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - Showing Fullscreen Ad");

                // Forces a collection just before the ad is shown.
                System.GC.Collect();

                // The first ready provider is displayed and the pending flag is set. Each provider
                // found not ready along the way is asked to preload, so a later request may find
                // it ready.
                foreach (var adsConfig in config)
                {
                    if (!AdsProviders.ContainsKey(adsConfig.AdNetworkName))
                    {
                        continue;;
                    }
                    if (AdsProviders[adsConfig.AdNetworkName].IsFullscreenAdsReady)
                    {
                        IsGoingToDisplayFullscreenAds = true;
                        AdsProviders[adsConfig.AdNetworkName].DisplayFullscreenAds();
                        break;
                    }
                    //load ad
                    AdsProviders[adsConfig.AdNetworkName].PreloadFullscreenAds();
                }
            };

            if (_isConfigAvailable)
            {
                action.Invoke();
            }
            else
            {
                DownloadAdsConfiguration(action);
            }
        }

        /// <summary>
        /// Each failure branch (not ready, no configuration, no ready provider) raises
        /// RewardedAdFailedToLoad. The success outcome arrives through provider callbacks. Rewarded
        /// entries are not filtered by location.
        /// </summary>
        public static void ShowRewardedAd()
        {
            var adsType = AdsType.Rewarded;
            if (!IsReady(adsType))
            {
                SLogger.Log(SLogger.LogComponents.Ads, "Rewarded ads isn't ready");
                OnRewardedAdFailedToLoad();
                return;
            }

            Action action = () =>
            {
                if (!_isConfigAvailable)
                {
                    SLogger.Log(SLogger.LogComponents.Ads, "Rewarded ads config isn't available");
                    OnRewardedAdFailedToLoad();
                    return;
                }

                var config = AdConfigs[adsType].OrderByDescending(a => a.Weight).ToList();
                SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - Showing Rewarded Ad");

                System.GC.Collect();

                foreach (var adsConfig in config)
                {
                    if (!AdsProviders.ContainsKey(adsConfig.AdNetworkName))
                    {
                        continue;;
                    }
                    var adsProvider = AdsProviders[adsConfig.AdNetworkName];
                    SLogger.Log(SLogger.LogComponents.Ads, string.Format("Rewarded Ad provider {0}.IsRewardedAdsReady == {1}", adsConfig.AdNetworkName, adsProvider.IsRewardedAdsReady));
                    if (adsProvider.IsRewardedAdsReady)
                    {
                        adsProvider.DisplayRewardedAds();
                        SLogger.Log(SLogger.LogComponents.Ads, "Shown provider : " + adsConfig.AdNetworkName);
                        return;
                    }
                }

                SLogger.Log(SLogger.LogComponents.Ads, "Rewarded ads providers aren't ready");
                OnRewardedAdFailedToLoad();
            };

            if (_isConfigAvailable)
            {
                action.Invoke();
            }
            else
            {
                DownloadAdsConfiguration(action);
            }
        }

        public static void StartSession(bool isTestMode)
        {
            // The one-time setup is keyed on the launcher being null. EndSession does not reset
            // it, so a restarted session reuses the same services, banner size and downloader
            // subscription.
            if (_delayedStartLauncher == null) //initializing the whole thing
            {
                _delayedStartLauncher = UnityInjector.Kernel.Get<IDelayedStartLauncher>();
                _optionsService = UnityInjector.Kernel.Get<IOptionsService>();

                // Example: a screen 640 dp tall gets the 320x50 dp banner, and one 800 dp tall
                // gets 730x90 dp, both converted to pixels with rounding.
                int heightInDp = DisplayMetricsUtil.PixelToDp(Screen.height);

                if (heightInDp < 720)
                {
                    _bannerSizeInPx = DisplayMetricsUtil.DpToPixelRound(new Vector2i(320, 50)); //320x50 for small devices
                }
                else
                {
                    _bannerSizeInPx = DisplayMetricsUtil.DpToPixelRound(new Vector2i(730, 90)); //730x90 for large devices
                }

                SLogger.Log(SLogger.LogComponents.Ads, string.Format("Height in Dp: {0}", heightInDp));

                // Reuses a scene object named Downloader if one exists and otherwise instantiates
                // the prefab from Resources.
                _downloader = ((GameObject)(GameObject.Find("Downloader") ?? UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Downloader")))).GetComponent<Downloader>();

                // Subscribed only inside the one-time setup, so each completed download is parsed
                // once.
                _downloader.DownloadCompleted += DownloaderOnDownloadCompleted;
            }

            // A repeated call during a running session changes nothing beyond the one-time setup.
            if (_isSessionStarted)
            {
                return;
            }

            DownloadAdsConfiguration(() =>
            {
                if (!_isConfigAvailable)
                {
                    return;
                }
                foreach (var provider in AdsProviders.Values)
                {
                    if (provider != null)
                    {
                        try
                        {
                            // Each provider is started inside its own try block, so an exception
                            // from one does not stop the others from starting.
                            provider.StartSession(isTestMode);
                        }
                        catch (Exception e)
                        {}
                    }
                }
                SLogger.Log(SLogger.LogComponents.Ads, "Session Started");

                // Set before PreloadFullscreenAd, which returns early while the session flag is
                // false.
                _isSessionStarted = true;

                PreloadFullscreenAd();            
            });
        }

        public static void TrackConversion() {}

        #endregion


        #region Static methods

        #region Event handlers

        /// <summary>
        /// Also called directly by ShowBannerAd when a banner is already displayed. If the banner
        /// was hidden meanwhile, it marks the banner as not displayed and raises nothing.
        /// </summary>
        private static void AdsProviderOnBannerAdDisplayed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - AdsProviderOnBannerAdDisplayed");
            if (_shownConfig == null)
            {
                IsBannerAdDisplayed = false;
                SLogger.LogError(SLogger.LogComponents.Ads, "_shownConfig is null!!! " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                return;
            }
            IsBannerAdDisplayed = true;
            SLogger.Log(SLogger.LogComponents.Ads, "_shownConfig is Ok!!!" + System.Threading.Thread.CurrentThread.ManagedThreadId);

            Vector2i closeButtonCoordinates;

            // The x coordinate is the right edge of a centred banner. For example, a screen 1080
            // wide with a 640-pixel banner gives (1080 + 640) * 0.5 = 860. y is the screen height
            // for Top and the banner height for Bottom.
            switch (_offsetDirection)
            {
                case OffsetDirection.Top:
                    closeButtonCoordinates = new Vector2i((int)((Screen.width + _bannerSizeInPx.X) * .5f), Screen.height);
                    break;
                case OffsetDirection.Bottom:
                    closeButtonCoordinates = new Vector2i((int)((Screen.width + _bannerSizeInPx.X) * .5f), _bannerSizeInPx.Z);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The event is deferred through the launcher, and _shownConfig is checked again inside
            // because HideAllBannerAds may run before the action does.
            _delayedStartLauncher.PerformAction(() =>
            {
                if (_shownConfig != null)
                {
                    OnBannerAdDisplayed(closeButtonCoordinates);
                }
            }, 0L, true, false);
        }

        private static void AdsProviderOnBannerAdFailedToLoad()
        {
            IsBannerAdDisplayed = false;
            OnBannerAdFailedToLoad();
        }

        /// <summary>
        /// The flag is cleared immediately while the public event is deferred through the launcher.
        /// </summary>
        private static void AdsProviderOnBannerAdHid()
        {
            IsBannerAdDisplayed = false;
            _delayedStartLauncher.PerformAction(OnBannerAdHid, 0L, true, false);
        }

        /// <summary>
        /// Acts only when a show request found a provider not ready. The flag is cleared first so
        /// this retries just once, with the default location.
        /// </summary>
        private static void AdsProviderOnBannerAdsReady()
        {
            if (!_waitingForBannerAdsReady)
            {
                return;
            }
            _waitingForBannerAdsReady = false;

            ShowBannerAd();
        }

        /// <summary>
        /// Clears the pending flag as well, so the next fullscreen request is not blocked for the
        /// rest of the 30-second window.
        /// </summary>
        private static void AdsProviderOnFullscreenAdDismissed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - IsDisplayingFullscreenAds = false;");

            IsDisplayingFullscreenAds     = false;
            IsGoingToDisplayFullscreenAds = false;

            var action = FullscreenAdDismissed;
            if (action != null)
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Stores the display time that ShowFullscreenAd's cooldown check measures from.
        /// </summary>
        private static void AdsProviderOnFullscreenAdDisplayed()
        {
            _prevFullscreenShowTime = Tools.Tools.CurrentTimeInSeconds;

            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - IsDisplayingFullscreenAds = true;");

            IsDisplayingFullscreenAds = true;

            var action = FullscreenAdDisplayed;
            if (action != null)
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Releases the pending flag so a failed load does not block fullscreen requests until the
        /// 30 seconds pass.
        /// </summary>
        private static void AdsProviderOnFullscreenAdFailedToLoad()
        {
            IsGoingToDisplayFullscreenAds = false;
        }

        private static void AdsProviderOnRewardedAdClosed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - AdsProviderOnRewardedAdClosed");
            OnRewardedAdClosed();
        }

        private static void AdsProvidersOnRewardedAdDisplayed()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - AdsProvidersOnRewardedAdDisplayed");
            OnRewardedAdDisplayed();
        }

        private static void AdsProvidersOnRewardedAdFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Ads, "AdsManager - AdsProvidersOnRewardedAdFailedToLoad");
            OnRewardedAdFailedToLoad();
        }

        /// <summary>
        /// Every completed download is parsed, and the parse adds its entries to the shared
        /// dictionaries.
        /// </summary>
        private static void DownloaderOnDownloadCompleted(string configuration)
        {
            ParseAdsConfiguration(configuration);
        }

        #endregion

        /// <summary>
        /// Ignores location. When no weight is configured, GetActiveNetwork returns an empty name
        /// that matches no provider, so this returns false. After a display it asks the same
        /// provider to preload the next ad.
        /// </summary>
        private static bool DisplayWeightedRandomFullscreenAd()
        {
            string networkName = GetActiveNetwork(AdsType.Fullscreen);

            SLogger.Log(SLogger.LogComponents.Ads, "DisplayWeightedRandomFullscreenAd networkName: " + networkName);

            if (!AdsProviders.ContainsKey(networkName))
            {
                SLogger.Log(SLogger.LogComponents.Ads, "AdsProviders.ContainsKey(networkName): " + AdsProviders.ContainsKey(networkName));
                return false;
            }

            if (!AdsProviders[networkName].IsFullscreenAdsReady)
            {
                return false;
            }
            IsGoingToDisplayFullscreenAds = true;
            AdsProviders[networkName].DisplayFullscreenAds();
            AdsProviders[networkName].PreloadFullscreenAds();
            return true;
        }

        /// <summary>
        /// The download branch uses the _downloader assigned in StartSession, so this must not run
        /// before StartSession.
        /// </summary>
        private static void DownloadAdsConfiguration(Action callback)
        {
            SLogger.Log(SLogger.LogComponents.Ads, "DownloadAdsConfiguration");
            if (_isConfigAvailable)
            {
                callback.Invoke();
            }
            else
            {
                _downloader.StartDownload(callback);
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the draw lies in 1 to total - 1. With weights 5
        /// and 3 the slices are (0,5] and (6,9] and the total is 10. A draw of 1–5 picks the first
        /// entry, 7–9 the second, and 6 matches none and returns an empty name.
        /// </summary>
        private static string GetActiveNetwork(AdsType type)
        {
            if (AdTotalWeights[type] <= 0)
            {
                return string.Empty;
            }
            var rng     = new System.Random();
            int randVal = rng.Next(1, AdTotalWeights[type]);

            foreach (var config in AdConfigs[type])
            {
                if (randVal > config.Start && randVal <= config.End)
                {
                    return config.AdNetworkName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Names arrive lowercased, so only the appodeal entry maps to a provider. Any other name
        /// is logged and returns null, and the parser then skips that service.
        /// </summary>
        private static AbstractAdsProvider GetAdsProdiver(string adName)
        {
            switch (adName)
            {
                case "appodeal":
                    return new AppodealAdsProvider();
                default:
                    SLogger.LogError(SLogger.LogComponents.Ads, string.Format("There is no provider for such adName: {0}", adName));
                    return null;
            }
        }

        /// <summary>
        /// Each raiser copies the event to a local before the null check, so a handler removed
        /// between the check and the call does not cause a null invocation.
        /// </summary>
        private static void OnBannerAdDisplayed(Vector2i closeButtonCoordinates)
        {
            var action = BannerAdDisplayed;
            if (action != null)
            {
                action.Invoke(closeButtonCoordinates);
            }
        }

        private static void OnBannerAdFailedToLoad()
        {
            var action = BannerAdFailedToLoad;
            if (action != null)
            {
                action.Invoke();
            }
        }

        private static void OnBannerAdHid()
        {
            var action = BannerAdHid;
            if (action != null)
            {
                action.Invoke();
            }
        }

        private static void OnRewardedAdClosed()
        {
            var action = RewardedAdClosed;
            // For a multicast delegate, Method names only the last handler in the invocation list.
            SLogger.Log(SLogger.LogComponents.Ads, string.Format("OnRewardedAdClosed | Handler Name: {0}", action != null ? action.Method.Name : "null"));
            if (action != null)
            {
                action.Invoke();
            }
        }

        private static void OnRewardedAdDisplayed()
        {
            var action = RewardedAdDisplayed;
            if (action != null)
            {
                action.Invoke();
            }
        }

        private static void OnRewardedAdFailedToLoad()
        {
            var action = RewardedAdFailedToLoad;
            SLogger.Log(SLogger.LogComponents.Ads, string.Format("OnRewardedAdFailedToLoad | Handler Name: {0}", action != null ? action.Method.Name : "null"));
            if (action != null)
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Reads the root attributes first, then builds providers and weighted entries from each
        /// service child. Any exception, such as a malformed document or a missing child element,
        /// is logged together with the page text and leaves the configuration unavailable.
        /// </summary>
        private static void ParseAdsConfiguration(string pageText)
        {
            SLogger.Log(SLogger.LogComponents.Ads, "ParseAdsConfiguration");
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                // A null resolver stops LoadXml from fetching any external resources the document
                // references.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(pageText);

                var xmlDocumentElement = xmlDoc.DocumentElement;
                if (xmlDocumentElement == null)
                {
                    _isConfigAvailable = false;
                    return;
                }

                if (Enabled)
                {
                    // bool.Parse throws on a missing or non-boolean attribute, which sends the
                    // whole parse to the catch block.
                    Enabled = bool.Parse(xmlDocumentElement.GetAttribute("enabled"));
                    if (!Enabled)
                    {
                        SLogger.LogWarning("Ads disabled by config");
                    }
                }
                else
                {
                    SLogger.LogWarning("Ads disabled by exchange");
                }

                if (Enabled)
                {
                    _offsetDirection = Tools.Tools.EnumTryParse(xmlDocumentElement.GetAttribute("bannerPosition"), OffsetDirection.Top);
                    // Example: a banner 100 pixels high with an NGUIScreenRatio of 0.75 gives a
                    // configured height of 75.
                    BannerConfiguration = new Couple<int, OffsetDirection>(Mathf.CeilToInt(_bannerSizeInPx.Z * Tools.Tools.NGUIScreenRatio), _offsetDirection);

                    // Missing or non-numeric attributes parse to 0: no cooldown, banners and
                    // fullscreen ads from the first call, and a memory threshold of 0.
                    int.TryParse(xmlDocumentElement.GetAttribute("fullscreenCooldown"), out _fullscreenCooldown);

                    int startFrom;
                    int.TryParse(xmlDocumentElement.GetAttribute("bannerStartFrom"), out startFrom);
                    AdStartFrom[AdsType.Banner] = startFrom;
                    int.TryParse(xmlDocumentElement.GetAttribute("fullscreenStartFrom"), out startFrom);
                    AdStartFrom[AdsType.Fullscreen] = startFrom;
                    int.TryParse(xmlDocumentElement.GetAttribute("minMemorySizeForAppodeal"), out _minMemorySizeForAppodeal);
                    SLogger.LogWarning(SLogger.LogComponents.Ads, "MinMemorySizeForAppodeal: " + _minMemorySizeForAppodeal); 
                }

                var services = xmlDocumentElement.SelectNodes("service");

                if (services == null)
                {
                    _isConfigAvailable = false;
                    return;
                }

                // A first pass gathers every type listed for each name, so provider creation below
                // knows about a rewarded entry even when it appears later than the first entry for
                // that name.
                var servicesPriority = new Dictionary<string, List<AdsType>>();
                foreach (System.Xml.XmlElement service in services)
                {
                    // If the element is missing, the indexer returns null, and the resulting
                    // exception aborts the parse through the catch block.
                    string name = service.GetElementsByTagName("name")[0].InnerText.ToLower();
                    if (!servicesPriority.ContainsKey(name))
                    {
                        servicesPriority.Add(name, new List<AdsType>());
                    }
                    AdsType adsType = Tools.Tools.EnumTryParse(service.GetAttribute("type"), AdsType.None);
                    servicesPriority[name].Add(adsType);
                }

                foreach (System.Xml.XmlElement service in services)
                {
                    string name = service.GetElementsByTagName("name")[0].InnerText.ToLower();

                    // A weight that is missing as text or not numeric becomes 0, which gives the
                    // entry an empty slice in GetActiveNetwork.
                    int.TryParse(service.GetElementsByTagName("weight")[0].InnerText, out var weight);
                    var    type = Tools.Tools.EnumTryParse(service.GetAttribute("type"), AdsType.None);
                    string id   = service.GetElementsByTagName("id")[0].InnerText;


                    // The provider is created and subscribed only for the first entry of a name.
                    // Banner and fullscreen handlers are attached only while ads are enabled, and
                    // rewarded handlers only when the name has a rewarded entry.
                    if (!AdsProviders.ContainsKey(name))
                    {
                        bool rewardedVideosEnabled = servicesPriority[name].Contains(AdsType.Rewarded);

                        // With ads disabled, a name with no rewarded entry is skipped completely,
                        // including its weighted entry.
                        if (!Enabled && !rewardedVideosEnabled)
                        {
                            SLogger.Log(SLogger.LogComponents.Ads, $"Skipping ad provider: {name} for {type}");
                            continue;
                        }

                        var provider = GetAdsProdiver(name);
                        if (provider == null)
                        {
                            SLogger.Log(SLogger.LogComponents.Ads, $"Skipping ad provider: {name} for {type}");
                            continue;
                        }

                        AdsProviders[name] = provider;

                        if (Enabled)
                        {
                            AdsProviders[name].FullscreenAdDismissed += AdsProviderOnFullscreenAdDismissed;
                            AdsProviders[name].FullscreenAdDisplayed += AdsProviderOnFullscreenAdDisplayed;
                            AdsProviders[name].FullscreenAdFailedToLoad += AdsProviderOnFullscreenAdFailedToLoad;

                            AdsProviders[name].BannerAdDisplayed += AdsProviderOnBannerAdDisplayed;
                            AdsProviders[name].BannerAdHid += AdsProviderOnBannerAdHid;
                            AdsProviders[name].BannerAdFailedToLoad += AdsProviderOnBannerAdFailedToLoad;
                            AdsProviders[name].BannerAdsReady += AdsProviderOnBannerAdsReady;
                        }

                        if (rewardedVideosEnabled)
                        {
                            AdsProviders[name].RewardedAdClosed += AdsProviderOnRewardedAdClosed;
                            AdsProviders[name].RewardedAdDisplayed += AdsProvidersOnRewardedAdDisplayed;
                            AdsProviders[name].RewardedAdFailedToLoad += AdsProvidersOnRewardedAdFailedToLoad;
                        }

                        SLogger.Log(SLogger.LogComponents.Ads, $"Added {name} provider");
                    }

                    var locations = new List<LocationType>();

                    if (Enabled && type == AdsType.Fullscreen)
                    {
                        string location = service.GetElementsByTagName("locations")[0].InnerText;
                        // The locations text is a comma-separated list of name:flag pairs. A
                        // location is kept when its flag contains '1', and an unknown name becomes
                        // LocationType.None. A pair with no ':' part throws on nameAndFlag[1] and fails
                        // the parse.
                        string[] locationStatus = location.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string s in locationStatus)
                        {
                            string[] nameAndFlag = s.Split(new[] {':'}, StringSplitOptions.RemoveEmptyEntries );
                            // Example: "menu:1,pause:0" keeps only the location parsed from
                            // "menu".
                            if (nameAndFlag[1].Contains("1"))
                            {
                                locations.Add(Tools.Tools.EnumTryParse(nameAndFlag[0], LocationType.None));
                            }
                        }
                    }

                    // Example: with a running total of 6, an entry of weight 3 gets the range 6 to
                    // 9, and the total then becomes 10. The extra 1 keeps consecutive slices from
                    // sharing a boundary.
                    if (Enabled || type == AdsType.Rewarded)
                    {
                        if (!AdConfigs.ContainsKey(type))
                        {
                            AdConfigs.Add(type, new List<AdConfig>());
                        }
                        AdConfigs[type].Add(new AdConfig(type, name, weight, AdTotalWeights[type], AdTotalWeights[type] + weight, _offsetDirection, locations, id));
                        AdTotalWeights[type] += weight + 1;
                    }

                    // Fullscreen and rewarded entries both write FullscreenAdId, so a later entry
                    // of either type for the same name replaces the id set by an earlier one.
                    switch (type)
                    {
                        case AdsType.Banner:
                            if (Enabled)
                            {
                                AdsProviders[name].Initialize(id, _offsetDirection);
                            }
                            break;
                        case AdsType.Fullscreen:
                        case AdsType.Rewarded:
                            AdsProviders[name].FullscreenAdId = id;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                SLogger.LogError(SLogger.LogComponents.Ads, e.ToString());
                SLogger.LogWarning(pageText);
                _isConfigAvailable = false;
                return;
            }
            foreach (var x in AdConfigs)
            {
                foreach (var config in x.Value)
                {
                    SLogger.Log(SLogger.LogComponents.Ads, config.ToString());
                }
            }

            foreach (var startFrom in AdStartFrom)
            {
                SLogger.Log(SLogger.LogComponents.Ads, $"bannerStartFrom for {startFrom.Key} is: {startFrom.Value}");
            }
            // Set only after every service parsed without an exception, and the deferred show
            // actions check this flag.
            _isConfigAvailable = true;
        }

        /// <summary>
        /// Asks every provider to preload a fullscreen ad, but only during a started session with a
        /// parsed configuration and ads enabled.
        /// </summary>
        private static void PreloadFullscreenAd()
        {
            if (!_isSessionStarted || !_isConfigAvailable || !Enabled)
            {
                return;
            }
            foreach (var provider in AdsProviders.Keys)
            {
                if (AdsProviders[provider] != null)
                {
                    AdsProviders[provider].PreloadFullscreenAds();
                }
            }
        }

        #endregion Static methods
    }
}
