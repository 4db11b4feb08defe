/*
 * Declares one method per action the client can send, from session setup (protocol version,
 * registration, login, session restore, logout) through account, chat and friend actions, map
 * joining and movement, block, item and inventory actions, to teleports and chunk rental. Each
 * method takes only the values its action carries and returns nothing, so no method tells its
 * caller whether the action went out; a refusal for game state shows only as
 * RequiredGameStateProblem.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Service.Network
{
    /// <summary>
    /// Sends the client's actions to the server. An action goes out only when the current game
    /// state is one its RequiredGameState allows; otherwise RequiredGameStateProblem is raised.
    /// </summary>
    public interface IProcessActionService : IReleasable
    {
        event Action RequiredGameStateProblem;

        /// <summary>
        /// Must be called before any action can go out.
        /// </summary>
        void InitializeNetworkService(INetworkService networkService);

        /// <summary>
        /// True only when every bit of gameState is set in the current state.
        /// </summary>
        bool CheckState(GameState gameState);

        /// <summary>
        /// Changes the current state that CheckState and every action's RequiredGameState are
        /// tested against.
        /// </summary>
        void SetGameState(GameState gameState);

        void SetupProtocolAction(int protocolVersion);

        void GuestRegisterAction(string deviceUniqueIdentifier, string playerName);

        void FacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId);

        void LoginAction(SessionType sessionType);

        void RestoreSessionAction(long userId, long sessionSecret);

        void LogoutAction();

        void DisconnectAction();

        void PingAction(bool isUserActive = false);

        void ChangeNicknameAction(string nickname);

        void ChangeSkinAction(int skinId);

        void ChangeArmorAction(int slot);

        void ExchangeAction(int exchangeId, int amount);

        void PurchaseAction(string receipt);

        void RewardedActivityAction(pPayableTaskType type);

        void ChatAction(string message);

        void FindFriend(string nickname);

        void FriendshipRequest(long targetUserId);

        void FriendshipReply(long targetUserId, bool isAccepted);

        void CancelFriendship(long targetUserId);

        void FriendChat(long targetUserId, string message);

        void JoinMapAction(bool restoreLastPosition);

        void JoinMapAction(Vector2i chunkPos);

        void LeaveMapAction();

        /// <summary>
        /// Sent whatever the current game state's bits are, though still not in Init.
        /// </summary>
        void ForceLeaveMapAction();

        void PlayerActivatedAction();

        /// <summary>
        /// Yaw and pitch travel as one byte each; isLanding and movementType are nullable so a move
        /// can leave them unset, and bodyContactsData is 0 unless the caller gives it.
        /// </summary>
        void PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool? isLanding,
            pMovementType? movementType, short bodyContactsData = 0);

        void FallAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch);

        void SubscribeChunksAction(List<Vector2i> chunks);

        void UnsubscribeChunksAction(List<Vector2i> chunks);

        /// <summary>
        /// Block actions take both the block's position and the position of the chunk it lies in.
        /// </summary>
        void PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData);

        void UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon);

        /// <summary>
        /// weaponId defaults to 0 and metadata to -1 when the caller leaves them out.
        /// </summary>
        void HandAction(ActionType actionType, int weaponId = 0, int metadata = -1);

        void UpdateHotbarAction(IEnumerable<int> hotBar);

        void ConsumeHandItemAction();

        void ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition);

        void ApplyItemToEntityAction(long entityId, Vector2i chunkPosition);

        void HitEntityAction(long entityId, Vector2i chunkPosition);

        void ShootAction(Vector2i chunkPos, Vector3 projectilePosition, byte yaw, byte pitch, Vector3 shootVelocity);

        void PickItemAction(long id, Vector2i chunkPosition);

        void DropItemAction(int slot, int count);

        void OpenEntityAction(Vector3i blockPosition, Vector2i chunkPositon);

        void CloseEntityAction(Vector3i blockPosition, Vector2i chunkPositon);

        /// <summary>
        /// targetSlot defaults to -1 when the caller gives no slot.
        /// </summary>
        void MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count,
            bool toPlayerInventory, int targetSlot = -1);

        void CraftItemAction(int recipeId);

        void RespawnAction();

        void SuicideAction();

        void GetPortalStatusAction(pDirection direction);

        /// <summary>
        /// The three TeleportAction overloads take a chunk position with a modifiable-chunk flag
        /// (both nullable), a player id, or a portal direction, the same targets ITeleportService
        /// offers; only the first two take ignoreTimeLimit.
        /// </summary>
        void TeleportAction(Vector2i? chunkPosition, bool? needsModifiableChunk, bool ignoreTimeLimit = false);

        void TeleportAction(long playerId, bool ignoreTimeLimit = false);

        void TeleportAction(pDirection direction);

        void RentChunks(int days, List<Vector2i> chunks);

        void ChangeRentedChunkTitle(Vector2i position, string title);

        /// <summary>
        /// Takes a list of chunk positions, so several rented chunks are handled in one action.
        /// </summary>
        void CleanupRentedChunksAction(List<Vector2i> chunkPositions);
    }
}
