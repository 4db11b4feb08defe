/*
 * Sends a chat message to one friend, given by user id. The constructor stores both values on the
 * shared Msg, and ProtoMessage returns them under FRIEND_CHAT_ACTION.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action.Friendship {
	public class FriendChatAction : ProtoAction {

		/// <summary>
		/// The message is stored exactly as given; this path has no blank-message check.
		/// </summary>
		public FriendChatAction(long targetUserId, string message) {
			pFriendChatAction appAction = new pFriendChatAction() {
				target_user_id = targetUserId,
				message = message
			};
			Msg.friend_chat_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.FRIEND_CHAT_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.friend_chat_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}
	}
}
