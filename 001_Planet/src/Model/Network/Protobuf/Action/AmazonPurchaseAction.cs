/*
 * Wraps a purchase receipt in the Amazon purchase message. The constructor stores it on the shared
 * Msg, ProtoMessage hands that payload back, and ProtoActionType tags it as
 * AMAZON_PURCHASE_ACTION.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class AmazonPurchaseAction : ProtoAction {
		public AmazonPurchaseAction(string receipt) {
			Msg.amazon_purchase_action = new pAmazonPurchaseAction {
				receipt = receipt
			};
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.AMAZON_PURCHASE_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.amazon_purchase_action;
			}
		}

		public override bool Logging {
			get {
				return true;
			}
		}


		/// <summary>
		/// Both flags are combined with |, so the action is listed for the main menu and the map
		/// alike.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.MainMenu | GameState.OnMap;
			}
		}

		public override string ToString() {
			return string.Format("{0} [receipt={1}]", ProtoActionType, Msg.amazon_purchase_action.receipt);
		}
	}
}
