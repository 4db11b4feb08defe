/*
 * Asks to consume the item in hand. The payload carries no fields, so the CONSUME_HAND_ITEM_ACTION
 * type on the shared Msg is the whole request.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class ConsumeHandItemAction : ProtoAction {
		public ConsumeHandItemAction() {
			pConsumeHandItemAction appAction = new pConsumeHandItemAction() {
			};
			Msg.consume_hand_item_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CONSUME_HAND_ITEM_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.consume_hand_item_action;
			}
		}

		/// <summary>
		/// Only OnMap is listed.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
