/*
 * Extends IOptions with a setter for most settings. Code that only needs to read can be given
 * IOptions, and only holders of this interface can change values. Each setter takes the same type
 * as the getter it pairs with; for example, SetMusicVolume takes Single like MusicVolume. Two
 * setter names do not mirror their closest getters: SetLanguage against CurrentLanguage, and
 * SetAkkaServerAddress against AkkaServerAddresses.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Options
{
    public interface IEditableOptions : IOptions
    {
        /// <summary>
        /// Takes the whole list of string and Int32 couples, the same type IOptions exposes as
        /// AkkaServerAddresses.
        /// </summary>
        void SetAkkaServerAddress(List<Couple<String, Int32>> value);
        void SetApplicationIsStarted(Boolean value);
        void SetAutoJump(Boolean value);
        void SetBannerAdsCallsCount(Int32 value);
        void SetChangesRollbackWarningAlwaysShow(Boolean value);
        void SetChatMessageColor(String value);
        void SetChunkletLookRadius(Int32 value);
        void SetClosestAvailableChunkAlertShow(Boolean value);
        void SetCreativeSpawnZoneWarningAlwaysShow(Boolean value);
        void SetDarkAreaBrightness(Single value);
        void SetFieldOfView(Int32 value);
        /// <summary>
        /// Android-style deferred purchases are a string-to-string dictionary, while
        /// SetIOSDeferredPurchases takes a plain list of strings.
        /// </summary>
        void SetDeferredPurchases(Dictionary<String, String> value);
        void SetDisableNight(Boolean value);
        void SetEnableAutoHighlightMyChunks(Boolean value);
        void SetEnableChat(Boolean value);
        void SetEnableClouds(Boolean value);
        void SetFancyGraphics(Boolean value);
        void SetEnableFPS(Boolean value);
        void SetAverageFPSInterval(Int32 value);
        void SetFacebookId(String facebookId);
        void SetFacebookName(String facebookName);
        /// <summary>
        /// The banner, fullscreen and rewarded ad counters are each a separate Int32 with its own
        /// setter.
        /// </summary>
        void SetFullscreenAdsCallsCount(Int32 value);
        void SetGamesStarted(Int32 value);
        void SetHadEverRentedChunk(Boolean value);
        void SetHideMovePad(Boolean value);
        void SetHighlightRentedChunks(Int32 value);
        void SetHorizontalMovementMode(Boolean value);
        void SetInvertYAxis(Boolean value);
        void SetIOSDeferredPurchases(List<String> value);
        void SetIsApplicationStartedFirstTime(Boolean value);
        void SetIsFlying(Boolean value);
        void SetIsLeftHandedMode(Boolean value);
        void SetIsNotificationEnabled(Boolean value);
        void SetIsRated(Boolean value);
        void SetIsSplitControlMode(Boolean value);
        void SetLanguage(String value);
        void SetLastGameType(String gameType);
        /// <summary>
        /// The last-session setters take the map, position and session-type values that IOptions
        /// returns through LastMapType, LastMapPosition, LastPosition and LastSessionType.
        /// </summary>
        void SetLastMapType(MapType mapType);
        void SetLastMapPosition(Vector3i position);
        void SetLastPosition(Vector2i position);
        void SetLastSessionType(SessionType sessionType);
        void SetLastShownTip(Int32 value);
        void SetMusicVolume(Single value);
        void SetNickname(String value);
        void SetNotificationIds(List<Int32> value);
        /// <summary>
        /// The parental control values are three separate setters: an Int32 confirmation code, an
        /// email string and a password string.
        /// </summary>
        void SetParentalControlConfirmationCode(Int32 value);
        void SetParentalControlEmail(String value);
        void SetParentalControlPassword(String value);
        void SetRateUsPeriod(Int32 value);
        void SetRewardedAdsCallsCount(Int32 value);
        void SetSkin(Int32 value);
        void SetSoundVolume(Single value);
        void SetSpawnZoneWarningAlwaysShow(Boolean value);
        void SetTexturePack(TexturePack texturePack);
        void SetTutorialEnabled(Boolean value);
        void SetUniqueIdentifier(String id);
        /// <summary>
        /// The user auth id is an Int64, while the auth key is a string.
        /// </summary>
        void SetUserAuthId(Int64 value);
        void SetUserAuthKey(String value);
        void SetEnableThirdPersonCamera(Boolean value);
        void SetThirdPersonCameraDistance(Int32 value);
    }
}
