/*
 * Sends an empty disconnect payload under DISCONNECT_ACTION. It is flagged as not a human action
 * and lists every game state shown here.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class DisconnectAction : ProtoAction {
		public DisconnectAction() {
			pDisconnectAction appAction = new pDisconnectAction() {
			};
			Msg.disconnect_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.DISCONNECT_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.disconnect_action;
			}
		}

		/// <summary>
		/// Overrides IsHumanAction to false; the other actions in these files keep the base value.
		/// </summary>
		public override bool IsHumanAction {
			get {
				return false;
			}
		}

		/// <summary>
		/// Connect, Account, MainMenu and OnMap are all combined, so disconnect is listed from the
		/// first connection stage onward.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.Connect |
					   GameState.Account |
					   GameState.MainMenu |
					   GameState.OnMap;
			}
		}
	}
}
