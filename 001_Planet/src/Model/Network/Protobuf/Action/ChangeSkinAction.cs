/*
 * Selects a skin by id. The constructor stores the id in the skin field of the shared Msg,
 * ProtoMessage returns that payload under CHANGE_SKIN_ACTION, and logging is switched on.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class ChangeSkinAction : ProtoAction {

		public ChangeSkinAction(int skinId) {
			pChangeSkinAction appAction = new pChangeSkinAction() {
				skin = skinId
			};
			Msg.change_skin_action = appAction;
		}

		public override bool Logging {
			get {
				return true;
			}
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CHANGE_SKIN_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.change_skin_action;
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

		/// <summary>
		/// Formats the payload object followed by the skin id.
		/// </summary>
		public override string ToString() {
			return string.Format("{0}: [skin:{1}]", ProtoMessage, Msg.change_skin_action.skin);
		}
	}
}
