/*
 * Requests a new nickname. The constructor places the name in the shared Msg, ProtoMessage returns
 * it under CHANGE_NICKNAME_ACTION, and logging is switched on for this action.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class ChangeNicknameAction : ProtoAction {
		
		public ChangeNicknameAction(string name) {
			pChangeNicknameAction appAction = new pChangeNicknameAction() {
				nickname = name
			};
			Msg.change_nickname_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CHANGE_NICKNAME_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.change_nickname_action;
			}
		}

		/// <summary>
		/// Only MainMenu is listed, whereas skin changes also list OnMap.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu;
			}
		}

		public override bool Logging {
			get {
				return true;
			}
		}

		/// <summary>
		/// Formats the payload object from ProtoMessage, followed by the nickname.
		/// </summary>
		public override string ToString() {
			return string.Format("{0}: [nickname:{1}]", ProtoMessage, Msg.change_nickname_action.nickname);
		}
	}
}
