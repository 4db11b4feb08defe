// Stands in for the game's server: protocol setup, accounts, sessions, nickname, skin and store.
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using T = protocol.pMessage.Type;

namespace GameServer
{
    public partial class Session
    {
        private void SetupProtocol(pSetupProtocolAction action)
        {
            if (_protocolSet)
            {
                Send(Failure(T.SETUP_PROTOCOL_ACTION, Err.DoubleSetup));
                return;
            }
            _protocolSet = true;
            var settings = new pProtocolSettings
            {
                ping_interval_sec = 10, is_update_needed = false, max_chat_message_length = World.MaxChat,
                min_nickname_length = World.MinNickname, max_nickname_length = World.MaxNickname,
                move_actions_interval_ms = 100, entity_moves_interval_ms = 100,
                max_subscribed_chunks = World.MaxSubscribedChunks, idle_timeout_sec = 600, keep_alive_timeout_sec = 60,
                facebook_app_id = "", purchase_retry_interval = 60, chunk_height = World.ChunkHeight,
                max_chunk_rent_days = 30, isMapRentable = !_world.Survival
            };
            // Every block id (1-255) and item id (256-511) the client's sets may hold is allowed.
            settings.valid_block_types.AddRange(Enumerable.Range(1, 255));
            settings.valid_item_types.AddRange(Enumerable.Range(256, 256));
            settings.exchanges.AddRange(_world.Exchanges);
            settings.craft_recipes.AddRange(_world.Recipes);
            settings.furnace_recipes.AddRange(_world.FurnaceRecipes);
            // One coin pack for the billing stand-in to offer; its receipts are never valid here.
            settings.products.Add(new pProduct { id = 1, sku = "coins_1000", price = 0.99f, price_string = "$0.99", revenue_amount = 1000, is_visible = true });
            var spawn = new pSpawnZone
            {
                name = "Spawn",
                center = new pChunkPosition { x = World.SpawnChunk.X, z = World.SpawnChunk.Z }
            };
            spawn.language.Add(string.IsNullOrEmpty(action.language) ? "en" : action.language);
            settings.spawnZones.Add(spawn);
            Send(Frames.Event(T.SETUP_PROTOCOL_SUCCEEDED_EVENT,
                m => m.setup_protocol_succeeded_event = new pSetupProtocolSucceededEvent { protocol_settings = settings }));
        }

        private static bool ValidNickname(string nickname) =>
            nickname != null && nickname.Length >= World.MinNickname && nickname.Length <= World.MaxNickname
            && nickname.All(c => char.IsLetterOrDigit(c) || c == '_');

        private void Register(pRegisterAction action)
        {
            var guest = action.guest_register_credentials;
            var facebook = action.facebook_register_credentials;
            string deviceId = guest?.device_id ?? facebook?.device_id;
            string nickname = guest?.nickname ?? facebook?.nickname;
            if (string.IsNullOrEmpty(deviceId))
            {
                Send(Failure(T.REGISTER_ACTION, Err.InvalidDeviceId));
                return;
            }

            Account account = facebook == null ? null
                : _world.Accounts.Values.FirstOrDefault(a => a.FacebookId == facebook.facebook_id);
            if (account == null)
            {
                if (!string.IsNullOrEmpty(nickname))
                {
                    ActionError? error = !ValidNickname(nickname) ? Err.InvalidNickname
                        : _world.FindByNickname(nickname) != null ? Err.DuplicateNickname : (ActionError?)null;
                    if (error != null)
                    {
                        var failure = Failure(T.REGISTER_ACTION, error.Value);
                        if (error == Err.DuplicateNickname)
                            for (int i = 1; failure.register_failed_event.suggested_nicknames.Count < 3; i++)
                                if (_world.FindByNickname(nickname + i) == null)
                                    failure.register_failed_event.suggested_nicknames.Add(nickname + i);
                        Send(failure);
                        return;
                    }
                }
                account = new Account
                {
                    Id = _world.NewId(), DeviceId = deviceId, AuthKey = _world.NewKey(),
                    FacebookId = facebook?.facebook_id, Coins = World.StartCoins
                };
                account.Nickname = string.IsNullOrEmpty(nickname) ? "Guest" + account.Id : nickname;
                _world.GiveStarterKit(account);
                _world.Accounts[account.Id] = account;
                Log("registered " + account.Nickname + " as " + account.Id);
            }

            var succeeded = new pRegisterSucceededEvent();
            if (facebook == null)
            {
                succeeded.type = pCredentialsType.GUEST;
                succeeded.guest_login_credentials = new pGuestLoginCredentials { id = account.Id, auth_key = account.AuthKey, device_id = deviceId };
            }
            else
            {
                succeeded.type = pCredentialsType.FACEBOOK;
                succeeded.facebook_login_credentials = new pFacebookLoginCredentials
                    { id = account.Id, auth_key = account.AuthKey, device_id = deviceId, facebook_id = account.FacebookId };
            }
            Send(Frames.Event(T.REGISTER_SUCCEEDED_EVENT, m => m.register_succeeded_event = succeeded));
        }

