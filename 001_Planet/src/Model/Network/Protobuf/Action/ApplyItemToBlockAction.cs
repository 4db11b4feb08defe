/*
 * Asks to apply the held item to one block. The constructor fills the apply-item-to-block payload
 * on the shared Msg, and ProtoMessage returns that same payload for sending under
 * APPLY_ITEM_TO_BLOCK_ACTION.
 */
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class ApplyItemToBlockAction : ProtoAction {
		
		public ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition) {
			// TDLBlockParser.PackPos packs the block position into the single block_index field,
			// while the chunk is sent as separate x and z.
			pApplyItemToBlockAction applyItemToBlockAction = new pApplyItemToBlockAction() {
				block_index = TDLBlockParser.PackPos(blockPosition),
				chunk_position = new pChunkPosition() { x = chunkPosition.X, z = chunkPosition.Z }
			};
			Msg.apply_item_to_block_action = applyItemToBlockAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.APPLY_ITEM_TO_BLOCK_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.apply_item_to_block_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
