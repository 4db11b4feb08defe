/*
 * Turns the data of individual server messages into C# events: each public Process method receives
 * one message's data and raises the matching event with the relevant values, doing nothing when no
 * handler is attached. Success and update methods are pass-throughs, a few of them through
 * protected virtual On helpers that a subclass may override. Most failure methods first call
 * ProcessActionFailedEvent, which logs the error, raises the shared ActionFailed event and can
 * send a problem report. When it returns true, which happens only for DUPLICATE_TRANSACTION, the
 * method stops before raising its own failure event. SkipAction lists action and error pairs kept
 * out of reports, and several failure methods send their own reports afterwards. Apart from
 * subscriber delegates the class keeps no state, and NotificationMessage keeps only its latest
 * subscription.
 */
using System.Collections.Generic;
using Planet.Model.Map.Block;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Event;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using System;
using Planet.Enums;
using Planet.Model.Network.Multiplayer;

namespace Planet.Service.Network
{
    /// <summary>
    /// Inside the class a field-like event reads as its delegate, which is null while no handler is
    /// attached, so every raise below checks for null before invoking.
    /// </summary>
    public class ProcessEventService : IProcessEventService
    {
        /// <summary>
        /// Backing delegate for NotificationMessage. Because the custom add accessor replaces the
        /// delegate instead of appending to it, this field holds only the most recent subscription,
        /// or null.
        /// </summary>
        private Action<string> _notificationMessage;

        public event Action<long> PlayerDead;

        /// <summary>
        /// Raised by ProcessActionFailedEvent for every error it is given, before any specific
        /// failure event. The second argument is the incoming message's type, cast back from the
        /// int the common step receives.
        /// </summary>
        public event Action<ActionError, pMessage.Type> ActionFailed;

        public event Action<pBlockEntity> BlockEntityOpened;

        public event Action<pBlockEntity> BlockEntityUpdated;

        public event Action<pBonusGrantedEvent> BonusGrantedEvent;

        public event Action<ActionError> ChangeNicknameFailed;

        public event Action<string> ChangeNicknameSucceeded;

        public event Action<ActionError> ChangeSkinFailed;

        public event Action<int> ChangeSkinSucceeded;

        public event Action<ActionError> ChatFailedEventReceived;

        public event Action<long, string, string> ChatMessageReceived;

        public event Action<Vector2i, pChunkDataEvent> ChunkDataEvent;

        public event Action<ActionError> CleanupRentedChunksFailed;

        public event Action CleanupRentedChunksSucceeded;

        public event Action<ActionError> CraftingFailed;

        public event Action CraftingSucceeded;

        public event Action<long, ActionType, int, short> EnemyActioned;

        public event Action<EnemyInfo> EnemyJoined;

        public event Action<long, pMapPosition, bool, pMovementType> EnemyMoved;

        public event Action<long> EnemyRemoved;

        public event Action<EnemyInfo> EnemyUpdated;

        public event Action EntityClosed;

        public event Action<long, long, bool, pDamageType> EntityDamaged;

        public event Action<ActionError, int, int> ExchangeFailedEvent;

        public event Action<int> ExchangeSucceededEvent;

        public event Action<pExplosionEvent> Explosion;

        public event Action<pWeatherState> WeatherUpdated;

        /// <summary>
        /// Slot indices and item stacks arrive as two separate lists and are passed on exactly as
        /// received. The bool comes from ProcessInventoryUpdatedEvent, where it defaults to false.
        /// </summary>
        public event Action<List<int>, List<pItemStack>, bool> InventoryUpdated;

        public event Action<long, long> ItemPickedUp;

        public event Action<ActionError, long> ItemPickUpFailed;

        public event Action<ActionError> JoinMapFailed;

        public event Action<pPlayerInfo, long> JoinMapSucceeded;

        public event Action<ActionError> LeaveMapFailed;

        public event Action<ActionError, long> LoginFailed;

        public event Action<pUserAccountInfo, long> LoginSucceeded;

        public event Action LogoutSucceeded;

        public event Action<pMapEntityUpdatedEvent> MapEntityUpdated;

        public event Action<long> MapEntityRemoved;

        public event Action MapLeft;

        public event Action<pPlayerInfo, List<pChunkPosition>, long> MapRejoined;

        public event Action<BlockInfo, long> ModifiedBlock;

        public event Action<ActionError> MoveInventoryItemFailed;

        /// <summary>
        /// Unlike every other event here, this one has explicit accessors, so subscribers share a
        /// single slot instead of a multicast list.
        /// </summary>
        public event Action<string> NotificationMessage
        {
            add
            {
                // Clearing first drops every earlier handler. Example: if A subscribes and then B
                // subscribes, only B is invoked by ProcessNotificationMessageEvent, and A's later
                // removal changes nothing.
                _notificationMessage = null;

                _notificationMessage += value;
            }
            remove
            {
                // Subtracting a handler that is not the current one leaves the delegate unchanged,
                // as delegate removal does for a handler it does not contain.
                _notificationMessage -= value;
            }
        }

        public event Action<ActionError> OpenBlockEntityFailed;

        public event Action PingReceived;

        public event Action<pMapPosition> PlayerMoveFailedReceived;

        public event Action<bool> PortalStatusEvent;

        public event Action<pMapPosition> PositionChangedEventReceived;

        public event Action<List<pProduct>> ProductsUpdated;

        public event Action<ActionError, string, bool> PurchaseFailed;

        public event Action<string, List<int>> PurchaseSucceeded;

        public event Action<ActionError> PutBlockFailedEvent;

        public event Action<ActionError, List<string>> RegisterFailed;

