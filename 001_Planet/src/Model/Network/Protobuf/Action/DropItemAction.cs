/*
 * Drops count items from an inventory slot. The constructor fills the payload on the shared Msg,
 * and ProtoMessage returns it under DROP_ITEM_ACTION.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class DropItemAction : ProtoAction {
		public DropItemAction(int slot, int count) {
			pDropItemAction dropItemAction = new pDropItemAction() {
				count = count,
				slot = slot
			};

			Msg.drop_item_action = dropItemAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.DROP_ITEM_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.drop_item_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}

		/// <summary>
		/// For example count 5 and slot 2 print "DROP_ITEM_ACTION [count: 5, slot: 2]".
		/// </summary>
		public override string ToString() {
			return string.Format("{0} [count: {1}, slot: {2}]", ProtoActionType, Msg.drop_item_action.count, Msg.drop_item_action.slot);
		}
	}
}
