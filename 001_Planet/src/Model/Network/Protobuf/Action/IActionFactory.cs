/*
 * Declares the builder for outgoing protocol actions: each method packs its arguments into a
 * ProtoAction, or into a friendship or user-search action type. Positions are passed as a chunk
 * coordinate (Vector2i) plus a position inside that chunk. That inner position is integer block
 * coordinates (Vector3i) for block work and a float Vector3 for movement, falls and projectiles.
 * Yaw and pitch are single bytes, so callers must reduce angles to the 0 to 255 range before
 * calling.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Action.Friendship;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    public interface IActionFactory
    {
        /// <summary>
        /// This is the only member without the Create prefix. Like the subscribe and rent members,
        /// it takes a list of chunk positions.
        /// </summary>
        ProtoAction CleanupRentedChunksAction(List<Vector2i> chunkPositions);
        /// <summary>
        /// Takes the chunk position first and the block position second. The block-entity,
        /// put-block and use-block members take them in the opposite order, so check the order when
        /// passing arguments.
        /// </summary>
        ProtoAction CreateApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition);
        ProtoAction CreateApplyItemToEntityAction(long entityId, Vector2i chunkPosition);
        CancelFriendshipAction CreateCancelFriendshipAction(long targetUserId);
        ProtoAction CreateChangeArmorAction(int slot);
        ProtoAction CreateChangeNicknameAction(string name);
        ProtoAction CreateChangeRentedChunkTitleAction(Vector2i position, string title);
        ProtoAction CreateChangeSkinAction(int skinId);
        ProtoAction CreateChatAction(string message);
        ProtoAction CreateCloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon);
        ProtoAction CreateConsumeHandItemAction();
        ProtoAction CreateCraftItemAction(int recipeId);
        ProtoAction CreateDisconnectAction();
        ProtoAction CreateDropItemAction(int slot, int count);
        ProtoAction CreateExchangeAction(int exchangeId, int amount);
        ProtoAction CreateFacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId);
        /// <summary>
        /// The fall height is passed as a float next to the same position and orientation arguments
        /// that the move action uses.
        /// </summary>
        ProtoAction CreateFallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch);
        FriendChatAction CreateFriendChatAction(long targetUserId, string message);
        FriendshipReplyAction CreateFriendshipReplyAction(long targetUserId, bool isAccepted);
        FriendshipRequestAction CreateFriendshipRequestAction(long targetUserId);
        ProtoAction CreateGetPortalStatusAction(protocol.pDirection direction);
        ProtoAction CreateGuestRegisterAction(string deviceId, string name);
        /// <summary>
        /// Leaving metadata out sends -1.
        /// </summary>
        ProtoAction CreateHandAction(ActionType actionType, int weaponId, int metadata = -1);
        ProtoAction CreateHitEntityAction(long entityId, Vector2i chunkPosition);
        /// <summary>
        /// Two overloads: one takes only a flag, the other names an explicit chunk to join.
        /// </summary>
        ProtoAction CreateJoinMapAction(bool restoreLastPosition);
        ProtoAction CreateJoinMapAction(Vector2i chunkPos);
        ProtoAction CreateLeaveMapAction();
        ProtoAction CreateLoginAction(SessionType sessionType);
        ProtoAction CreateLogoutAction();
        /// <summary>
        /// sourceSlot, itemId and count describe what is moved between the block entity and the
        /// player side, chosen by toPlayerInventory. targetSlot is 0 when omitted.
        /// </summary>
        ProtoAction CreateMoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId,
            int count, bool toPlayerInventory, int targetSlot = 0);
        ProtoAction CreateOpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon);
        ProtoAction CreatePickItemAction(long entityId, Vector2i chunkPositon);
        ProtoAction CreatePingAction(bool isUserActive = false);
        ProtoAction CreatePlayerActivatedAction();
        /// <summary>
        /// isLanding and movementType are nullable, so a move can be built without them.
        /// movedAtTime is a long, and bodyContactsData is carried as a short.
        /// </summary>
        ProtoAction CreatePlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool? isLanding, protocol.pMovementType? movementType, short bodyContactsData);
        ProtoAction CreatePurchaseAction(string receipt);
        ProtoAction CreatePutBlockAction(Vector3i blockPosition, 
            Vector2i chunkPositon, byte blockType, byte blockData);
        ProtoAction CreateRentChunksAction(int days, List<Vector2i> chunks);
        ProtoAction CreateRespawnAction();
        ProtoAction CreateRestoreSessionAction(long userId, long sessionSecret);
        ProtoAction CreateRewardedActivityAction(protocol.pPayableTaskType type);
        FindUserAction CreateFindFriendAction(string nickname);
        /// <summary>
        /// With no argument, the protocol version sent is 1.
        /// </summary>
        ProtoAction CreateSetupProtocolAction(int protocolVersion = 1);
        ProtoAction CreateShootAction(Vector2i chunkPos, Vector3 projectilePosition, byte yaw, byte pitch, Vector3 shootVelocity);
        ProtoAction CreateSubscribeChunksAction(List<Vector2i> chunks);
        ProtoAction CreateSuicideAction();
        /// <summary>
        /// Three teleport overloads: by player id, by an optional chunk with an optional
        /// writable-chunk flag, or by a protocol direction. Only the first two take
        /// ignoreTimeLimit, which defaults to false.
        /// </summary>
        ProtoAction CreateTeleportAction(long playerId, bool ignoreTimeLimit = false);
        ProtoAction CreateTeleportAction(Vector2i? chunkPositon,  bool? needsWritableChunk, bool ignoreTimeLimit = false);
        ProtoAction CreateTeleportAction(protocol.pDirection direction);
        ProtoAction CreateUnSubscribeChunksAction(List<Vector2i> chunkPositions);
        /// <summary>
        /// Accepts any sequence of ints for the hotbar, so a list, an array or a LINQ query can be
        /// passed directly.
        /// </summary>
        ProtoAction CreateUpdateHotbarAction(IEnumerable<int> hotBar);
        ProtoAction CreateUseBlockAction(Vector3i blockPosition, 
            Vector2i chunkPositon);
    }
}
