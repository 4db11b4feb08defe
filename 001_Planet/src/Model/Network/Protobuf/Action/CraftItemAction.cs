/*
 * Crafts by recipe id. The constructor stores recipe_id in the shared Msg, and ProtoMessage
 * returns that payload under CRAFT_ITEM_ACTION.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class CraftItemAction : ProtoAction {
		public CraftItemAction(int recipeId) {
			pCraftItemAction craftItemAction = new pCraftItemAction() {
				recipe_id = recipeId
			};

			Msg.craft_item_action = craftItemAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CRAFT_ITEM_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.craft_item_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}

		/// <summary>
		/// Appends recipe_id to the base class text, e.g. recipe 12 adds " recipe_id: 12".
		/// </summary>
		public override string ToString() {
			return base.ToString() + " recipe_id: " + Msg.craft_item_action.recipe_id;
		}
	}
}
