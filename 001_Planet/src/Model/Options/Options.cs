/*
 * Settings and saved state live in private fields whose initializers are the first-run values.
 * Load overwrites each field from PlayerPrefs, falling back to the field's current value. Setters
 * only assign in memory, so nothing persists until Save runs. The stored formats are chosen per
 * type: booleans as 1 or 0 ints, enums as their names, the auth id as a decimal string, and
 * collections and map vectors as JSON, and each Read helper below reverses exactly one of these.
 * Anything set between Load and Save, including changes made to a returned list, is what Save
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;
using Prefs = Planet.Enums.Constants.Prefs;

namespace Planet.Model.Options
{
    /// <summary>
    /// The player's settings and saved state, kept in the engine's PlayerPrefs: Load reads every
    /// value (a value never saved reads as its default), the setters change the values in memory,
    /// and Save writes them all and flushes PlayerPrefs to storage.
    /// </summary>
    public class Options : IEditableOptions
    {
        /// <summary>
        /// Look radius, in chunklets, until the player or the crash watcher changes it.
        /// </summary>
        public const Int32 DefaultChunkletLookRadius = 4;

        /// <summary>
        /// Highest look radius the options offer.
        /// </summary>
        public const Int32 MaxLookRadius = 8;

        /// <summary>
        /// Each initializer here is also the fallback Load passes to PlayerPrefs, so changing one
        /// changes what a fresh install reads, not only what a new object holds before Load. A
        /// second Load keeps the in-memory value for any key still absent.
        /// </summary>
        private List<Couple<String, Int32>> _akkaServerAddresses = new List<Couple<String, Int32>>();
        private Boolean _applicationIsStarted = false;
        private Boolean _autoJump = true;
        private Int32 _bannerAdsCallsCount = 0;
        private Boolean _changesRollbackWarningAlwaysShow = true;
        private String _chatMessageColor = String.Empty;
        /// <summary>
        /// Load clamps this value, but SetChunkletLookRadius does not, so a radius set outside the
        /// range stays in memory and is saved as is until the next Load clamps it.
        /// </summary>
        private Int32 _chunkletLookRadius = DefaultChunkletLookRadius;
        private Boolean _closestAvailableChunkAlertShow = true;
        private Boolean _creativeSpawnZoneWarningAlwaysShow = true;
        private String _currentLanguage = String.Empty;
        private Single _darkAreaBrightness = 0.2f;
        /// <summary>
        /// Saved as one JSON object under Prefs.DeferredPurchasesPref, and read back through
        /// ReadJson, so a damaged entry makes the whole dictionary fall back to this empty one.
        /// </summary>
        private Dictionary<String, String> _deferredPurchases = new Dictionary<String, String>();
        private Boolean _disableNight = false;
        private Boolean _enableAutoHighlightMyChunks = true;
        private Boolean _enableChat = true;
        private Boolean _enableClouds = true;
        private Boolean _fancyGraphics = true;
        private Boolean _enableFPS = false;
        private Int32 _averageFPSInterval = 0;
        private String _facebookId = String.Empty;
        private String _facebookName = String.Empty;
        private Int32 _fieldOfView = Constants.DefaultFieldOfView;
        private Int32 _fullscreenAdsCallsCount = 0;
        private Int32 _gamesStarted = 0;
        private Boolean _hadEverRentedChunk = false;
        private Boolean _hideMovePad = false;
        /// <summary>
        /// An int, not a bool, stored under Prefs.AutoHideMyChunks; renaming that key would leave
        /// saved values unread.
        /// </summary>
        private Int32 _highlightRentedChunks = 0;
        private Boolean _horizontalMovementMode = false;
        private Boolean _invertYAxis = false;
        private List<String> _iOSDeferredPurchases = new List<String>();
        private Boolean _isApplicationStartedFirstTime = true;
        private Boolean _isFlying = false;
        private Boolean _isLeftHandedMode = false;
        private Boolean _isNotificationEnabled = true;
        private Boolean _isRated = false;
        private Boolean _isSplitControlMode = false;
        /// <summary>
        /// LastGlobalGameType matches only the exact string "survival", so this default and any
        /// other text count as a creative world.
        /// </summary>
        private String _lastGameType = "creative";
        /// <summary>
        /// Saved as JSON under the literal key "LastMapPosition", not a Prefs constant; JsonOptions
        /// includes fields so the coordinates are written.
        /// </summary>
        private Vector3i _lastMapPosition = new Vector3i(0, 0, 0);
        private MapType _lastMapType = MapType.Original;
        private Vector2i _lastPosition = new Vector2i(0, 0);
        private SessionType _lastSessionType = SessionType.None;
        private Int32 _lastShownTip = 0;
        private Single _musicVolume = 1f;
        private String _nickname = String.Empty;
        private List<Int32> _notificationIds = new List<Int32>();
        private Int32 _parentalControlConfirmationCode = 0;
        private String _parentalControlEmail = String.Empty;
        private String _parentalControlPassword = String.Empty;
        private Int32 _rateUsPeriod = Constants.RateUsPeriod;
        private Int32 _rewardedAdsCallsCount = 0;
        private Int32 _skin = 0;
        private Single _soundVolume = 1f;
        private Boolean _spawnZoneWarningAlwaysShow = true;
        private TexturePack _texturePack = TexturePack.Default;
        private Boolean _tutorialEnabled = true;
        private String _uniqueIdentifier = String.Empty;
        /// <summary>
        /// Stored as a string because PlayerPrefs has no 64-bit integer setter; -1 is what ReadLong
        /// returns when the stored text is missing or does not parse.
        /// </summary>
        private Int64 _userAuthId = -1L;
        private String _userAuthKey = String.Empty;
        private Boolean _enableThirdPersonCamera = false;
        private Int32 _thirdPersonCameraDistance = 2;

        /// <summary>
        /// The collection getters hand out the live instances, so a caller that adds to one of
        /// these lists changes what Save writes without calling its setter.
        /// </summary>
        public List<Couple<String, Int32>> AkkaServerAddresses { get { return _akkaServerAddresses; } }
        public Boolean ApplicationIsStarted { get { return _applicationIsStarted; } }
        public Boolean AutoJump { get { return _autoJump; } }
        public Int32 BannerAdsCallsCount { get { return _bannerAdsCallsCount; } }
        public Boolean ChangesRollbackWarningAlwaysShow { get { return _changesRollbackWarningAlwaysShow; } }
        public String ChatMessageColor { get { return _chatMessageColor; } }
        public Int32 ChunkletLookRadius { get { return _chunkletLookRadius; } }
        public Boolean ClosestAvailableChunkAlertShow { get { return _closestAvailableChunkAlertShow; } }
        public Boolean CreativeSpawnZoneWarningAlwaysShow { get { return _creativeSpawnZoneWarningAlwaysShow; } }
        public String CurrentLanguage { get { return _currentLanguage; } }
        public Single DarkAreaBrightness { get { return _darkAreaBrightness; } }
        public Dictionary<String, String> DeferredPurchases { get { return _deferredPurchases; } }
        public Boolean DisableNight { get { return _disableNight; } }
        public Boolean EnableAutoHighlightMyChunks { get { return _enableAutoHighlightMyChunks; } }
        public Boolean EnableChat { get { return _enableChat; } }
        public Boolean EnableClouds { get { return _enableClouds; } }
        public Boolean FancyGraphics { get { return _fancyGraphics; } }
        public Boolean EnableFPS { get { return _enableFPS; } }
        public Int32 AverageFPSInterval { get { return _averageFPSInterval; } }
        public String FacebookId { get { return _facebookId; } }
        public String FacebookName { get { return _facebookName; } }
        public Int32 FieldOfView { get { return _fieldOfView; } }
        public Int32 FullscreenAdsCallsCount { get { return _fullscreenAdsCallsCount; } }
        public Int32 GamesStarted { get { return _gamesStarted; } }
        public Boolean HadEverRentedChunk { get { return _hadEverRentedChunk; } }
        public Boolean HideMovePad { get { return _hideMovePad; } }
        public Int32 HighlightRentedChunks { get { return _highlightRentedChunks; } }
        public Boolean HorizontalMovementMode { get { return _horizontalMovementMode; } }
        public Boolean InvertYAxis { get { return _invertYAxis; } }
        public List<String> IOSDeferredPurchases { get { return _iOSDeferredPurchases; } }
        public Boolean IsApplicationStartedFirstTime { get { return _isApplicationStartedFirstTime; } }
        public Boolean IsFlying { get { return _isFlying; } }
        public Boolean IsLeftHandedMode { get { return _isLeftHandedMode; } }
        public Boolean IsNotificationEnabled { get { return _isNotificationEnabled; } }
        public Boolean IsRated { get { return _isRated; } }
        public Boolean IsSplitControlMode { get { return _isSplitControlMode; } }
        public String LastGameType { get { return _lastGameType; } }
        public Vector3i LastMapPosition { get { return _lastMapPosition; } }
        public MapType LastMapType { get { return _lastMapType; } }
        public Vector2i LastPosition { get { return _lastPosition; } }
        public SessionType LastSessionType { get { return _lastSessionType; } }
        public Int32 LastShownTip { get { return _lastShownTip; } }
        public Single MusicVolume { get { return _musicVolume; } }
        public String Nickname { get { return _nickname; } }
        public List<Int32> NotificationIds { get { return _notificationIds; } }
        public Int32 ParentalControlConfirmationCode { get { return _parentalControlConfirmationCode; } }
        public String ParentalControlEmail { get { return _parentalControlEmail; } }
        public String ParentalControlPassword { get { return _parentalControlPassword; } }
        public Int32 RateUsPeriod { get { return _rateUsPeriod; } }
        public Int32 RewardedAdsCallsCount { get { return _rewardedAdsCallsCount; } }
        public Int32 Skin { get { return _skin; } }
        public Single SoundVolume { get { return _soundVolume; } }
        public Boolean SpawnZoneWarningAlwaysShow { get { return _spawnZoneWarningAlwaysShow; } }
        public TexturePack TexturePack { get { return _texturePack; } }
        public Boolean TutorialEnabled { get { return _tutorialEnabled; } }
        public String UniqueIdentifier { get { return _uniqueIdentifier; } }
        public Int64 UserAuthId { get { return _userAuthId; } }
        public String UserAuthKey { get { return _userAuthKey; } }
        public Boolean EnableThirdPersonCamera { get { return _enableThirdPersonCamera; } }
        public Int32 ThirdPersonCameraDistance { get { return _thirdPersonCameraDistance; } }

        /// <summary>
        /// The player's level never limits the radius here, so the options' highest value is the
        /// bound.
        /// </summary>
        public Int32 MaxChunkletRadius { get { return MaxLookRadius; } }

        /// <summary>
        /// Any volume above zero counts as enabled: 0.01 gives true, 0 or a negative value gives
        /// false.
        /// </summary>
        public Boolean IsMusicEnabled { get { return MusicVolume > 0f; } }

        public Boolean IsSoundEnabled { get { return SoundVolume > 0f; } }

        /// <summary>
        /// The world of the last game: survival, or the creative map type.
        /// </summary>
        public GlobalGameType LastGlobalGameType
        {
            // The result depends on two stored values, and LastGameType is checked first.
            get
            {
                // The comparison is ordinal and case-sensitive, so "Survival" does not match and
                // falls through to the map type.
                if (LastGameType == "survival")
                {
                    return GlobalGameType.Survival;
                }
                // Only Islands maps to Islands; Original and every other MapType value give
                // Original. For example, "creative" with Islands gives Islands.
                return LastMapType == MapType.Islands ? GlobalGameType.Islands : GlobalGameType.Original;
            }
        }

        /// <summary>
        /// Setters store the reference they get, without copying or validating. A null list passed
        /// here is serialized by WriteJson as the text null, and the next Load reads that back as
        /// the field's default.
        /// </summary>
        public void SetAkkaServerAddress(List<Couple<String, Int32>> value) { _akkaServerAddresses = value; }
        public void SetApplicationIsStarted(Boolean value) { _applicationIsStarted = value; }
        public void SetAutoJump(Boolean value) { _autoJump = value; }
        public void SetBannerAdsCallsCount(Int32 value) { _bannerAdsCallsCount = value; }
        public void SetChangesRollbackWarningAlwaysShow(Boolean value) { _changesRollbackWarningAlwaysShow = value; }
        public void SetChatMessageColor(String value) { _chatMessageColor = value; }
        /// <summary>
        /// No clamp happens here; the range check lives only at the end of Load.
        /// </summary>
        public void SetChunkletLookRadius(Int32 value) { _chunkletLookRadius = value; }
        public void SetClosestAvailableChunkAlertShow(Boolean value) { _closestAvailableChunkAlertShow = value; }
        public void SetCreativeSpawnZoneWarningAlwaysShow(Boolean value) { _creativeSpawnZoneWarningAlwaysShow = value; }
        /// <summary>
        /// Writes the field behind CurrentLanguage, which is saved under Prefs.Language.
        /// </summary>
        public void SetLanguage(String value) { _currentLanguage = value; }
        public void SetDarkAreaBrightness(Single value) { _darkAreaBrightness = value; }
        public void SetDeferredPurchases(Dictionary<String, String> value) { _deferredPurchases = value; }
        public void SetDisableNight(Boolean value) { _disableNight = value; }
        public void SetEnableAutoHighlightMyChunks(Boolean value) { _enableAutoHighlightMyChunks = value; }
        public void SetEnableChat(Boolean value) { _enableChat = value; }
        public void SetEnableClouds(Boolean value) { _enableClouds = value; }
        public void SetFancyGraphics(Boolean value) { _fancyGraphics = value; }
        public void SetEnableFPS(Boolean value) { _enableFPS = value; }
        public void SetAverageFPSInterval(Int32 value) { _averageFPSInterval = value; }
        public void SetFacebookId(String facebookId) { _facebookId = facebookId; }
        public void SetFacebookName(String facebookName) { _facebookName = facebookName; }
        public void SetFieldOfView(Int32 value) { _fieldOfView = value; }
        public void SetFullscreenAdsCallsCount(Int32 value) { _fullscreenAdsCallsCount = value; }
        public void SetGamesStarted(Int32 value) { _gamesStarted = value; }
        public void SetHadEverRentedChunk(Boolean value) { _hadEverRentedChunk = value; }
        public void SetHideMovePad(Boolean value) { _hideMovePad = value; }
        public void SetHighlightRentedChunks(Int32 value) { _highlightRentedChunks = value; }
        public void SetHorizontalMovementMode(Boolean value) { _horizontalMovementMode = value; }
        public void SetInvertYAxis(Boolean value) { _invertYAxis = value; }
        /// <summary>
        /// Saved as a JSON array under Prefs.IOSDeferredPurchasesPref, and read back whole or not
        /// at all by ReadJson.
        /// </summary>
        public void SetIOSDeferredPurchases(List<String> value) { _iOSDeferredPurchases = value; }
        public void SetIsApplicationStartedFirstTime(Boolean value) { _isApplicationStartedFirstTime = value; }
        public void SetIsFlying(Boolean value) { _isFlying = value; }
        public void SetIsLeftHandedMode(Boolean value) { _isLeftHandedMode = value; }
        public void SetIsNotificationEnabled(Boolean value) { _isNotificationEnabled = value; }
        public void SetIsRated(Boolean value) { _isRated = value; }
        public void SetIsSplitControlMode(Boolean value) { _isSplitControlMode = value; }
        /// <summary>
        /// Any string is accepted; only "survival" is treated specially by LastGlobalGameType.
        /// </summary>
        public void SetLastGameType(String gameType) { _lastGameType = gameType; }
        public void SetLastMapPosition(Vector3i position) { _lastMapPosition = position; }
        public void SetLastMapType(MapType mapType) { _lastMapType = mapType; }
        public void SetLastPosition(Vector2i position) { _lastPosition = position; }
        public void SetLastSessionType(SessionType sessionType) { _lastSessionType = sessionType; }
        public void SetLastShownTip(Int32 value) { _lastShownTip = value; }
        public void SetMusicVolume(Single value) { _musicVolume = value; }
        public void SetNickname(String value) { _nickname = value; }
        public void SetNotificationIds(List<Int32> value) { _notificationIds = value; }
        public void SetParentalControlConfirmationCode(Int32 value) { _parentalControlConfirmationCode = value; }
        public void SetParentalControlEmail(String value) { _parentalControlEmail = value; }
        public void SetParentalControlPassword(String value) { _parentalControlPassword = value; }
        public void SetRateUsPeriod(Int32 value) { _rateUsPeriod = value; }
        public void SetRewardedAdsCallsCount(Int32 value) { _rewardedAdsCallsCount = value; }
        public void SetSkin(Int32 value) { _skin = value; }
        public void SetSoundVolume(Single value) { _soundVolume = value; }
        public void SetSpawnZoneWarningAlwaysShow(Boolean value) { _spawnZoneWarningAlwaysShow = value; }
        public void SetTexturePack(TexturePack texturePack) { _texturePack = texturePack; }
        public void SetTutorialEnabled(Boolean value) { _tutorialEnabled = value; }
        public void SetUniqueIdentifier(String id) { _uniqueIdentifier = id; }
        public void SetUserAuthId(Int64 value) { _userAuthId = value; }
        public void SetUserAuthKey(String value) { _userAuthKey = value; }
        public void SetEnableThirdPersonCamera(Boolean value) { _enableThirdPersonCamera = value; }
        public void SetThirdPersonCameraDistance(Int32 value) { _thirdPersonCameraDistance = value; }

        /// <summary>
        /// Maps an options screen item to its current value, boxed as object. Callers must unbox to
        /// the matching type: string for Nickname, Email and Password, int for Skin, ViewDistance,
        /// FieldOfView and the other counts, Single for DarkAreaBrightness, and bool for the
        /// switches.
        /// </summary>
        public System.Object GetPrefByOptionsItemType(OptionsItemType key)
        {
            switch (key)
            {
                case OptionsItemType.Nickname: return Nickname;
                case OptionsItemType.Skin: return Skin;
                // Returns the derived bool from IsSoundEnabled, not the volume, so a volume of 0.3
                // reads as true.
                case OptionsItemType.EnableSound: return IsSoundEnabled;
                case OptionsItemType.DisableNight: return DisableNight;
                case OptionsItemType.EnableClouds: return EnableClouds;
                case OptionsItemType.EnableFPS: return EnableFPS;
                case OptionsItemType.InvertYAxis: return InvertYAxis;
                case OptionsItemType.EnableAutoJump: return AutoJump;
                case OptionsItemType.SplitControls: return IsSplitControlMode;
                case OptionsItemType.HorizontalMovementMode: return HorizontalMovementMode;
                case OptionsItemType.HideMovePad: return HideMovePad;
                case OptionsItemType.EnableTutorial: return TutorialEnabled;
                // Each texture item answers whether it is the current pack; with
                // TexturePack.Default this one is true and the four below are false.
                case OptionsItemType.DefaultTexture: return TexturePack == TexturePack.Default;
                case OptionsItemType.MedievalTexture: return TexturePack == TexturePack.Medieval;
                case OptionsItemType.ModernTexture: return TexturePack == TexturePack.Modern;
                case OptionsItemType.TechnologyTexture: return TexturePack == TexturePack.Technology;
                case OptionsItemType.TronTexture: return TexturePack == TexturePack.Tron;
                case OptionsItemType.EnableNotifications: return IsNotificationEnabled;
                case OptionsItemType.ShowClosestAvailableChunkAlert: return ClosestAvailableChunkAlertShow;
                case OptionsItemType.EnableAutoHighlightMyChunks: return EnableAutoHighlightMyChunks;
                // A null or empty password reads as parental control off; any non-empty text reads
                // as on.
                case OptionsItemType.ParentalControl: return !String.IsNullOrEmpty(ParentalControlPassword);
                case OptionsItemType.Email: return ParentalControlEmail;
                case OptionsItemType.Password: return ParentalControlPassword;
                case OptionsItemType.EnableChat: return EnableChat;
                case OptionsItemType.EnableThirdPersonCamera: return EnableThirdPersonCamera;
                case OptionsItemType.AverageFPSInterval: return AverageFPSInterval;
                case OptionsItemType.FancyGraphics: return FancyGraphics;
                // This is the look radius in chunklets, as clamped by the last Load or as last
                // set.
                case OptionsItemType.ViewDistance: return ChunkletLookRadius;
                case OptionsItemType.DarkAreaBrightness: return DarkAreaBrightness;
                case OptionsItemType.FieldOfView: return FieldOfView;
                case OptionsItemType.HighlightRentedChunks: return HighlightRentedChunks;
                case OptionsItemType.ThirdPersonCameraDistance: return ThirdPersonCameraDistance;
                // An item type not listed above returns null, so callers must handle null before
                // unboxing.
                default: return null;
            }
        }

        /// <summary>
        /// Reads every value from PlayerPrefs; a value not found there keeps its default.
        /// </summary>
        public void Load()
        {
            // Each read passes the current field value as the fallback, so the field initializers
            // decide what a missing key yields.
            _akkaServerAddresses = ReadJson(Prefs.AkkaServerAddress, _akkaServerAddresses);
            _applicationIsStarted = ReadBool(Prefs.ApplicationIsStarted, _applicationIsStarted);
            _autoJump = ReadBool(Prefs.Autojump, _autoJump);
            _bannerAdsCallsCount = PlayerPrefs.GetInt(Prefs.BannerAdsCallsCount, _bannerAdsCallsCount);
            _changesRollbackWarningAlwaysShow = ReadBool(Prefs.ChangesRollbackWarningAlwaysShow, _changesRollbackWarningAlwaysShow);
            _chatMessageColor = PlayerPrefs.GetString(Prefs.ChatMessageColor, _chatMessageColor);
            // The clamp at the end of Load must come after this read. A stored 12 gives
            // MaxLookRadius, 8, and a stored value below Constants.MinChunkletRadius is raised to
            // that minimum.
            _chunkletLookRadius = PlayerPrefs.GetInt(Prefs.ChunkLoadRadiusPref, _chunkletLookRadius);
            _closestAvailableChunkAlertShow = ReadBool(Prefs.ClosestAvailableChunkAlertShow, _closestAvailableChunkAlertShow);
            _creativeSpawnZoneWarningAlwaysShow = ReadBool(Prefs.CreativeSpawnZoneWarningAlwaysShow, _creativeSpawnZoneWarningAlwaysShow);
            _currentLanguage = PlayerPrefs.GetString(Prefs.Language, _currentLanguage);
            _darkAreaBrightness = PlayerPrefs.GetFloat(Prefs.DarkAreaBrightness, _darkAreaBrightness);
            _deferredPurchases = ReadJson(Prefs.DeferredPurchasesPref, _deferredPurchases);
            _disableNight = ReadBool(Prefs.DisableNight, _disableNight);
            _enableAutoHighlightMyChunks = ReadBool(Prefs.EnableAutoHighlightMyChunks, _enableAutoHighlightMyChunks);
            _enableChat = ReadBool(Prefs.EnableChat, _enableChat);
            // Clouds are read from the key Prefs.EnableSkies; Save writes the same key.
            _enableClouds = ReadBool(Prefs.EnableSkies, _enableClouds);
            _fancyGraphics = ReadBool(Prefs.FancyGraphics, _fancyGraphics);
            _enableFPS = ReadBool(Prefs.EnableFPS, _enableFPS);
            // An int interval read from the key Prefs.EnableAverageFPS; Save writes it back under
            // the same key.
            _averageFPSInterval = PlayerPrefs.GetInt(Prefs.EnableAverageFPS, _averageFPSInterval);
            _facebookId = PlayerPrefs.GetString(Prefs.FacebookIdKey, _facebookId);
            _facebookName = PlayerPrefs.GetString(Prefs.FacebookNameKey, _facebookName);
            _fieldOfView = PlayerPrefs.GetInt(Prefs.FieldOfView, _fieldOfView);
            _fullscreenAdsCallsCount = PlayerPrefs.GetInt(Prefs.FullscreenAdsCallsCount, _fullscreenAdsCallsCount);
            _gamesStarted = PlayerPrefs.GetInt(Prefs.GamesStarted, _gamesStarted);
            _hadEverRentedChunk = ReadBool(Prefs.HadEverRentedChunk, _hadEverRentedChunk);
            _hideMovePad = ReadBool(Prefs.HideMovePad, _hideMovePad);
            // Reads the key Prefs.AutoHideMyChunks into the highlight field, matching what Save
            // writes.
            _highlightRentedChunks = PlayerPrefs.GetInt(Prefs.AutoHideMyChunks, _highlightRentedChunks);
            _horizontalMovementMode = ReadBool(Prefs.HorizontalMovementMode, _horizontalMovementMode);
            _invertYAxis = ReadBool(Prefs.InvertYAxisPref, _invertYAxis);
            _iOSDeferredPurchases = ReadJson(Prefs.IOSDeferredPurchasesPref, _iOSDeferredPurchases);
            _isApplicationStartedFirstTime = ReadBool(Prefs.IsStartedFirstTime, _isApplicationStartedFirstTime);
            _isFlying = ReadBool(Prefs.IsFlying, _isFlying);
            _isLeftHandedMode = ReadBool(Prefs.LeftHandedMode, _isLeftHandedMode);
            _isNotificationEnabled = ReadBool(Prefs.NotificationEnabled, _isNotificationEnabled);
            _isRated = ReadBool(Prefs.Rated, _isRated);
            _isSplitControlMode = ReadBool(Prefs.SplitControlsMode, _isSplitControlMode);
            _lastGameType = PlayerPrefs.GetString(Prefs.LastGameType, _lastGameType);
            // A literal key, so it stays paired with the same literal in Save.
            _lastMapPosition = ReadJson("LastMapPosition", _lastMapPosition);
            // Parses the enum name Save wrote with ToString. A name no longer in the enum falls
            // back to the current value.
            _lastMapType = ReadEnum(Prefs.LastMapType, _lastMapType);
            _lastPosition = ReadJson("LastPosition", _lastPosition);
            _lastSessionType = ReadEnum(Prefs.LastSessionType, _lastSessionType);
            _lastShownTip = PlayerPrefs.GetInt(Prefs.LastShownTip, _lastShownTip);
            _musicVolume = PlayerPrefs.GetFloat(Prefs.MusicValuePref, _musicVolume);
            _nickname = PlayerPrefs.GetString(Prefs.PlayerNamePref, _nickname);
            _notificationIds = ReadJson(Prefs.NotificationIds, _notificationIds);
            _parentalControlConfirmationCode = PlayerPrefs.GetInt(Prefs.ParentalControlConfirmationCode, _parentalControlConfirmationCode);
            _parentalControlEmail = PlayerPrefs.GetString(Prefs.ParentalControlEmail, _parentalControlEmail);
            _parentalControlPassword = PlayerPrefs.GetString(Prefs.ParentalControlPassword, _parentalControlPassword);
            _rateUsPeriod = PlayerPrefs.GetInt(Prefs.RateUsPeriod, _rateUsPeriod);
            _rewardedAdsCallsCount = PlayerPrefs.GetInt(Prefs.RewardedAdsCallsCount, _rewardedAdsCallsCount);
            _skin = PlayerPrefs.GetInt(Prefs.SkinPref, _skin);
            _soundVolume = PlayerPrefs.GetFloat(Prefs.SoundValuePref, _soundVolume);
            _spawnZoneWarningAlwaysShow = ReadBool(Prefs.SpawnZoneWarningAlwaysShow, _spawnZoneWarningAlwaysShow);
            _texturePack = ReadEnum(Prefs.TexturePack, _texturePack);
            _tutorialEnabled = ReadBool(Prefs.TutorialEnabled, _tutorialEnabled);
            _uniqueIdentifier = PlayerPrefs.GetString(Prefs.UniqueIdentifier, _uniqueIdentifier);
            // The id was saved as text, so it is parsed rather than read with GetInt.
            _userAuthId = ReadLong(Prefs.AkkaServerAuthId, _userAuthId);
            _userAuthKey = PlayerPrefs.GetString(Prefs.AkkaServerAuthKey, _userAuthKey);
            _enableThirdPersonCamera = ReadBool(Prefs.EnableThirdPersonCamera, _enableThirdPersonCamera);
            // Read as an int with the field's value of 2 as the fallback.
            _thirdPersonCameraDistance = PlayerPrefs.GetInt(Prefs.ThirdPersonCameraDistance, _thirdPersonCameraDistance);
            // The radius is kept within what the options can offer.
            _chunkletLookRadius = Mathf.Clamp(_chunkletLookRadius, Constants.MinChunkletRadius, MaxChunkletRadius);
        }

        /// <summary>
        /// Writes every value to PlayerPrefs and flushes them to storage.
        /// </summary>
        public void Save()
        {
            // Every value is written on each Save, changed or not, and the writes reach storage
            // only at the final PlayerPrefs.Save.
            WriteJson(Prefs.AkkaServerAddress, _akkaServerAddresses);
            // Booleans go out as 1 or 0, which ReadBool turns back by testing for nonzero.
            PlayerPrefs.SetInt(Prefs.ApplicationIsStarted, _applicationIsStarted ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.Autojump, _autoJump ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.BannerAdsCallsCount, _bannerAdsCallsCount);
            PlayerPrefs.SetInt(Prefs.ChangesRollbackWarningAlwaysShow, _changesRollbackWarningAlwaysShow ? 1 : 0);
            PlayerPrefs.SetString(Prefs.ChatMessageColor, _chatMessageColor);
            // Written unclamped; if a setter stored 20, the next Load reads 20 and clamps it to 8.
            PlayerPrefs.SetInt(Prefs.ChunkLoadRadiusPref, _chunkletLookRadius);
            PlayerPrefs.SetInt(Prefs.ClosestAvailableChunkAlertShow, _closestAvailableChunkAlertShow ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.CreativeSpawnZoneWarningAlwaysShow, _creativeSpawnZoneWarningAlwaysShow ? 1 : 0);
            PlayerPrefs.SetString(Prefs.Language, _currentLanguage);
            PlayerPrefs.SetFloat(Prefs.DarkAreaBrightness, _darkAreaBrightness);
            WriteJson(Prefs.DeferredPurchasesPref, _deferredPurchases);
            PlayerPrefs.SetInt(Prefs.DisableNight, _disableNight ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.EnableAutoHighlightMyChunks, _enableAutoHighlightMyChunks ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.EnableChat, _enableChat ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.EnableSkies, _enableClouds ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.FancyGraphics, _fancyGraphics ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.EnableFPS, _enableFPS ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.EnableAverageFPS, _averageFPSInterval);
            PlayerPrefs.SetString(Prefs.FacebookIdKey, _facebookId);
            PlayerPrefs.SetString(Prefs.FacebookNameKey, _facebookName);
            PlayerPrefs.SetInt(Prefs.FieldOfView, _fieldOfView);
            PlayerPrefs.SetInt(Prefs.FullscreenAdsCallsCount, _fullscreenAdsCallsCount);
            PlayerPrefs.SetInt(Prefs.GamesStarted, _gamesStarted);
            PlayerPrefs.SetInt(Prefs.HadEverRentedChunk, _hadEverRentedChunk ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.HideMovePad, _hideMovePad ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.AutoHideMyChunks, _highlightRentedChunks);
            PlayerPrefs.SetInt(Prefs.HorizontalMovementMode, _horizontalMovementMode ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.InvertYAxisPref, _invertYAxis ? 1 : 0);
            WriteJson(Prefs.IOSDeferredPurchasesPref, _iOSDeferredPurchases);
            PlayerPrefs.SetInt(Prefs.IsStartedFirstTime, _isApplicationStartedFirstTime ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.IsFlying, _isFlying ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.LeftHandedMode, _isLeftHandedMode ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.NotificationEnabled, _isNotificationEnabled ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.Rated, _isRated ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.SplitControlsMode, _isSplitControlMode ? 1 : 0);
            PlayerPrefs.SetString(Prefs.LastGameType, _lastGameType);
            WriteJson("LastMapPosition", _lastMapPosition);
            // Stored by name, so renaming an enum member makes old saves read back as the default.
            PlayerPrefs.SetString(Prefs.LastMapType, _lastMapType.ToString());
            WriteJson("LastPosition", _lastPosition);
            PlayerPrefs.SetString(Prefs.LastSessionType, _lastSessionType.ToString());
            PlayerPrefs.SetInt(Prefs.LastShownTip, _lastShownTip);
            PlayerPrefs.SetFloat(Prefs.MusicValuePref, _musicVolume);
            PlayerPrefs.SetString(Prefs.PlayerNamePref, _nickname);
            WriteJson(Prefs.NotificationIds, _notificationIds);
            PlayerPrefs.SetInt(Prefs.ParentalControlConfirmationCode, _parentalControlConfirmationCode);
            PlayerPrefs.SetString(Prefs.ParentalControlEmail, _parentalControlEmail);
            PlayerPrefs.SetString(Prefs.ParentalControlPassword, _parentalControlPassword);
            PlayerPrefs.SetInt(Prefs.RateUsPeriod, _rateUsPeriod);
            PlayerPrefs.SetInt(Prefs.RewardedAdsCallsCount, _rewardedAdsCallsCount);
            PlayerPrefs.SetInt(Prefs.SkinPref, _skin);
            PlayerPrefs.SetFloat(Prefs.SoundValuePref, _soundVolume);
            PlayerPrefs.SetInt(Prefs.SpawnZoneWarningAlwaysShow, _spawnZoneWarningAlwaysShow ? 1 : 0);
            PlayerPrefs.SetString(Prefs.TexturePack, _texturePack.ToString());
            PlayerPrefs.SetInt(Prefs.TutorialEnabled, _tutorialEnabled ? 1 : 0);
            PlayerPrefs.SetString(Prefs.UniqueIdentifier, _uniqueIdentifier);
            // Written as decimal text, which ReadLong parses; for example, 123 is stored as "123".
            PlayerPrefs.SetString(Prefs.AkkaServerAuthId, _userAuthId.ToString());
            PlayerPrefs.SetString(Prefs.AkkaServerAuthKey, _userAuthKey);
            PlayerPrefs.SetInt(Prefs.EnableThirdPersonCamera, _enableThirdPersonCamera ? 1 : 0);
            PlayerPrefs.SetInt(Prefs.ThirdPersonCameraDistance, _thirdPersonCameraDistance);
            // Flushes PlayerPrefs to storage; the Set calls above only change PlayerPrefs in
            // memory.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The fallback is mapped to 1 or 0 so a missing key keeps it. Any nonzero stored int reads
        /// as true: 2 gives true, 0 gives false.
        /// </summary>
        private static Boolean ReadBool(String key, Boolean defaultValue)
        {
            return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
        }

        /// <summary>
        /// A missing key yields the empty string, which TryParse rejects. So missing, empty and
        /// non-numeric text such as "abc" all give defaultValue.
        /// </summary>
        private static Int64 ReadLong(String key, Int64 defaultValue)
        {
            Int64 value;
            return Int64.TryParse(PlayerPrefs.GetString(key, String.Empty), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Enum.TryParse is case-sensitive here and also accepts numeric text, so "3" parses even
        /// if no member has the value 3. A missing key gives the empty string and so the default.
        /// </summary>
        private static T ReadEnum<T>(String key, T defaultValue) where T : struct
        {
            T value;
            return Enum.TryParse(PlayerPrefs.GetString(key, String.Empty), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Returns defaultValue in three cases: the key is absent or empty, the stored text is the
        /// JSON literal null, or the text is malformed JSON. Only JsonException is caught, so other
        /// exceptions from the deserializer still propagate.
        /// </summary>
        private static T ReadJson<T>(String key, T defaultValue)
        {
            var text = PlayerPrefs.GetString(key, String.Empty);
            if (String.IsNullOrEmpty(text))
            {
                return defaultValue;
            }
            try
            {
                var value = JsonSerializer.Deserialize<T>(text, JsonOptions);
                // The text null, which WriteJson produces for a null collection, deserializes to
                // null and is replaced by the default here.
                return value == null ? defaultValue : value;
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Uses the same JsonOptions as ReadJson, so fields are written and read symmetrically.
        /// </summary>
        private static void WriteJson<T>(String key, T value)
        {
            PlayerPrefs.SetString(key, JsonSerializer.Serialize(value, JsonOptions));
        }

        /// <summary>
        /// Fields are written too, so the map vectors (public fields) keep their coordinates.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true };
    }
}
