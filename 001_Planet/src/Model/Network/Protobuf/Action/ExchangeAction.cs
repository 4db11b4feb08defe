/*
 * Requests an exchange by id and amount. The payload is placed on the shared Msg and returned by
 * ProtoMessage under EXCHANGE_ACTION.
 */
using protocol;
using ProtoBuf;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action {
	class ExchangeAction : ProtoAction {

		/// <summary>
		/// The first parameter goes into exchange_id and amount goes into amount.
		/// </summary>
		public ExchangeAction(int skinId, int amount) {
			pExchangeAction appAction = new pExchangeAction() {
				exchange_id = skinId,
				amount = amount
			};
			Msg.exchange_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.EXCHANGE_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.exchange_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}
	}
}
