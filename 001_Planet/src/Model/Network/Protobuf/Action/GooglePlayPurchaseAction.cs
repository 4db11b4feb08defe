/*
 * Wraps a purchase receipt in the Google Play purchase message. The constructor stores it on the
 * shared Msg, ProtoMessage returns it under GOOGLE_PLAY_PURCHASE_ACTION, and logging is switched
 * on.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class GooglePlayPurchaseAction : ProtoAction {
		public GooglePlayPurchaseAction(string receipt) {
			Msg.google_play_purchase_action = new pGooglePlayPurchaseAction {
				receipt = receipt
			};
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.GOOGLE_PLAY_PURCHASE_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.google_play_purchase_action;
			}
		}

		public override bool Logging {
			get {
				return true;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}

		/// <summary>
		/// Prints the message type followed by the receipt in brackets, matching the other store
		/// purchase actions.
		/// </summary>
		public override string ToString() {
			return string.Format("{0} [receipt={1}]", ProtoActionType, Msg.google_play_purchase_action.receipt);
		}
	}
}
