/*
 * Ends a friendship with the target user. The constructor stores the user id on the shared Msg,
 * ProtoMessage returns it under CANCEL_FRIENDSHIP_ACTION, and logging is switched on.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action.Friendship {
	public class CancelFriendshipAction : ProtoAction {
		public CancelFriendshipAction(long targetUserId) {
			pCancelFriendshipAction appAction = new pCancelFriendshipAction() {
				target_user_id = targetUserId
			};
			Msg.cancel_friendship_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CANCEL_FRIENDSHIP_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.cancel_friendship_action;
			}
		}

		/// <summary>
		/// Listed for both MainMenu and OnMap.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}

		public override bool Logging {
			get {
				return true;
			}
		}
	}
}
