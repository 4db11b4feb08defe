/*
 * Asks the target user for friendship. The constructor stores the user id on the shared Msg,
 * ProtoMessage returns it under FRIENDSHIP_REQUEST_ACTION, and logging is switched on.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action.Friendship {
	public class FriendshipRequestAction : ProtoAction {
		public FriendshipRequestAction(long targetUserId) {
			pFriendshipRequestAction appAction = new pFriendshipRequestAction() {
				target_user_id = targetUserId
			};
			Msg.friendship_request_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.FRIENDSHIP_REQUEST_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.friendship_request_action;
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
