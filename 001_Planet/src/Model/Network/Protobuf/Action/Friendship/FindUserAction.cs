/*
 * Looks up a user by nickname. The constructor places the nickname in the shared Msg, and
 * ProtoMessage returns that payload under FIND_USER_ACTION for the main menu or the map.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action.Friendship {
	public class FindUserAction : ProtoAction {
		public FindUserAction(string nickname) {
			pFindUserAction appAction = new pFindUserAction() {
				nickname = nickname
			};
			Msg.find_user_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.FIND_USER_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.find_user_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}
	}
}
