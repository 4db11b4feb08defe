/*
 * Turns each gameplay, social, session and map request into a protocol action built by the
 * injected factory, and funnels every one through a single Send gate before it reaches the network
 * service. The gate drops null actions, drops everything while the game state is still Init, and
 * otherwise compares the action's required game-state mask with the current state. A mismatch is
 * logged and raised as RequiredGameStateProblem on the main thread instead of being sent. The
 * current state is shared between Send, CheckState and SetGameState. A network service has to be
 * supplied through InitializeNetworkService before the state leaves Init, because Send then
 * dereferences it.
 */
using System;
using System.Collections.Generic;
using _ActionQueueService;
using Planet.Controller;
using Planet.Enums;
using Thread = Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Action;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject.Interface;
using Action = System.Action;

namespace Planet.Service.Network
{
    public class ProcessActionService : IProcessActionService, IReleasable
    {
        /// <summary>
        /// Builds every outgoing ProtoAction; the public methods below only pick the matching
        /// Create method and forward their arguments unchanged.
        /// </summary>
        private readonly IActionFactory _actionFactory;
        private readonly IThreadController _threadController;
        /// <summary>
        /// Not set by the constructor; stays null until InitializeNetworkService runs, and Send
        /// would throw on it if an action passed the gate first.
        /// </summary>
        private INetworkService _networkService;
        /// <summary>
        /// Guards reads and writes of _gameState in CheckState and SetGameState, and the Init
        /// re-check inside Send.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Starts at Init, so every Send is silently dropped until SetGameState moves the state
        /// elsewhere.
        /// </summary>
        private GameState _gameState = GameState.Init;

        public ProcessActionService(IActionFactory actionFactory, IThreadController threadController)
        {
            _actionFactory = actionFactory;
            _threadController = threadController;
        }

        /// <summary>
        /// Raised through the thread controller as a main-thread task, so handlers run there and
        /// not on the thread that called Send.
        /// </summary>
        public event Action RequiredGameStateProblem;

        public IList<IReleasable> Release()
        {
            return null;
        }

        /// <summary>
        /// Only path to the network for every action method here; ignoreGameState skips the mask
        /// comparison but not the null or Init checks.
        /// </summary>
        protected virtual void Send(ProtoAction protoAction, bool ignoreGameState = false)
        {
            if (protoAction == null)
                return;

            // Read without the lock, so this early drop covers the common case cheaply.
            if (_gameState == GameState.Init)
                return;

            // Sends only when every bit of the current state is also set in the required mask.
            // With a required mask of bits A|B and a current state of B, (A|B)&B equals B and the
            // action goes out. With a current state of C, the result is 0, which is not C, so the
            // action is rejected.
            if (!ignoreGameState && (protoAction.RequiredGameState & _gameState) != _gameState)
            {
                lock (_lockObject)
                {
                    // The state may have been reset to Init by another thread since the unlocked
                    // check. In that case the mismatch is dropped quietly, with no error log and
                    // no event.
                    if (_gameState == GameState.Init)
                        return;
                }
                SLogger.LogError($"ProtoAction: {protoAction} is required: {protoAction.RequiredGameState} but actually game state is: {_gameState}");
                // The rejected action is discarded, not queued, so a caller that needs it must
                // send it again later.
                OnRequiredGameStateProblem();
            }
            else
            {
                _networkService.SendAction(protoAction);
            }
        }

        private void OnRequiredGameStateProblem()
        {
            // The null check runs inside the queued task, so a handler removed before the task
            // runs is not called.
            _threadController.AddTaskToMainThread(() =>
            {
                if (RequiredGameStateProblem != null)
                    RequiredGameStateProblem();
            }, false, Thread.TaskType.Critical);
        }

        public void ChangeNicknameAction(string nickname)
        {
            Send(_actionFactory.CreateChangeNicknameAction(nickname));
        }

        public void ApplyItemToEntityAction(long entityId, Vector2i chunkPosition)
        {
            Send(_actionFactory.CreateApplyItemToEntityAction(entityId, chunkPosition));
        }

        public void CancelFriendship(long targetUserId)
        {
            Send(_actionFactory.CreateCancelFriendshipAction(targetUserId));
        }

        public void ChangeSkinAction(int skinId)
        {
            Send(_actionFactory.CreateChangeSkinAction(skinId));
        }

        public void ConsumeHandItemAction()
        {
            Send(_actionFactory.CreateConsumeHandItemAction());
        }

        public void ChangeArmorAction(int slot)
        {
            Send(_actionFactory.CreateChangeArmorAction(slot));
        }

        public void ExchangeAction(int exchangeId, int amount)
        {
            Send(_actionFactory.CreateExchangeAction(exchangeId, amount));
        }