        private void Login(pLoginAction action)
        {
            long id = action.guest_login_credentials?.id ?? action.facebook_login_credentials?.id ?? 0;
            string key = action.guest_login_credentials?.auth_key ?? action.facebook_login_credentials?.auth_key;
            if (!_world.Accounts.TryGetValue(id, out var account) || account.AuthKey != key)
            {
                Send(Failure(T.LOGIN_ACTION, Err.BadCredentials));
                return;
            }
            account.Player = null;     // a fresh login starts off the map
            TakeOver(account);
            Send(Frames.Event(T.LOGIN_SUCCEEDED_EVENT, m => m.login_succeeded_event =
                new pLoginSucceededEvent { user_account_info = _world.AccountInfo(account), session_secret = account.SessionSecret }));
            SendFriendList();
        }

        private void RestoreSession(pRestoreUserSessionAction action)
        {
            if (!_world.Accounts.TryGetValue(action.user_id, out var account) || account.SessionSecret == 0
                || account.SessionSecret != action.session_secret)
            {
                Send(Failure(T.RESTORE_USER_SESSION_ACTION, Err.BadCredentials));
                return;
            }
            TakeOver(account);
            bool onMap = account.Player != null;
            Send(Frames.Event(T.RESTORE_USER_SESSION_SUCCEEDED_EVENT, m => m.restore_user_session_succeeded_event =
                new pRestoreUserSessionSucceededEvent
                    { user_account_info = _world.AccountInfo(account), is_on_map = onMap, session_secret = account.SessionSecret }));
            SendFriendList();
            if (onMap)
            {
                var rejoined = new pMapRejoinedEvent { player_info = _world.PlayerInfo(account), tick = _world.Tick };
                rejoined.subscribed_chunks.AddRange(account.Player.Subscribed.Select(c => new pChunkPosition { x = c.X, z = c.Z }));
                Send(Frames.Event(T.MAP_REJOINED_EVENT, m => m.map_rejoined_event = rejoined));
                Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(account, true)));
                SendOtherPlayers();
            }
        }

        /// <summary>Binds the account to this connection, with a new session secret; an older connection is told it was logged out.</summary>
        private void TakeOver(Account account)
        {
            if (account.Online != null && account.Online != this)
            {
                var old = account.Online;
                old.Send(Frames.Event(T.REMOTE_LOGOUT_EVENT, m => m.remote_logout_event =
                    new pRemoteLogoutEvent { reason = pRemoteLogoutReason.LOGIN_FROM_ANOTHER_CLIENT }));
                old.Account = null;
            }
            if (Account != null && Account != account)
                Logout();
            Account = account;
            account.Online = this;
            account.SessionSecret = _world.NewSecret();
            NotifyFriendsOnline(true);
        }

        private void Logout()
        {
            if (Account == null)
            {
                Send(Failure(T.LOGOUT_ACTION, Err.NotLoggedIn));
                return;
            }
            if (Account.Player != null)
                LeaveMap();
            Account.SessionSecret = 0;
            Account.Online = null;
            NotifyFriendsOnline(false);
            Account = null;
            Send(Frames.Event(T.LOGOUT_SUCCEEDED_EVENT, m => m.logout_succeeded_event = new pLogoutSucceededEvent()));
        }

        private void ChangeNickname(pChangeNicknameAction action)
        {
            var other = _world.FindByNickname(action.nickname);
            ActionError? error = Account == null ? Err.NotLoggedIn
                : !ValidNickname(action.nickname) ? Err.InvalidNickname
                : other != null && other != Account ? Err.DuplicateNickname : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.CHANGE_NICKNAME_ACTION, error.Value));
                return;
            }
            Account.Nickname = action.nickname;
            Send(Frames.Event(T.CHANGE_NICKNAME_SUCCEEDED_EVENT, m => m.change_nickname_succeeded_event =
                new pChangeNicknameSucceededEvent { nickname = action.nickname }));
            if (Player != null)
                Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(Account, false)));
        }

        private void ChangeSkin(pChangeSkinAction action)
        {
            ActionError? error = Account == null ? Err.NotLoggedIn : action.skin < 0 ? Err.UnknownSkin : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.CHANGE_SKIN_ACTION, error.Value));
                return;
            }
            Account.Skin = action.skin;
            Send(Frames.Event(T.CHANGE_SKIN_SUCCEEDED_EVENT, m => m.change_skin_succeeded_event = new pChangeSkinSucceededEvent { skin = action.skin }));
            if (Player != null)
                Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(Account, false)));
        }

        /// <summary>Buys an exchange from the settings' list with coins; one-off goods can be bought once.</summary>
        private void Exchange(pExchangeAction action)
        {
            var exchange = _world.Exchanges.FirstOrDefault(x => x.id == action.exchange_id);
            int amount = action.amountSpecified && action.amount > 0 ? action.amount : 1;
            bool quantitative = exchange != null && exchange.type == (ExchangeType)4;
            ActionError? error = Account == null ? Err.NotLoggedIn
                : exchange == null ? Err.InvalidRequest
                : !quantitative && Account.Exchanged.ContainsKey(exchange.id) ? Err.Duplicate
                : Account.Coins < exchange.price * amount ? Err.InsufficientFunds : (ActionError?)null;
            if (error != null)
            {
                var failure = Failure(T.EXCHANGE_ACTION, error.Value);
                failure.exchange_failed_event.exchange_id = action.exchange_id;
                Send(failure);
                return;
            }
            Account.Coins -= exchange.price * amount;
            Account.Exchanged[exchange.id] = Account.Exchanged.TryGetValue(exchange.id, out int count) ? count + amount : amount;
            // A pack whose skins are all bought counts as bought, as the client reckons it at its start.
            var pack = _world.Exchanges.FirstOrDefault(x => x.id == exchange.parent_id && x.type == (ExchangeType)2);
            if (pack != null && _world.Exchanges.Where(x => x.parent_id == pack.id).All(x => Account.Exchanged.ContainsKey(x.id)))
                Account.Exchanged[pack.id] = 1;
            if (quantitative && _world.Survival && Account.Inventory != null)
                AddToInventory(exchange.inventory_item_type, amount);
            Send(Frames.Event(T.EXCHANGE_SUCCEEDED_EVENT, m => m.exchange_succeeded_event = new pExchangeSucceededEvent { exchange_id = exchange.id }));
            SendAccountUpdated();
        }

        /// <summary>Pays a listed task's coins once per account; a task done before, or not listed, fails.</summary>
        private void RewardTask(pRewardTaskAction action)
        {
            var task = _world.Tasks.FirstOrDefault(t => action != null && t.type == action.task_type);
            ActionError? error = Account == null ? Err.NotLoggedIn
                : task == null ? Err.InvalidRequest
                : Account.RewardedTasks.Contains(task.type) ? Err.DuplicateTask : (ActionError?)null;
            if (error != null)
            {
                Send(Failure(T.REWARD_TASK_ACTION, error.Value));
                return;
            }
            Account.RewardedTasks.Add(task.type);
            Account.Coins += task.reward_coins;
            Send(Frames.Event(T.REWARD_TASK_SUCCEEDED_EVENT, m => m.reward_task_succeeded_event = new pRewardTaskSucceededEvent { reward_coins = task.reward_coins }));
            SendAccountUpdated();
        }

        /// <summary>Billing is unpaid here, so no store receipt is ever valid.</summary>
        private void PurchaseFailed(T action, string receipt)
        {
            var failure = Failure(action, Err.InvalidReceipt);
            failure.purchase_failed_event.receipt = receipt ?? "";
            failure.purchase_failed_event.should_retry = false;
            Send(failure);
        }

        private void SendAccountUpdated() =>
            Send(Frames.Event(T.USER_ACCOUNT_UPDATED_EVENT, m => m.user_account_updated_event =
                new pUserAccountUpdatedEvent { user_account_info = _world.AccountInfo(Account) }));
    }
}
