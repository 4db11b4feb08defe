/*
 * Builds each outgoing network action the client sends, one factory method per action kind, each
 * returning a new ProtoAction subclass whose constructor has already written its payload into the
 * shared protobuf message. Most methods only forward their arguments to a constructor. The few
 * with logic read the injected IOptions (login credentials, last game type), the runtime platform
 * and the store flag to pick which action to build, or to reject input. Nothing here sends or
 * caches anything: each call yields a fresh object, except CreateChatAction, which can return
 * null.
 */
using Planet.Enums;
using Planet.Model.Network.Protobuf.Action.Friendship;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Model.Network.Protobuf.Action {
	/// <summary>
	/// The only state is the injected options object; it is read at call time, so changes made to
	/// it after construction affect later actions.
	/// </summary>
	class ActionFactory : IActionFactory {
		private readonly IOptions _options;

		/// <summary>
		/// Only CreateLoginAction and CreateHandAction dereference the options, so a null here
		/// fails only when one of those two is called.
		/// </summary>
		public ActionFactory(IOptions options) {
			_options = options;
		}

		public FriendChatAction CreateFriendChatAction(long targetUserId, string message) {
			return new FriendChatAction(targetUserId, message);
		}

		public FriendshipReplyAction CreateFriendshipReplyAction(long targetUserId, bool isAccepted) {
			return new FriendshipReplyAction(targetUserId, isAccepted);
		}

		public FriendshipRequestAction CreateFriendshipRequestAction(long targetUserId) {
			return new FriendshipRequestAction(targetUserId);
		}
		
		public FindUserAction CreateFindFriendAction(string nickname) {
			return new FindUserAction(nickname);
		}
		
		/// <summary>
		/// protocolVersion defaults to 1 when the caller omits it.
		/// </summary>
		public ProtoAction CreateSetupProtocolAction(int protocolVersion = 1) {
			return new SetupProtocolAction(protocolVersion);
		}

		/// <summary>
		/// Picks credentials by session type. Guest login sends auth id, auth key and device
		/// identifier; Facebook login uses the four-argument LoginAction overload, with the
		/// Facebook id second and the auth key last.
		/// </summary>
		public ProtoAction CreateLoginAction(SessionType sessionType) {
			switch (sessionType) {
				case SessionType.Guest: {
					return new LoginAction(_options.UserAuthId, _options.UserAuthKey, _options.UniqueIdentifier);
				}
				case SessionType.Facebook: {
					// Logs the auth id and Facebook id under the Network component before the
					// action is built.
					SLogger.Log(SLogger.LogComponents.Network, $"Login action UserAuthId: {_options.UserAuthId} FacebookId: {_options.FacebookId}");
					return new LoginAction(_options.UserAuthId, _options.FacebookId, _options.UniqueIdentifier, _options.UserAuthKey);
				}
				// Any other value, including SessionType.None, throws, so a session type must be
				// set before logging in.
				default: {
					throw new System.Exception("Can`t login if session type is None");
				}
			}
		}

		public ProtoAction CreateLogoutAction() {
			return new LogoutAction();
		}

		public ProtoAction CreatePingAction(bool isUserActive = false) {
			return new PingAction(isUserActive);
		}

		public ProtoAction CreateUpdateHotbarAction(IEnumerable<int> hotBar) {
			return new UpdateHotbarAction(hotBar);
		}

		/// <summary>
		/// Unlike its siblings this method has no Create prefix. It forwards the list to the action
		/// constructor, which copies each position into a new protobuf chunk position.
		/// </summary>
		public ProtoAction CleanupRentedChunksAction(List<Vector2i> chunkPositions) {
			return new CleanupRentedChunksAction(chunkPositions);
		}

		/// <summary>
		/// Returns null instead of an action when the message is null, empty or only whitespace;
		/// for example "   " trims to empty and yields null, so callers must check the result
		/// before sending. Non-blank messages are passed on untrimmed.
		/// </summary>
		public ProtoAction CreateChatAction(string message) {
			if(message == null || message.Trim() == string.Empty) {
				return null;
			}
			return new ProtoChatAction(message);
		}

		public ProtoAction CreateApplyItemToEntityAction(long entityId, Vector2i chunkPosition) {
			return new ApplyItemToEntityAction(entityId, chunkPosition);
		}

		public CancelFriendshipAction CreateCancelFriendshipAction(long targetUserId) {
			return new CancelFriendshipAction(targetUserId);
		}

		public ProtoAction CreateConsumeHandItemAction() {
			return new ConsumeHandItemAction();
		}

		public ProtoAction CreateChangeNicknameAction(string name) {
			return new ChangeNicknameAction(name);
		}

		public ProtoAction CreateChangeSkinAction(int skinId) {
			return new ChangeSkinAction(skinId);
		}

		public ProtoAction CreateExchangeAction(int exchangeId, int amount) {
			return new ExchangeAction(exchangeId, amount);
		}

		public ProtoAction CreateRewardedActivityAction(pPayableTaskType type) {
			return new RewardTaskAction(type);
		}

		/// <summary>
		/// When the last game type is "survival" and metadata is anything other than the -1
		/// default, this logs an InvalidOperationException and sends a problem report. It still
		/// builds and returns the action with that metadata.
		/// </summary>
		public ProtoAction CreateHandAction(ActionType actionType, int weaponId, int metadata = -1) {
			if (_options.LastGameType == "survival" && metadata != -1) {
				SLogger.LogException(new InvalidOperationException("Metadata isn't -1 in survival hand action!!!"));
				ProblemReportSender.SendReportAProblem("Metadata isn't -1 in survival hand action!!!");
			}
			return new HandAction(actionType, weaponId, metadata);
		}

		public ProtoAction CreateJoinMapAction(bool restoreLastPosition) {
			return new JoinMapAction(restoreLastPosition);
		}

		public ProtoAction CreateJoinMapAction(Vector2i chunkPos) {
			return new JoinMapAction(chunkPos);
		}

		public ProtoAction CreateLeaveMapAction() {
			return new LeaveMapAction();
		}

		/// <summary>
		/// bodyContactsData is a 16-bit value; isLanding and movementType are nullable and are
		/// passed through unchanged.
		/// </summary>
		public ProtoAction CreatePlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, 
				long movedAtTime, bool? isLanding, pMovementType? movementType, Int16 bodyContactsData) {
			return new PlayerMoveAction(chunkPos, blockPos, yaw, pitch, movedAtTime, isLanding, movementType, bodyContactsData);
		}

		public ProtoAction CreatePutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData) {
			return new PutBlockAction(blockPosition, chunkPositon, blockType, blockData);
		}

		public ProtoAction CreateGuestRegisterAction(string deviceId, string name) {
			return new RegisterAction(deviceId, name);
		}

		public ProtoAction CreateFacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId) {
			return new RegisterAction(fbId, fbName, accessToken, deviceId);
		}

		public ProtoAction CreateRestoreSessionAction(long userId, long sessionSecret) {
			return new RestoreSessionAction(userId, sessionSecret);
		}

		public ProtoAction CreateSubscribeChunksAction(List<Vector2i> chunks) {
			return new SubscribeChunksAction(chunks);
		}

		/// <summary>
		/// Three overloads target a chunk position, a player id or a direction. The first two take
		/// an optional ignoreTimeLimit flag that defaults to false.
		/// </summary>
		public ProtoAction CreateTeleportAction(Vector2i? chunkPositon, bool? needsWritableChunk, bool ignoreTimeLimit = false) {
			return new TeleportAction(chunkPositon, needsWritableChunk, ignoreTimeLimit);
		}

		public ProtoAction CreateTeleportAction(long playerId, bool ignoreTimeLimit = false) {
			return new TeleportAction(playerId, ignoreTimeLimit);
		}

		public ProtoAction CreateTeleportAction(pDirection direction) {
			return new TeleportAction(direction);
		}

		public ProtoAction CreateUnSubscribeChunksAction(List<Vector2i> chunkPositions) {
			return new UnSubscribeChunksAction(chunkPositions);
		}

		public ProtoAction CreateUseBlockAction(Vector3i blockPosition, Vector2i chunkPositon) {
			return new UseBlockAction(blockPosition, chunkPositon);
		}

		public ProtoAction CreateDisconnectAction() {
			return new DisconnectAction();
		}

		/// <summary>
		/// Chooses the store-specific purchase action from the runtime platform, so the same
		/// receipt string is wrapped in a different message type on each store.
		/// </summary>
		public ProtoAction CreatePurchaseAction(string receipt) {
			switch (UnityEngine.Application.platform) {
				// Android and both desktop editors go to Google Play when DeviceInfo.IsGooglePlay
				// is true and to Amazon otherwise, so inside the editor the store flag alone
				// decides.
				case RuntimePlatform.Android:
				case RuntimePlatform.OSXEditor:
				case RuntimePlatform.WindowsEditor: {
					if (DeviceInfo.IsGooglePlay) {
						return new GooglePlayPurchaseAction(receipt);
					}
					return new AmazonPurchaseAction(receipt);
				}
				// iPhone and macOS player builds send the receipt as an App Store purchase.
				case RuntimePlatform.IPhonePlayer:
				case RuntimePlatform.OSXPlayer: {
					return new AppStorePurchaseAction(receipt);
				}
				// Every other platform, such as a Windows standalone player, throws
				// ArgumentOutOfRangeException, so a purchase there fails when the action is
				// created.
				default: {
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public ProtoAction CreateOpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon) {
			return new OpenBlockEntityAction(blockPosition, chunkPositon);
		}

		public ProtoAction CreateCloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon) {
			return new CloseBlockEntityAction(blockPosition, chunkPositon);
		}

		public ProtoAction CreateChangeArmorAction(int slot) {
			return new ChangeArmorAction(slot);
		}

		public ProtoAction CreatePickItemAction(long entityId, Vector2i chunkPositon) {
			return new PickItemAction(entityId, chunkPositon);
		}

		public ProtoAction CreateDropItemAction(int slot, int count) {
			return new DropItemAction(slot, count);
		}

		public ProtoAction CreateShootAction(Vector2i chunkPos, Vector3 projectilePosition, byte yaw, byte pitch, Vector3 shootVelocity) {
			return new ShootAction(chunkPos, projectilePosition, yaw, pitch, shootVelocity);
		}

		public ProtoAction CreateCraftItemAction(int recipeId) {
			return new CraftItemAction(recipeId);
		}

		public ProtoAction CreateHitEntityAction(long entityId, Vector2i chunkPosition) {
			return new HitEntityAction(entityId, chunkPosition);
		}

		public ProtoAction CreateRespawnAction() {
			return new RespawnAction();
		}

		public ProtoAction CreateFallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, 
				byte pitch) {
			return new FallDownAction(fallHeight, chunkPos, blockPos, yaw, pitch);
		}

		public ProtoAction CreatePlayerActivatedAction() {
			return new PlayerActivatedAction();
		}

		public ProtoAction CreateGetPortalStatusAction(pDirection direction) {
			return new GetPortalStatusAction(direction);
		}

		/// <summary>
		/// targetSlot defaults to -1 when the caller does not name a destination slot.
		/// </summary>
		public ProtoAction CreateMoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = -1) {
			return new MoveInventoryItemAction(chunkPosition, blockPosition, sourceSlot, itemId, count, toPlayerInventory, targetSlot);
		}

		public ProtoAction CreateApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition) {
			return new ApplyItemToBlockAction(chunkPosition, blockPosition);
		}

		public ProtoAction CreateSuicideAction() {
			return new SuicideAction();
		}

		public ProtoAction CreateRentChunksAction(int days, List<Vector2i> chunks) {
			// Fully qualified because this RentChunksAction lives in
			// Planet.Model.Network.protobuf.Action (lowercase protobuf), not in this factory's
			// namespace.
			return new Planet.Model.Network.protobuf.Action.RentChunksAction(days, chunks);
		}

		public ProtoAction CreateChangeRentedChunkTitleAction(Vector2i position, string title) {
			return new ChangeRentedChunkTitleAction(position, title);
		}
	}
}