        public void RewardedActivityAction(pPayableTaskType type)
        {
            Send(_actionFactory.CreateRewardedActivityAction(type));
        }

        public void FindFriend(string nickname)
        {
            Send(_actionFactory.CreateFindFriendAction(nickname));
        }

        public void ChatAction(string message)
        {
            Send(_actionFactory.CreateChatAction(message));
        }

        public void DisconnectAction()
        {
            Send(_actionFactory.CreateDisconnectAction());
        }

        public void FacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId)
        {
            Send(_actionFactory.CreateFacebookRegisterAction(fbId, fbName, accessToken, deviceId));
        }

        public void PurchaseAction(string receipt)
        {
            Send(_actionFactory.CreatePurchaseAction(receipt));
        }

        /// <summary>
        /// Passes true to bypass the required-state mask, so leaving the map is still sent from a
        /// state that LeaveMapAction would reject. It is still dropped while the state is Init.
        /// </summary>
        public void ForceLeaveMapAction()
        {
            Send(_actionFactory.CreateLeaveMapAction(), true);
        }

        public void FriendChat(long targetUserId, string message)
        {
            Send(_actionFactory.CreateFriendChatAction(targetUserId, message));
        }

        public void FriendshipReply(long targetUserId, bool isAccepted)
        {
            Send(_actionFactory.CreateFriendshipReplyAction(targetUserId, isAccepted));
        }

        public void FriendshipRequest(long targetUserId)
        {
            Send(_actionFactory.CreateFriendshipRequestAction(targetUserId));
        }

        public void GuestRegisterAction(string deviceUniqueIdentifier, string playerName)
        {
            Send(_actionFactory.CreateGuestRegisterAction(deviceUniqueIdentifier, playerName));
        }

        /// <summary>
        /// The defaults of 0 for weaponId and -1 for metadata are forwarded to the factory as they
        /// are.
        /// </summary>
        public void HandAction(ActionType actionType, int weaponId = 0, int metadata = -1)
        {
            Send(_actionFactory.CreateHandAction(actionType, weaponId, metadata));
        }

        /// <summary>
        /// Must run before SetGameState leaves Init; a later call replaces the service used by all
        /// following sends.
        /// </summary>
        public void InitializeNetworkService(INetworkService networkService)
        {
            _networkService = networkService;
        }

        /// <summary>
        /// The two overloads either let the server restore the last position or target a given
        /// chunk.
        /// </summary>
        public void JoinMapAction(bool restoreLastPosition)
        {
            Send(_actionFactory.CreateJoinMapAction(restoreLastPosition));
        }

        public void JoinMapAction(Vector2i chunkPos)
        {
            Send(_actionFactory.CreateJoinMapAction(chunkPos));
        }

        public void LeaveMapAction()
        {
            Send(_actionFactory.CreateLeaveMapAction());
        }

        public void LoginAction(SessionType sessionType)
        {
            Send(_actionFactory.CreateLoginAction(sessionType));
        }

        public void LogoutAction()
        {
            Send(_actionFactory.CreateLogoutAction());
        }

        public void PingAction(bool isUserActive = false)
        {
            Send(_actionFactory.CreatePingAction(isUserActive));
        }

        public void UpdateHotbarAction(IEnumerable<int> hotBar)
        {
            Send(_actionFactory.CreateUpdateHotbarAction(hotBar));
        }

        public void PlayerActivatedAction()
        {
            Send(_actionFactory.CreatePlayerActivatedAction());
        }