        public event Action<pFacebookLoginCredentials, pGuestLoginCredentials> RegisterSucceeded;

        public event Action<pRemoteLogoutReason> RemoteLogout;

        public event Action<ActionError> RentChunksFailed;

        public event Action RentChunksSucceeded;

        public event Action<ActionError> RestoreSessionFailed;

        public event Action<pUserAccountInfo, bool, long> RestoreSessionSucceeded;

        public event Action<long> RewardActivitySucceeded;

        public event Action<ActionError> SetChunkTitleFailed;

        public event Action SetChunkTitleSucceeded;

        public event Action<ActionError, string> SetupProtocolFailed;

        public event Action<pProtocolSettings> SetupProtocolSucceeded;

        public event Action<ActionError, List<pChunkPosition>> SubscribeChunksFailed;

        public event Action<ActionError> TeleportFailed;

        public event Action<pMapPosition> TeleportSucceeded;

        public event Action<pPlayerInfo> UpdatePlayerInfo;

        public event Action<long> UpdateTickEventReceived;

        public event Action<ActionError> UseBlockFailed;

        public event Action<pUserAccountInfo> UserAccountUpdated;

        public event Action<string, string> NicknameCorrected;

        public event Action<pUserInfo> FriendshipRequest;

        public event Action<pUserInfo, bool> FriendshipReply;

        public event Action<pUserInfo, bool> FriendUpdated;

        public event Action<pUserInfo> FriendshipCancelled;

        public event Action<long, string> FriendChat;

        public event Action<List<pUserInfo>, List<pUserInfo>> FriendList;

        public event Action<List<pUserInfo>> FindUserSucceeded;
        
        /// <summary>
        /// Each friend-related Process method only forwards to a private On helper that takes a
        /// local copy of the event and raises it. These methods have no filtering and no failure
        /// path.
        /// </summary>
        public void ProcessFriendshipRequestEvent(pUserInfo source)
        {
            OnFriendshipRequest(source);
        }

        public void ProcessFriendshipReplyEvent(pUserInfo source, bool isAccepted)
        {
            OnFriendshipReply(source, isAccepted);
        }

        public void ProcessFriendUpdatedEvent(pUserInfo source, bool isOnline)
        {
            OnFriendUpdated(source, isOnline);
        }

        public void ProcessFriendshipCancelledEvent(pUserInfo source)
        {
            OnFriendshipCancelled(source);
        }

        public void ProcessFriendChatEvent(long sourceUserId, string message)
        {
            OnFriendChat(sourceUserId, message);
        }

        /// <summary>
        /// Approved and pending users arrive as two lists and reach FriendList in that order.
        /// </summary>
        public void ProcessFriendListEvent(List<pUserInfo> approved, List<pUserInfo> pending)
        {
            OnFriendList(approved, pending);
        }
        
        public void ProcessFindUserSucceededEvent(List<pUserInfo> result)
        {
            OnFindUserSucceeded(result);
        }

        /// <summary>
        /// Shared first step for every failed-action event: log the failure, raise ActionFailed
        /// with the error and the message type, and maybe send a problem report. The return value
        /// tells the caller whether to stop. True means the error is one of two session-level
        /// errors that the specific failure event must not see.
        /// </summary>
        public bool ProcessActionFailedEvent(int actionType, ActionError error, bool sendProblemReport = false)
        {
            // The int is cast back to pMessage.Type only for display, so the log shows the enum
            // member name, or the plain number when the value has no named member.
            SLogger.LogError($"ActionFailedEvent: [error: {error}, actionType: {(pMessage.Type) actionType}]");

            // Handlers of ActionFailed run before the specific failure event, and also for the
            // error that ends processing early.
            if (ActionFailed != null)
            {
                // This raise happens before the DUPLICATE_TRANSACTION check, which makes
                // ActionFailed the only event a subscriber receives for a duplicate transaction.
                ActionFailed(error, (pMessage.Type) actionType);
            }

            // With sendProblemReport false this block does nothing and SkipAction is not
            // evaluated, because && short-circuits. With true, the seven pairs listed in
            // SkipAction are the only ones that get no report here.
            if (sendProblemReport
                && !SkipAction(actionType, error))
            {
                ProblemReportSender.SendReportAProblem($"{(pMessage.Type) actionType}: [error: {error}]");
            }

            // DUPLICATE_TRANSACTION always produces exactly one report per call. It is sent here
            // when the caller did not request one. When the caller did request one, it was sent
            // above, unless SkipAction filtered it.
            if (error == ActionError.DUPLICATE_TRANSACTION)
            {
                // SkipAction returns true only for its listed pairs, and none of them uses
                // DUPLICATE_TRANSACTION. A requested report has therefore already been sent above,
                // and this check keeps a second copy from being sent.
                if (!sendProblemReport)
                {
                    ProblemReportSender.SendReportAProblem($"{(pMessage.Type)actionType}: [error: {error}]");
                }
                
                // True makes the per-event handlers return before raising their own failure event.
                // For this error, subscribers see only ActionFailed.
                return true;
            }

            // False is returned for every other error, including BAD_CREDENTIALS and the errors in
            // SkipAction, so the caller goes on to raise its own event. Example: TOO_MANY_REQUESTS
            // is logged, raises ActionFailed, sends no report and returns false.
            return false;
        }

        /// <summary>
        /// Standard failure handler shape: a true result from the common step ends the call, so
        /// with DUPLICATE_TRANSACTION the RentChunksFailed event is never raised. For any other
        /// error, ActionFailed and then RentChunksFailed fire, in that order, with the same error
        /// code.
        /// </summary>
        public void ProcessRentChunksFailedEvent(RentChunksFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.rent_chunks_failed_event.error_code))
            {
                return;
            }

