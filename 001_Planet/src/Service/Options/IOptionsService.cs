using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Options;
using Planet.Tools.Map;
using protocol;

namespace Planet.Service.Options
{
    /// <summary>
    /// Keeps the player's options: read them through Options, change them through the setters,
    /// and Save writes them to storage so they are there at the next start.
    /// </summary>
    public interface IOptionsService
    {
        /// <summary>
        /// Raised after the server accepted a skin change (the new skin is in Options.Skin).
        /// </summary>
        event Action ChangeSkinSucceeded;

        event Action<ActionError> ChangeSkinFailed;

        /// <summary>
        /// Raised when the automatic highlight of the player's chunks is turned on or off.
        /// </summary>
        event Action ChangeEnableAutoHighlightMyChunks;

        /// <summary>
        /// Raised when the time after which the player's chunks stop being highlighted changes.
        /// </summary>
        event Action ChangeTimeAutoHideMyChunks;

        /// <summary>
        /// Raised after every Save.
        /// </summary>
        event Action OptionsSaved;

        IOptions Options { get; }

        /// <summary>
        /// Asks the server for another skin; ChangeSkinSucceeded or ChangeSkinFailed follows.
        /// </summary>
        void ChangeSkin(int skinId);

        /// <summary>
        /// Forgets the signed-in account (nickname, credentials, Facebook link, session type) and
        /// saves.
        /// </summary>
        void LogOut();

        void Save();

        /// <summary>
        /// Takes the nickname and skin from the server's account info and saves.
        /// </summary>
        void UpdateUserInfo(pUserAccountInfo userAccountInfo);

        void SetApplicationIsStarted(bool value);
        void SetBannerAdsCallsCount(int value);
        void SetChangesRollbackWarningAlwaysShow(bool value);
        void SetChatMessageColor(string value);
        void SetChunkletLookRadius(int value);
        void SetClosestAvailableChunkAlertShow(bool value);
        void SetCreativeSpawnZoneWarningAlwaysShow(bool value);
        void SetDeferredPurchases(Dictionary<string, string> value);
        void SetEnableAutoHighlightMyChunks(bool value);
        void SetFacebookId(string facebookId);
        void SetFullscreenAdsCallsCount(int value);
        void SetGamesStarted(int value);
        void SetHadEverRentedChunk(bool value);
        void SetHighlightRentedChunks(int value);
        void SetIOSDeferredPurchases(List<string> value);
        void SetIsApplicationStartedFirstTime(bool value);
        void SetIsFlying(bool value);
        void SetIsRated(bool value);
        void SetLanguage(string value);
        void SetLastGameType(string gameType);
        void SetLastMapPosition(Vector3i position);
        void SetLastMapType(MapType mapType);
        void SetLastPosition(Vector2i position);
        void SetLastSessionType(SessionType sessionType);
        void SetLastShownTip(int value);
        void SetNotificationIds(List<int> value);
        void SetRateUsPeriod(int value);
        void SetSpawnZoneWarningAlwaysShow(bool value);
        void SetTutorialEnabled(bool value);
        void SetUserAuthId(long value);
        void SetUserAuthKey(string value);
    }
}
