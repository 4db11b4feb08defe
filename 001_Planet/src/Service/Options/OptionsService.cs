/*
 * Wraps one Options object for the whole run: the constructor loads it, makes sure it has a unique
 * identifier and subscribes to the skin results of the event service, and every method then reads
 * or changes that same object. Most setters pass the value straight through; the radius setter
 * clamps it and the two highlight setters raise their events only on a real change. LogOut,
 * UpdateUserInfo and a successful skin change each end with Save, which raises OptionsSaved after
 * writing.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Enums;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;

namespace Planet.Service.Options
{
    /// <summary>
    /// Keeps the options in the engine's PlayerPrefs: they are read once when the service starts,
    /// every setter changes them in memory, and Save writes them out. Skin changes go through the
    /// server and are kept when it accepts them.
    /// </summary>
    public class OptionsService : IOptionsService
    {
        /// <summary>
        /// Created and loaded with the service; Options hands out this same object, so readers see
        /// each change at once, before any Save.
        /// </summary>
        private readonly Model.Options.Options _options = new Model.Options.Options();
        public OptionsService(IProcessEventService processEventService)
        {
            _options.Load();
            // A new installation gets its own identifier, kept from then on.
            if (string.IsNullOrEmpty(_options.UniqueIdentifier))
            {
                // The "N" format gives 32 hex digits with no hyphens.
                _options.SetUniqueIdentifier(Guid.NewGuid().ToString("N"));
            }

            // The event service is not stored; these two subscriptions are the only link to it and
            // nothing here removes them.
            processEventService.ChangeSkinSucceeded += ProcessEventServiceOnChangeSkinSucceeded;
            processEventService.ChangeSkinFailed += ProcessEventServiceOnChangeSkinFailed;
        }

        public event Action ChangeSkinSucceeded;
        public event Action<ActionError> ChangeSkinFailed;
        public event Action ChangeEnableAutoHighlightMyChunks;
        public event Action ChangeTimeAutoHideMyChunks;
        public event Action OptionsSaved;

        public IOptions Options
        {
            get { return _options; }
        }

        /// <summary>
        /// The action service is looked up here, not injected: it is built on the options.
        /// </summary>
        public void ChangeSkin(int skinId)
        {
            // Options.Skin stays as it is until the server answers; the answer arrives through the
            // two handlers subscribed in the constructor.
            UnityInjector.Kernel.Get<IProcessActionService>().ChangeSkinAction(skinId);
        }

        public void LogOut()
        {
            _options.SetNickname(string.Empty);
            // The auth id is set to -1 while the string fields become empty; UniqueIdentifier, the
            // skin and every other option are left as they are.
            _options.SetUserAuthId(-1);
            _options.SetUserAuthKey(string.Empty);
            _options.SetFacebookId(string.Empty);
            _options.SetFacebookName(string.Empty);
            _options.SetLastSessionType(SessionType.None);
            Save();
        }

        public void Save()
        {
            _options.Save();
            Raise(OptionsSaved);
        }

        public void UpdateUserInfo(pUserAccountInfo userAccountInfo)
        {
            // A missing nickname is stored as an empty string, so this never stores a null
            // nickname.
            _options.SetNickname(userAccountInfo.nickname ?? string.Empty);
            _options.SetSkin(userAccountInfo.skin);
            Save();
        }

        /// <summary>
        /// None of these one-line setters raises an event or calls Save, so a caller that needs the
        /// value kept across a restart must call Save after them.
        /// </summary>
        public void SetApplicationIsStarted(bool value) { _options.SetApplicationIsStarted(value); }
        public void SetBannerAdsCallsCount(int value) { _options.SetBannerAdsCallsCount(value); }
        public void SetChangesRollbackWarningAlwaysShow(bool value) { _options.SetChangesRollbackWarningAlwaysShow(value); }
        public void SetChatMessageColor(string value) { _options.SetChatMessageColor(value); }
        public void SetClosestAvailableChunkAlertShow(bool value) { _options.SetClosestAvailableChunkAlertShow(value); }
        public void SetCreativeSpawnZoneWarningAlwaysShow(bool value) { _options.SetCreativeSpawnZoneWarningAlwaysShow(value); }
        public void SetDeferredPurchases(Dictionary<string, string> value) { _options.SetDeferredPurchases(value); }
        public void SetFacebookId(string facebookId) { _options.SetFacebookId(facebookId); }
        public void SetFullscreenAdsCallsCount(int value) { _options.SetFullscreenAdsCallsCount(value); }
        public void SetGamesStarted(int value) { _options.SetGamesStarted(value); }
        public void SetHadEverRentedChunk(bool value) { _options.SetHadEverRentedChunk(value); }
        public void SetIOSDeferredPurchases(List<string> value) { _options.SetIOSDeferredPurchases(value); }
        public void SetIsApplicationStartedFirstTime(bool value) { _options.SetIsApplicationStartedFirstTime(value); }
        public void SetIsFlying(bool value) { _options.SetIsFlying(value); }
        public void SetIsRated(bool value) { _options.SetIsRated(value); }
        public void SetLanguage(string value) { _options.SetLanguage(value); }
        public void SetLastGameType(string gameType) { _options.SetLastGameType(gameType); }
        public void SetLastMapPosition(Vector3i position) { _options.SetLastMapPosition(position); }
        public void SetLastMapType(MapType mapType) { _options.SetLastMapType(mapType); }
        public void SetLastPosition(Vector2i position) { _options.SetLastPosition(position); }
        public void SetLastSessionType(SessionType sessionType) { _options.SetLastSessionType(sessionType); }
        public void SetLastShownTip(int value) { _options.SetLastShownTip(value); }
        public void SetNotificationIds(List<int> value) { _options.SetNotificationIds(value); }
        public void SetRateUsPeriod(int value) { _options.SetRateUsPeriod(value); }
        public void SetSpawnZoneWarningAlwaysShow(bool value) { _options.SetSpawnZoneWarningAlwaysShow(value); }
        public void SetTutorialEnabled(bool value) { _options.SetTutorialEnabled(value); }
        public void SetUserAuthId(long value) { _options.SetUserAuthId(value); }
        public void SetUserAuthKey(string value) { _options.SetUserAuthKey(value); }

        /// <summary>
        /// The radius is kept within the bounds the options allow.
        /// </summary>
        public void SetChunkletLookRadius(int value)
        {
            // Example: with bounds 2 and 8, a request of 10 becomes 8 and 0 becomes 2. Should
            // MaxChunkletRadius fall below MinChunkletRadius, the minimum wins because Math.Max
            // runs last.
            _options.SetChunkletLookRadius(Math.Max(Constants.MinChunkletRadius, Math.Min(value, _options.MaxChunkletRadius)));
        }

        public void SetEnableAutoHighlightMyChunks(bool value)
        {
            // Setting the value it already has does nothing, so ChangeEnableAutoHighlightMyChunks
            // fires only on a real change.
            if (_options.EnableAutoHighlightMyChunks == value)
            {
                return;
            }
            _options.SetEnableAutoHighlightMyChunks(value);
            Raise(ChangeEnableAutoHighlightMyChunks);
        }

        public void SetHighlightRentedChunks(int value)
        {
            if (_options.HighlightRentedChunks == value)
            {
                return;
            }
            _options.SetHighlightRentedChunks(value);
            // A change of this value is announced as ChangeTimeAutoHideMyChunks, and only when the
            // value differs from the stored one.
            Raise(ChangeTimeAutoHideMyChunks);
        }

        private void ProcessEventServiceOnChangeSkinFailed(ActionError actionError)
        {
            var handler = ChangeSkinFailed;
            if (handler != null)
            {
                handler(actionError);
            }
        }

        private void ProcessEventServiceOnChangeSkinSucceeded(int skin)
        {
            // Order matters for listeners: Save raises OptionsSaved first, then
            // ChangeSkinSucceeded fires with the new skin already in Options and in storage.
            _options.SetSkin(skin);
            Save();
            Raise(ChangeSkinSucceeded);
        }

        /// <summary>
        /// Takes the event's delegate as an argument, so the null check and the call use the same
        /// snapshot even if a handler unsubscribes meanwhile.
        /// </summary>
        private static void Raise(Action handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