            if (RentChunksFailed != null)
            {
                RentChunksFailed(protoEvent.Message.rent_chunks_failed_event.error_code);
            }
        }

        /// <summary>
        /// Success carries no data. Subscribers learn only that the rent request completed.
        /// </summary>
        public void ProcessRentChunksSucceededEvent()
        {
            if (RentChunksSucceeded != null)
            {
                RentChunksSucceeded();
            }
        }

        /// <summary>
        /// Same shape as the rent failure handler. Only the error code from
        /// set_chunk_title_failed_event reaches SetChunkTitleFailed.
        /// </summary>
        public void ProcessSetChunkTitleFailedEvent(SetChunkTitleFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.set_chunk_title_failed_event.error_code))
            {
                return;
            }

            if (SetChunkTitleFailed != null)
            {
                SetChunkTitleFailed(protoEvent.Message.set_chunk_title_failed_event.error_code);
            }
        }

        public void ProcessSetChunkTitleSucceededEvent()
        {
            if (SetChunkTitleSucceeded != null)
            {
                SetChunkTitleSucceeded();
            }
        }

        /// <summary>
        /// The block entity object is passed through as received. Opening and later updates arrive
        /// on separate events, BlockEntityOpened and BlockEntityUpdated.
        /// </summary>
        public void ProcessBlockEntityOpenedEvent(pBlockEntity blockEntity)
        {
            if (BlockEntityOpened != null)
            {
                BlockEntityOpened(blockEntity);
            }
        }

        public void ProcessBlockEntityUpdatedEvent(pBlockEntity blockEntity)
        {
            if (BlockEntityUpdated != null)
            {
                BlockEntityUpdated(blockEntity);
            }
        }

        /// <summary>
        /// The whole bonus event object is forwarded, so subscribers read its fields themselves.
        /// </summary>
        public void ProcessBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent)
        {
            if (BonusGrantedEvent != null)
            {
                BonusGrantedEvent(bonusGrantedEvent);
            }
        }

        /// <summary>
        /// The nickname failure goes through the common step like the others. Any entries
        /// SkipAction holds for the nickname action affect reports only when a report is requested
        /// there, and this call does not request one.
        /// </summary>
        public void ProcessChangeNicknameFailedEvent(ChangeNicknameFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.change_nickname_failed_event.error_code))
            {
                return;
            }

            if (ChangeNicknameFailed != null)
            {
                ChangeNicknameFailed(protoEvent.Message.change_nickname_failed_event.error_code);
            }
        }

        /// <summary>
        /// Carries the accepted nickname as the server returned it.
        /// </summary>
        public void ProcessChangeNicknameSucceededEvent(string nickName)
        {
            if (ChangeNicknameSucceeded != null)
            {
                ChangeNicknameSucceeded(nickName);
            }
        }

        /// <summary>
        /// Follows the same early-return rule as the other failure handlers: a duplicate
        /// transaction raises only ActionFailed.
        /// </summary>
        public void ProcessChangeSkinFailedEvent(ChangeSkinFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.change_skin_failed_event.error_code))
            {
                return;
            }

            if (ChangeSkinFailed != null)
            {
                ChangeSkinFailed(protoEvent.Message.change_skin_failed_event.error_code);
            }
        }

        public void ProcessChangeSkinSucceededEvent(int skin)
        {
            if (ChangeSkinSucceeded != null)
            {
                ChangeSkinSucceeded(skin);
            }
        }

        /// <summary>
        /// The chunk position arrives as a separate argument next to the raw chunk event and is
        /// forwarded alongside it.
        /// </summary>
        public void ProcessChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent protoEvent)
        {
            if (ChunkDataEvent != null)
            {
                ChunkDataEvent(chunkPosition, protoEvent);
            }
        }

        public void ProcessCraftingSucceededEvent()
        {
            if (CraftingSucceeded != null)
            {
                CraftingSucceeded();
            }
        }

        /// <summary>
        /// All four movement values are forwarded unchanged, including the flag for an instant move
        /// and the movement type.
        /// </summary>
        public void ProcessEnemyMoveEvent(long playerId, pMapPosition playerPosition, bool isInstant, pMovementType movementType)
        {
            if (EnemyMoved != null)
            {
                EnemyMoved(playerId, playerPosition, isInstant, movementType);
            }
        }

        public void ProcessEntityClosedEvent()
        {
            if (EntityClosed != null)
            {
                EntityClosed();
            }
        }

        /// <summary>
        /// Routed through the protected virtual OnExchangeSucceededEvent, so a subclass override
        /// decides whether ExchangeSucceededEvent is raised.
        /// </summary>
        public void ProcessExchangeSucceededEvent(int exchangeId)
        {
            OnExchangeSucceededEvent(exchangeId);
        }

        public void ProcessExchangeFailedEvent(ExchangeFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int)protoEvent.Message.type, protoEvent.Message.exchange_failed_event.error_code))
            {
                return;
            }

            // Three fields of the sub-message reach subscribers: the error, the id of the exchange
            // that failed and the available inventory space from the server. The call goes through
            // a virtual hook, like the success path.
            OnExchangeFailedEvent(protoEvent.Message.exchange_failed_event.error_code, protoEvent.Message.exchange_failed_event.exchange_id,
                protoEvent.Message.exchange_failed_event.available_inventory_space);
        }

        /// <summary>
        /// Unlike the other failure handlers, the result of the common step is ignored. The
        /// hand-action report below is therefore sent even for the error that already
        /// produced a report there. No specific failure event exists for hand actions.
        /// </summary>
        public void ProcessHandActionFailedEvent(HandActionFailedEvent protoEvent)
        {
            // Read once and used three times: in the common step, in the INVALID_HAND_ITEM_CHANGE
            // test and in the report text.
            var errorCode = protoEvent.Message.hand_action_failed_event.error_code;

            // The bool result is discarded, so a DUPLICATE_TRANSACTION keeps going. It gets one
            // report inside the common step and a second one at the end of this method.
            ProcessActionFailedEvent((int)protoEvent.Message.type, errorCode);
            
            // INVALID_HAND_ITEM_CHANGE is the only hand-action error that does not produce a report.
            if (errorCode == ActionError.INVALID_HAND_ITEM_CHANGE)
            {
                return;
            }

            // Uses the message type enum directly in the text, so the format matches the report
            // that the common step sends.
            ProblemReportSender.SendReportAProblem($"{protoEvent.Message.type}: [error: {errorCode}]");
        }

        /// <summary>
        /// The action type, weapon id and short metadata are forwarded to EnemyActioned without
        /// interpretation.
        /// </summary>
        public void ProcessHandEvent(long playerId, ActionType actionType, int weaponId, short metaData)
        {
            if (EnemyActioned != null)
            {
                EnemyActioned(playerId, actionType, weaponId, metaData);
            }
        }

        /// <summary>
        /// haveBrokenItem defaults to false, so callers that omit it report no broken item to
        /// InventoryUpdated subscribers.
        /// </summary>
        public void ProcessInventoryUpdatedEvent(List<int> slot, List<pItemStack> itemStack, bool haveBrokenItem = false)
        {
            if (InventoryUpdated != null)
            {
                InventoryUpdated(slot, itemStack, haveBrokenItem);
            }
        }

        /// <summary>
        /// Delegates to a private helper that raises RewardActivitySucceeded with the coin amount.
        /// </summary>
        public void ProcessRewardActivitySucceededEvent(long rewardCoins)
        {
            OnRewardActivitySucceeded(rewardCoins);
        }

        public void ProcessItemPickUpFailedEvent(PickItemFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.pick_item_failed_event.error_code))
            {
                return;
            }

            // Copying the event to a local means the null check and the call use the same
            // delegate, even if a handler unsubscribes in between. The other local copies below
            // serve the same purpose.
            Action<ActionError, long> itemPickUpFailed = ItemPickUpFailed;

            if (itemPickUpFailed != null)
            {
                // Subscribers receive the error together with the id of the entity that could not
                // be picked up.
                itemPickUpFailed(protoEvent.Message.pick_item_failed_event.error_code, protoEvent.Message.pick_item_failed_event.entity_id);
            }
        }

        /// <summary>
        /// Entity id comes first and player id second. Subscribers must rely on that order, because
        /// both are long.
        /// </summary>
        public void ProcessItemPickedUpEvent(long entityId, long playerId)
        {
            Action<long, long> itemPickedUp = ItemPickedUp;

            if (itemPickedUp != null)
            {
                itemPickedUp(entityId, playerId);
            }
        }

        /// <summary>
        /// For a non-duplicate error, the join-map failure raises ActionFailed first and then
        /// JoinMapFailed with the same code.
        /// </summary>
        public void ProcessJoinMapFailed(JoinMapFailed protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.join_map_failed_event.error_code))
            {
                return;
            }

            if (JoinMapFailed != null)
            {
                JoinMapFailed(protoEvent.Message.join_map_failed_event.error_code);
            }
        }

        public void ProcessJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            if (JoinMapSucceeded != null)
            {
                JoinMapSucceeded(playerInfo, tick);
            }
        }

        /// <summary>
        /// Along with the error, ban_time_left from the sub-message is passed on, so subscribers
        /// can show a remaining ban even though the common step logs only the error.
        /// </summary>
        public void ProcessLoginFailed(LoginFailed protoEvent)
        {
            if (ProcessActionFailedEvent((int)protoEvent.Message.type, protoEvent.Message.login_failed_event.error_code))
            {
                return;
            }

            if (LoginFailed != null)
            {
                LoginFailed(protoEvent.Message.login_failed_event.error_code, protoEvent.Message.login_failed_event.ban_time_left);
            }
        }

        /// <summary>
        /// Unpacks two fields of the login event, the account info and the session secret, and
        /// passes them on. The event object itself is not forwarded.
        /// </summary>
        public void ProcessLoginSucceeded(pLoginSucceededEvent protoEvent)
        {
            if (LoginSucceeded != null)
            {
                LoginSucceeded(protoEvent.user_account_info, protoEvent.session_secret);
            }
        }

        public void ProcessLogoutSucceeded()
        {
            if (LogoutSucceeded != null)
            {
                LogoutSucceeded();
            }
        }

        public void ProcessMapEntityUpdatedEvent(pMapEntityUpdatedEvent mapEntityUpdatedEvent)
        {
            Action<pMapEntityUpdatedEvent> mapEntityUpdated = MapEntityUpdated;

            if (mapEntityUpdated != null)
            {
                mapEntityUpdated(mapEntityUpdatedEvent);
            }
        }

        /// <summary>
        /// Only the entity id is forwarded. Subscribers resolve which entity it was themselves.
        /// </summary>
        public void ProcessMapEntityRemovedEvent(long id)
        {
            Action<long> mapEntityRemoved = MapEntityRemoved;

            if (mapEntityRemoved != null)
            {
                mapEntityRemoved(id);
            }
        }

        public void ProcessMapLeftEvent()
        {
            if (MapLeft != null)
            {
                MapLeft();
            }
        }

        /// <summary>
        /// Forwards the player info, the list of chunks the server reports as subscribed, and the
        /// tick, as received.
        /// </summary>
        public void ProcessMapRejoinedEvent(pPlayerInfo playerInfo, List<pChunkPosition> subscribedChunks, long tick)
        {
            if (MapRejoined != null)
            {
                MapRejoined(playerInfo, subscribedChunks, tick);
            }
        }

        public void ProcessEnemyAddedEvent(EnemyInfo enemyInfo)
        {
            if (EnemyJoined != null)
            {
                EnemyJoined(enemyInfo);
            }
        }

        public void ProcessEnemyRemovedEvent(long playerId)
        {
            if (EnemyRemoved != null)
            {
                EnemyRemoved(playerId);
            }
        }

        /// <summary>
        /// Both the old and the new nickname are forwarded, so subscribers can show what was
        /// changed.
        /// </summary>
        public void ProcessNicknameCorrectedEvent(string oldValue, string newValue)
        {
            if (NicknameCorrected != null)
            {
                NicknameCorrected(oldValue, newValue);
            }
        }

        /// <summary>
        /// Invokes only the single handler kept by the custom add accessor. Nothing happens if none
        /// was added or if it was removed.
        /// </summary>
        public void ProcessNotificationMessageEvent(string message)
        {
            if (_notificationMessage != null)
            {
                _notificationMessage(message);
            }
        }

        public void ProcessOpenBlockEntityFailedEvent(OpenBlockEntityFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.open_block_entity_failed_event.error_code))
            {
                return;
            }

            if (OpenBlockEntityFailed != null)
            {
                OpenBlockEntityFailed(protoEvent.Message.open_block_entity_failed_event.error_code);
            }
        }

        public void ProcessPingEvent()
        {
            if (PingReceived != null)
            {
                PingReceived();
            }
        }

        /// <summary>
        /// Forwards target id, attacker id, whether the damage was fatal and the damage type. Death
        /// has its own event, raised from ProcessPlayerDeadEvent.
        /// </summary>
        public void ProcessEntityDamagedEvent(long entityId, long attackerId, bool isFatal, pDamageType damageType)
        {
            if (EntityDamaged != null)
            {
                EntityDamaged(entityId, attackerId, isFatal, damageType);
            }
        }

        public void ProcessPlayerDeadEvent(long playerId)
        {
            if (PlayerDead != null)
            {
                PlayerDead(playerId);
            }
        }

        /// <summary>
        /// Only the rollback position reaches PlayerMoveFailedReceived. The error code is visible
        /// to subscribers only through ActionFailed.
        /// </summary>
        public void ProcessPlayerMoveFailedEvent(PlayerMoveFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.player_move_failed_event.error_code))
            {
                return;
            }

            if (PlayerMoveFailedReceived != null)
            {
                PlayerMoveFailedReceived(protoEvent.Message.player_move_failed_event.rollback_position);
            }
        }

        public void ProcessPortalStatusEvent(bool isAvailable)
        {
            if (PortalStatusEvent != null)
            {
                PortalStatusEvent(isAvailable);
            }
        }

        public void ProcessPositionChangedEvent(pMapPosition playerPosition)
        {
            if (PositionChangedEventReceived != null)
            {
                PositionChangedEventReceived(playerPosition);
            }
        }

        /// <summary>
        /// The language string is forwarded next to the text. No filtering or translation happens
        /// here.
        /// </summary>
        public void ProcessProtoChatEvent(long playerId, string message, string language)
        {
            if (ChatMessageReceived != null)
            {
                ChatMessageReceived(playerId, message, language);
            }
        }

        public void ProcessProtoChatFailedEvent(ProtoChatFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.chat_failed_event.error_code))
            {
                return;
            }

            if (ChatFailedEventReceived != null)
            {
                ChatFailedEventReceived(protoEvent.Message.chat_failed_event.error_code);
            }
        }

        public void ProcessPutBlockEvent(BlockInfo blockInfo, long playerId)
        {
            if (ModifiedBlock != null)
            {
                ModifiedBlock(blockInfo, playerId);
            }
        }

        /// <summary>
        /// Same early-return shape. The event is copied to a local before it is invoked.
        /// </summary>
        public void ProcessPutBlockFailedEvent(PutBlockFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.put_block_failed_event.error_code))
            {
                return;
            }

            Action<ActionError> putBlockFailed = PutBlockFailedEvent;

            if (putBlockFailed != null)
            {
                putBlockFailed(protoEvent.Message.put_block_failed_event.error_code);
            }
        }

        public void ProcessRegisterFailed(RegisterFailed protoEvent)
        {
            // Held in a local so that the error code and the suggested nicknames both come from
            // the same sub-message.
            pRegisterFailedEvent failedEvent = protoEvent.Message.register_failed_event;

            if (ProcessActionFailedEvent((int) protoEvent.Message.type, failedEvent.error_code))
            {
                return;
            }

            if (RegisterFailed != null)
            {
                RegisterFailed(failedEvent.error_code, failedEvent.suggested_nicknames);
            }
        }

        /// <summary>
        /// Either set of credentials may be null, and both are passed through, so subscribers check
        /// which one is present.
        /// </summary>
        public void ProcessRegisterSucceeded(pFacebookLoginCredentials fbLoginCredentials = null, pGuestLoginCredentials guestLoginCredentials = null)
        {
            if (RegisterSucceeded != null)
            {
                RegisterSucceeded(fbLoginCredentials, guestLoginCredentials);
            }
        }

        public void ProcessRemoteLogoutEvent(pRemoteLogoutReason reason)
        {
            if (RemoteLogout != null)
            {
                RemoteLogout(reason);
            }
        }

        /// <summary>
        /// BAD_CREDENTIALS is kept out of the common failure step entirely. It is not logged,
        /// ActionFailed is not raised and no report is sent. It goes straight to
        /// RestoreSessionFailed, which the common step would otherwise suppress.
        /// </summary>
        public void ProcessRestoreSessionFailedEvent(RestoreSessionFailedEvent protoEvent)
        {
            var errorCode = protoEvent.Message.restore_user_session_failed_event.error_code;

            // Order matters. The error check short-circuits, so ProcessActionFailedEvent runs only
            // for errors other than BAD_CREDENTIALS.
            if (errorCode != ActionError.BAD_CREDENTIALS
                && ProcessActionFailedEvent((int) protoEvent.Message.type, errorCode))
            {
                return;
            }

            // Reached for BAD_CREDENTIALS and for every error other than DUPLICATE_TRANSACTION.
            // Example: BAD_CREDENTIALS raises only RestoreSessionFailed, while TOO_MANY_REQUESTS
            // raises ActionFailed and then RestoreSessionFailed.
            if (RestoreSessionFailed != null)
            {
                RestoreSessionFailed(errorCode);
            }
        }

        public void ProcessRestoreSessionSucceededEvent(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            // The log line reads user_id before any handler runs, so a null userAccountInfo throws
            // here and no subscriber is notified.
            SLogger.Log(SLogger.LogComponents.Network, "Connection restored user_id: " + userAccountInfo.user_id);

            if (RestoreSessionSucceeded != null)
            {
                RestoreSessionSucceeded(userAccountInfo, isOnMap, sessionSecret);
            }
        }

        /// <summary>
        /// Takes the error and URL as plain arguments and skips the common failure step. The
        /// failure is not logged here, ActionFailed is not raised and no report is sent.
        /// </summary>
        public void ProcessSetupProtocolFailed(ActionError error, string marketUrl)
        {
            if (SetupProtocolFailed != null)
            {
                SetupProtocolFailed(error, marketUrl);
            }
        }

        public void ProcessSetupProtocolSucceededEvent(pProtocolSettings protocolSettings)
        {
            if (SetupProtocolSucceeded != null)
            {
                SetupProtocolSucceeded(protocolSettings);
            }
        }

        public void ProcessSubscribeChunksFailedEvent(SubscribeChunksFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.subscribe_chunks_failed_event.error_code))
            {
                return;
            }

            if (SubscribeChunksFailed != null)
            {
                // Subscribers get the error code together with the subscribed chunks list carried
                // by the failure.
                SubscribeChunksFailed(protoEvent.Message.subscribe_chunks_failed_event.error_code, protoEvent.Message.subscribe_chunks_failed_event.subscribed_chunks);
            }
            // Sent after the event for every error that reaches this point, in its own text
            // format. SkipAction is not consulted, so no subscription failure other than a
            // duplicate transaction goes unreported.
            ProblemReportSender.SendReportAProblem($"SubscribeChunksFailedEvent: {protoEvent.Message.subscribe_chunks_failed_event.error_code}");
        }

        /// <summary>
        /// Teleport failure raises TeleportFailed with the error code. A successful teleport
        /// instead delivers the new position through TeleportSucceeded.
        /// </summary>
        public void ProcessTeleportFailedEvent(TeleportFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.teleport_failed_event.error_code))
            {
                return;
            }

            if (TeleportFailed != null)
            {
                TeleportFailed(protoEvent.Message.teleport_failed_event.error_code);
            }
        }

        public void ProcessTeleportSucceededEvent(pMapPosition playerPosition)
        {
            if (TeleportSucceeded != null)
            {
                TeleportSucceeded(playerPosition);
            }
        }

        public void ProcessEnemyUpdatedEvent(EnemyInfo enemyInfo)
        {
            if (EnemyUpdated != null)
            {
                EnemyUpdated(enemyInfo);
            }
        }

        /// <summary>
        /// Same common-step rule: MoveInventoryItemFailed sees every error except
        /// DUPLICATE_TRANSACTION.
        /// </summary>
        public void ProcessMoveInventoryItemFailedEvent(MoveInventoryItemFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.move_inventory_item_failed_event.error_code))
            {
                return;
            }

            if (MoveInventoryItemFailed != null)
            {
                MoveInventoryItemFailed(protoEvent.Message.move_inventory_item_failed_event.error_code);
            }
        }

        public void ProcessUpdatePlayerInfoEvent(pPlayerInfo playerInfo)
        {
            if (UpdatePlayerInfo != null)
            {
                UpdatePlayerInfo(playerInfo);
            }
        }

        /// <summary>
        /// The tick value is forwarded as is. Join and rejoin events deliver their own tick through
        /// JoinMapSucceeded and MapRejoined.
        /// </summary>
        public void ProcessUpdateTickEvent(long tick)
        {
            if (UpdateTickEventReceived != null)
            {
                UpdateTickEventReceived(tick);
            }
        }

        public void ProcessUseBlockFailedEvent(UseBlockFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.use_block_failed_event.error_code))
            {
                return;
            }

            if (UseBlockFailed != null)
            {
                UseBlockFailed(protoEvent.Message.use_block_failed_event.error_code);
            }
        }

        public void ProcessUserAccountUpdatedEvent(pUserAccountInfo userAccountInfo)
        {
            if (UserAccountUpdated != null)
            {
                UserAccountUpdated(userAccountInfo);
            }
        }

        /// <summary>
        /// Goes through the protected virtual OnPurchaseSucceeded, so overriding it changes how
        /// PurchaseSucceeded is raised.
        /// </summary>
        public void ProcessPurchaseSucceededEvent(string receipt, List<int> productId)
        {
            OnPurchaseSucceeded(receipt, productId);
        }

        /// <summary>
        /// The sub-message is read only after the common step, so the two session-level errors
        /// never reach OnPurchaseFailed.
        /// </summary>
        public void ProcessPurchaseFailedEvent(PurchaseFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.purchase_failed_event.error_code))
            {
                return;
            }

            // The receipt and should_retry flag are passed to OnPurchaseFailed, whose base version
            // raises PurchaseFailed with them.
            pPurchaseFailedEvent purchaseFailedEvent = protoEvent.Message.purchase_failed_event;

            OnPurchaseFailed(purchaseFailedEvent.error_code, purchaseFailedEvent.receipt, purchaseFailedEvent.should_retry);
        }

        /// <summary>
        /// Has no specific failure event. After the common step, any non-duplicate error produces a
        /// report labelled with the proto event's EventType rather than the message type.
        /// </summary>
        public void ProcessUnsubscribeChunksFailedEvent(UnsubscribeChunksFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.unsubscribe_chunks_failed_event.error_code))
            {
                return;
            }
            ProblemReportSender.SendReportAProblem($"{protoEvent.EventType}: [error: {protoEvent.Message.unsubscribe_chunks_failed_event.error_code}]");
        }

        /// <summary>
        /// LEAVE_MAP_ACTION with MAP_NOT_JOINED is on the SkipAction list, but that list is not consulted
        /// here. That pair still raises LeaveMapFailed and is reported below.
        /// </summary>
        public void ProcessLeaveMapFailed(LeaveMapFailed protoEvent)
        {
            if (ProcessActionFailedEvent((int) protoEvent.Message.type, protoEvent.Message.leave_map_failed_event.error_code))
            {
                return;
            }

            // LeaveMapFailed is raised before the report is sent, so both happen for any
            // non-duplicate error.
            if (LeaveMapFailed != null)
            {
                LeaveMapFailed(protoEvent.Message.leave_map_failed_event.error_code);
            }

            ProblemReportSender.SendReportAProblem($"{protoEvent.EventType}: [error: {protoEvent.Message.leave_map_failed_event.error_code}]");
        }

        /// <summary>
        /// Crafting failures are reported directly here, filtered through SkipAction. CRAFT_ITEM_ACTION
        /// with MAP_NOT_JOINED raises CraftingFailed but sends no report.
        /// </summary>
        public void ProcessCraftingFailedEvent(CraftingFailedEvent protoEvent)
        {
            // Read once so that the common step, the SkipAction check and the report all use the
            // same code.
            var error = protoEvent.Message.crafting_failed_event.error_code;

            if (ProcessActionFailedEvent((int)protoEvent.Message.type, error))
            {
                return;
            }

            if (CraftingFailed != null)
            {
                CraftingFailed(protoEvent.Message.crafting_failed_event.error_code);
            }

            // SkipAction is keyed on the fixed CRAFT_ITEM_ACTION value, not the incoming message
            // type. Among its pairs, only CRAFT_ITEM_ACTION with MAP_NOT_JOINED can match, so
            // every other non-duplicate crafting error is reported.
            if (!SkipAction((int)pMessage.Type.CRAFT_ITEM_ACTION, error))
            {
                ProblemReportSender.SendReportAProblem($"{protoEvent.EventType}: [error: {error}]");
            }
        }

        public void ProcessCleanupRentedChunksSucceededEvent()
        {
            if (CleanupRentedChunksSucceeded != null)
            {
                CleanupRentedChunksSucceeded();
            }
        }

        /// <summary>
        /// Follows the same early-return rule. The cleanup pair in SkipAction only affects reports
        /// requested through the common step, which this call does not request.
        /// </summary>
        public void ProcessCleanupRentedChunksFailedEvent(CleanupRentedChunksFailedEvent protoEvent)
        {
            if (ProcessActionFailedEvent((int)protoEvent.Message.type, protoEvent.Message.cleanup_rented_chunks_failed_event.error_code))
            {
                return;
            }

            if (CleanupRentedChunksFailed != null)
            {
                CleanupRentedChunksFailed(protoEvent.Message.cleanup_rented_chunks_failed_event.error_code);
            }
        }

        /// <summary>
        /// The product list is forwarded as received. Subscribers replace or merge it themselves.
        /// </summary>
        public void ProcessProductsUpdatedEvent(List<pProduct> products)
        {
            if (ProductsUpdated != null)
            {
                ProductsUpdated(products);
            }
        }

        // NOTE: We don't wanna overflow log servers.
        private bool SkipAction(int actionType, ActionError error)
        {
            // NOTE: Getting nickname from notification service during the login sequence causing this error.
            if (actionType == (int)pMessage.Type.CHANGE_NICKNAME_ACTION && error == ActionError.USER_NOT_LOGGED_IN)
            {
                // Each check matches one exact action and error pair, comparing the int action
                // type with a pMessage.Type member. Callers are ProcessActionFailedEvent, only
                // when a report is requested, and ProcessCraftingFailedEvent.
                return true;
            }

            // NOTE: Login sequence is causing this error once in a while.
            if (actionType == (int)pMessage.Type.JOIN_MAP_ACTION && error == ActionError.USER_NOT_LOGGED_IN)
            {
                return true;
            }

            if (actionType == (int)pMessage.Type.LEAVE_MAP_ACTION && error == ActionError.MAP_NOT_JOINED)
            {
                // Only used when the common step is asked for a report. The leave-map handler
                // reports without checking this list.
                return true;
            }

            // NOTE: Bad code. Try not to crash when this error was returned from the server.
            if (actionType == (int)pMessage.Type.CLEANUP_RENTED_CHUNKS_ACTION && error == ActionError.MAP_NOT_JOINED)
            {
                return true;
            }

            if (actionType == (int)pMessage.Type.CRAFT_ITEM_ACTION && error == ActionError.MAP_NOT_JOINED)
            {
                // This is the pair that ProcessCraftingFailedEvent checks before sending its
                // crafting report.
                return true;
            }

            // NOTE: Crafting cleanup is causing this error once in a while. Skipping it for now.
            if (actionType == (int)pMessage.Type.RENT_CHUNKS_ACTION && error == ActionError.MAP_NOT_JOINED)
            {
                return true;
            }

            // NOTE: Getting nickname from notification service during the login sequence causing this error.
            if (actionType == (int)pMessage.Type.CHANGE_NICKNAME_ACTION && error == ActionError.TOO_MANY_REQUESTS)
            {
                // A second entry for the nickname action. The two nickname pairs differ only in
                // the error.
                return true;
            }

            // False for any pair not listed, including a listed action with a different error.
            // Example: CRAFT_ITEM_ACTION with TOO_MANY_REQUESTS returns false, so the crafting
            // report is sent.
            return false;
        }

        /// <summary>
        /// Private helper, so unlike the exchange and purchase hooks it cannot be overridden.
        /// </summary>
        private void OnRewardActivitySucceeded(long rewardCoins)
        {
            if (RewardActivitySucceeded != null)
            {
                RewardActivitySucceeded(rewardCoins);
            }
        }

        /// <summary>
        /// Overridable hook. The base version copies the event to a local before checking it, so a
        /// handler removed between the check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnExchangeSucceededEvent(int exchangeId)
        {
            Action<int> exchangeSucceeded = ExchangeSucceededEvent;

            if (exchangeSucceeded != null)
            {
                exchangeSucceeded(exchangeId);
            }
        }

        /// <summary>
        /// Argument order is error, exchange id, then available inventory space, matching the order
        /// in which ProcessExchangeFailedEvent reads them.
        /// </summary>
        protected virtual void OnExchangeFailedEvent(ActionError actionError, int exchangeId, int availableInventorySpace)
        {
            Action<ActionError, int, int> exchangeFailed = ExchangeFailedEvent;

            if (exchangeFailed != null)
            {
                exchangeFailed(actionError, exchangeId, availableInventorySpace);
            }
        }

        protected virtual void OnPurchaseSucceeded(string receipt, List<int> productId)
        {
            Action<string, List<int>> purchaseSucceeded = PurchaseSucceeded;

            if (purchaseSucceeded != null)
            {
                purchaseSucceeded(receipt, productId);
            }
        }

        /// <summary>
        /// An override that does not call the base version leaves PurchaseFailed subscribers
        /// without failure data. ActionFailed has already fired by then.
        /// </summary>
        protected virtual void OnPurchaseFailed(ActionError actionError, string receipt, bool shouldRetry)
        {
            Action<ActionError, string, bool> purchaseFailed = PurchaseFailed;

            if (purchaseFailed != null)
            {
                purchaseFailed(actionError, receipt, shouldRetry);
            }
        }

        /// <summary>
        /// The whole explosion event object is forwarded. Subscribers read position and other
        /// details from it.
        /// </summary>
        public void ProcessExplosionEvent(pExplosionEvent protoEvent)
        {
            Action<pExplosionEvent> explosion = Explosion;

            if (explosion != null)
            {
                explosion(protoEvent);
            }
        }

        /// <summary>
        /// Weather state is forwarded as received, with no comparison against any earlier state.
        /// </summary>
        public void ProcessWeatherUpdatedEvent(pWeatherState weatherState)
        {
            Action<pWeatherState> weatherUpdated = WeatherUpdated;

            if (weatherUpdated != null)
            {
                weatherUpdated(weatherState);
            }
        }

        private void OnFriendshipRequest(pUserInfo info)
        {
            Action<pUserInfo> friendshipRequest = FriendshipRequest;

            if (friendshipRequest != null)
            {
                friendshipRequest(info);
            }
        }

        private void OnFriendshipReply(pUserInfo source, bool isAccepted)
        {
            Action<pUserInfo, bool> friendshipReply = FriendshipReply;

            if (friendshipReply != null)
            {
                friendshipReply(source, isAccepted);
            }
        }

        private void OnFriendUpdated(pUserInfo source, bool isOnline)
        {
            Action<pUserInfo, bool> friendUpdated = FriendUpdated;

            if (friendUpdated != null)
            {
                friendUpdated(source, isOnline);
            }
        }

        private void OnFriendshipCancelled(pUserInfo source)
        {
            Action<pUserInfo> friendshipCancelled = FriendshipCancelled;

            if (friendshipCancelled != null)
            {
                friendshipCancelled(source);
            }
        }

        private void OnFriendChat(long sourceUserId, string message)
        {
            Action<long, string> friendChat = FriendChat;

            if (friendChat != null)
            {
                friendChat(sourceUserId, message);
            }
        }

        /// <summary>
        /// Passes the approved and pending lists through in the same order they arrived.
        /// </summary>
        private void OnFriendList(List<pUserInfo> approved, List<pUserInfo> pending)
        {
            Action<List<pUserInfo>, List<pUserInfo>> friendLsit = FriendList;

            if (friendLsit != null)
            {
                friendLsit(approved, pending);
            }
        }

        /// <summary>
        /// Receives the search result list from ProcessFindUserSucceededEvent and raises
        /// FindUserSucceeded with it unchanged.
        /// </summary>
        private void OnFindUserSucceeded(List<pUserInfo> result)
        {
            Action<List<pUserInfo>> findUser = FindUserSucceeded;
            
            if (findUser != null)
            {
                findUser(result);
            }
        }
    }
}
