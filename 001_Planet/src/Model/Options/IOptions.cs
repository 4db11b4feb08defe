/*
 * Read-only view of all client settings and persisted state, including graphics, controls, audio,
 * ad counters, pending purchases, the last session and position, parental control and auth keys.
 * GetPrefByOptionsItemType returns one value chosen by OptionsItemType as an Object, so callers
 * must cast it back to the matching property's type.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Vector3i = Planet.Tools.Map.Vector3i;
using Vector2i = Planet.Tools.Map.Vector2i;

namespace Planet.Model.Options
{
    public interface IOptions
    {
        List<Couple<String, Int32>> AkkaServerAddresses { get; }
        Boolean ApplicationIsStarted { get; }
        Boolean AutoJump { get; }
        Int32 BannerAdsCallsCount { get; }
        Boolean ChangesRollbackWarningAlwaysShow { get; }
        String ChatMessageColor { get; }
        Int32 ChunkletLookRadius { get; }
        Boolean ClosestAvailableChunkAlertShow { get;  }
        Boolean CreativeSpawnZoneWarningAlwaysShow { get; }
        String CurrentLanguage { get; }
        Single DarkAreaBrightness { get; }
        Dictionary<String, String> DeferredPurchases { get; }
        Boolean DisableNight { get; }
        Boolean EnableAutoHighlightMyChunks { get; }
        Boolean EnableChat { get; }
        Boolean EnableClouds { get; }
        Boolean FancyGraphics { get; }
        Boolean EnableFPS { get; }
        Int32 AverageFPSInterval { get; }
        String FacebookId { get; }
        String FacebookName { get; }
        Int32 FieldOfView { get; }
        Int32 FullscreenAdsCallsCount { get; }
        Int32 GamesStarted { get; }
        Boolean HadEverRentedChunk { get; }
        Boolean HideMovePad { get; }
        Int32 HighlightRentedChunks { get; }
        Boolean HorizontalMovementMode { get; }
        Boolean InvertYAxis { get; }
        List<String> IOSDeferredPurchases { get; }
        Boolean IsApplicationStartedFirstTime { get; }
        Boolean IsFlying { get; }
        Boolean IsLeftHandedMode { get; }
        /// <summary>
        /// IsMusicEnabled and IsSoundEnabled have no setters in IEditableOptions, unlike
        /// MusicVolume and SoundVolume.
        /// </summary>
        Boolean IsMusicEnabled { get; }
        Boolean IsNotificationEnabled { get; }
        Boolean IsRated { get; }
        Boolean IsSoundEnabled { get; }
        Boolean IsSplitControlMode { get; }
        String LastGameType { get; }
        Vector3i LastMapPosition { get; }
        MapType LastMapType { get; }
        Vector2i LastPosition { get; }
        SessionType LastSessionType { get; }
        Int32 LastShownTip { get; }
        /// <summary>
        /// MaxChunkletRadius is read-only, while ChunkletLookRadius can be set through
        /// IEditableOptions.
        /// </summary>
        Int32 MaxChunkletRadius { get; }
        Single MusicVolume { get; }
        String Nickname { get; }
        List<Int32> NotificationIds { get; }
        Int32 ParentalControlConfirmationCode { get; }
        String ParentalControlEmail { get; }
        String ParentalControlPassword { get; }
        Int32 RateUsPeriod { get; }
        Int32 RewardedAdsCallsCount { get; }
        Int32 Skin { get; }
        Single SoundVolume { get; }
        Boolean SpawnZoneWarningAlwaysShow { get; }
        TexturePack TexturePack { get; }
        Boolean TutorialEnabled { get; }
        String UniqueIdentifier { get; }
        Int64 UserAuthId { get; }
        String UserAuthKey { get; }
        /// <summary>
        /// LastGlobalGameType has no setter in IEditableOptions, unlike LastGameType.
        /// </summary>
        GlobalGameType LastGlobalGameType { get; }
        Boolean EnableThirdPersonCamera { get; }
        Int32 ThirdPersonCameraDistance { get; }
        /// <summary>
        /// A value-type setting comes back boxed, so unboxing must use its exact type. For example,
        /// a boxed Int32 cast directly to Int64 throws InvalidCastException.
        /// </summary>
        Object GetPrefByOptionsItemType(OptionsItemType key);
    }
}