        public void PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool? isLanding,
            pMovementType? movementType, short bodyContactsData)
        {
            Send(_actionFactory.CreatePlayerMoveAction(chunkPos, blockPos, yaw, pitch, movedAtTime, isLanding, movementType, bodyContactsData));
        }

        public void PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData)
        {
            // Logged before Send, so this entry appears even when Send drops the action for a null
            // result or state mismatch.
            SLogger.Log(SLogger.LogComponents.Network, $"[PutBlockAction] blockPosition: {blockPosition}; chunkPosition: {chunkPositon}; blockType: {blockType}");
            Send(_actionFactory.CreatePutBlockAction(blockPosition, chunkPositon, blockType, blockData));
        }

        public void FallAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch)
        {
            Send(_actionFactory.CreateFallDownAction(fallHeight, chunkPos, blockPos, yaw, pitch));
        }

        public void PickItemAction(long id, Vector2i chunkPosition)
        {
            // Same as in PutBlockAction: the log line is written whether or not the action passes
            // the gate.
            SLogger.Log(SLogger.LogComponents.Network, $"PickUpDroppableItem - id: {id}; chunkPosition: {chunkPosition}");
            Send(_actionFactory.CreatePickItemAction(id, chunkPosition));
        }

        public void OpenEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateOpenBlockEntityAction(blockPosition, chunkPositon));
        }

        public void CloseEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateCloseBlockEntityAction(blockPosition, chunkPositon));
        }

        public void CraftItemAction(int recipeId)
        {
            Send(_actionFactory.CreateCraftItemAction(recipeId));
        }

        public void RespawnAction()
        {
            Send(_actionFactory.CreateRespawnAction());
        }

        public void HitEntityAction(long entityId, Vector2i chunkPosition)
        {
            Send(_actionFactory.CreateHitEntityAction(entityId, chunkPosition));
        }

        public void DropItemAction(int slot, int count)
        {
            Send(_actionFactory.CreateDropItemAction(slot, count));
        }


        public void ShootAction(Vector2i chunkPos, Vector3 projectilePosition, byte yaw, byte pitch, Vector3 shootVelocity)
        {
            Send(_actionFactory.CreateShootAction(chunkPos, projectilePosition, yaw, pitch, shootVelocity));
        }

        public void GetPortalStatusAction(pDirection direction)
        {
            Send(_actionFactory.CreateGetPortalStatusAction(direction));
        }

        /// <summary>
        /// The targetSlot default of -1 is forwarded to the factory unchanged.
        /// </summary>
        public void MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = -1)
        {
            Send(_actionFactory.CreateMoveInventoryItemAction(chunkPosition, blockPosition, sourceSlot, itemId, count, toPlayerInventory, targetSlot));
        }

        public void RentChunks(int days, List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateRentChunksAction(days, chunks));
        }

        public void ChangeRentedChunkTitle(Vector2i position, string title)
        {
            Send(_actionFactory.CreateChangeRentedChunkTitleAction(position, title));
        }

        public void ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition)
        {
            Send(_actionFactory.CreateApplyItemToBlockAction(chunkPosition, blockPosition));
        }

        public void SuicideAction()
        {
            Send(_actionFactory.CreateSuicideAction());
        }

        public void RestoreSessionAction(long userId, long sessionSecret)
        {
            Send(_actionFactory.CreateRestoreSessionAction(userId, sessionSecret));
        }

        public void SetupProtocolAction(int protocolVersion)
        {
            Send(_actionFactory.CreateSetupProtocolAction(protocolVersion));
        }

        public void SubscribeChunksAction(List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateSubscribeChunksAction(chunks));
        }

        /// <summary>
        /// The three TeleportAction overloads target an optional chunk, a player id, or a
        /// direction; only the first two take ignoreTimeLimit.
        /// </summary>
        public void TeleportAction(Vector2i? chunkPosition, bool? needsModifiableChunk, bool ignoreTimeLimit = false)
        {
            Send(_actionFactory.CreateTeleportAction(chunkPosition, needsModifiableChunk, ignoreTimeLimit));
        }

        public void TeleportAction(long playerId, bool ignoreTimeLimit = false)
        {
            Send(_actionFactory.CreateTeleportAction(playerId, ignoreTimeLimit));
        }

        public void TeleportAction(pDirection direction)
        {
            Send(_actionFactory.CreateTeleportAction(direction));
        }

        public void UnsubscribeChunksAction(List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateUnSubscribeChunksAction(chunks));
        }

        public void UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateUseBlockAction(blockPosition, chunkPositon));
        }

        public void CleanupRentedChunksAction(List<Vector2i> chunkPositions)
        {
            // Unlike its neighbours, the factory method here has no Create prefix.
            Send(_actionFactory.CleanupRentedChunksAction(chunkPositions));
        }

        /// <summary>
        /// True only when every bit of gameState is set in the current state. With a current state
        /// of A|B, CheckState(A) is true and CheckState(A|C) is false. Asking for a value with no
        /// bits set always returns true.
        /// </summary>
        public bool CheckState(GameState gameState)
        {
            lock (_lockObject)
            {
                return (_gameState & gameState) == gameState;
            }
        }

        public void SetGameState(GameState gameState)
        {
            lock (_lockObject)
            {
                // Setting the same value again returns early, so repeated calls write no report
                // entry.
                if (_gameState == gameState)
                    return;

                _gameState = gameState;
                // The stack trace records which caller changed the state, for the report log.
                var stackTrace = new System.Diagnostics.StackTrace().ToString();
                // Mathf.Min keeps Substring in range when the trace is shorter than 300
                // characters. Only the first 300 characters are kept, to bound the size of the log
                // entry.
                SLogger.LogToReport(SLogger.LogComponents.Messages, $"Set game state: {gameState};\n {stackTrace.Substring(0, Mathf.Min(300, stackTrace.Length))}");
            }
        }
    }
}
