/*
 * Answers a friendship request from the target user, accepting or declining it. The constructor
 * stores the id and the flag on the shared Msg, ProtoMessage returns them under
 * FRIENDSHIP_REPLY_ACTION, and logging is switched on.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action.Friendship {
	public class FriendshipReplyAction : ProtoAction {
		public FriendshipReplyAction(long targetUserId, bool isAccepted) {
			pFriendshipReplyAction appAction = new pFriendshipReplyAction() {
				target_user_id = targetUserId,
				is_accepted = isAccepted
			};
			Msg.friendship_reply_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.FRIENDSHIP_REPLY_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.friendship_reply_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}

		/// <summary>
		/// Logging is enabled, as for the request and cancel actions.
		/// </summary>
		public override bool Logging {
			get {
				return true;
			}
		}
	}
}
