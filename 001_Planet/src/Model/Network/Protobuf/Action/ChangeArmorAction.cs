/*
 * Sends the inventory slot whose item should move into armor. The constructor stores it as
 * source_slot on the shared Msg, and ProtoMessage returns that payload under CHANGE_ARMOR_ACTION.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class ChangeArmorAction : ProtoAction {
		public ChangeArmorAction(int sourceSlot) {
			pChangeArmorAction changeArmorAction = new pChangeArmorAction() {
				source_slot = sourceSlot
			};

			Msg.change_armor_action = changeArmorAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CHANGE_ARMOR_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.change_armor_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}

		/// <summary>
		/// Appends source_slot to the base class text, e.g. slot 3 adds " source_slot: 3".
		/// </summary>
		public override string ToString() {
			return base.ToString() + " source_slot: " + Msg.change_armor_action.source_slot;
		}
	}
}
