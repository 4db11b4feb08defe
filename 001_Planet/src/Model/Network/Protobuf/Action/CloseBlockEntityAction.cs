/*
 * Closes the block entity at a block position in a chunk. The constructor builds the payload on
 * the shared Msg and ProtoMessage returns it under CLOSE_BLOCK_ENTITY_ACTION.
 */
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using protocol;
using ProtoBuf;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action {
	public class CloseBlockEntityAction : ProtoAction {
		public CloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon) {
			// The block position is packed into block_index by TDLBlockParser.PackPos; the chunk
			// goes as separate x and z.
			pCloseBlockEntityAction protoAction = new pCloseBlockEntityAction() {
				block_index = TDLBlockParser.PackPos(blockPosition),
				chunk_position = new pChunkPosition() { x = chunkPositon.X, z = chunkPositon.Z }
			};
			Msg.close_block_entity_action = protoAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION;
			}
		}
		
		protected override IExtensible ProtoMessage {
			get {
				return Msg.close_block_entity_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
