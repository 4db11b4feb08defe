/*
 * Asks to apply the held item to an entity, identified by its id and the chunk it is in. The
 * constructor stores the payload on the shared Msg and ProtoMessage returns it under
 * APPLY_ITEM_TO_ENTITY_ACTION.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Enums;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class ApplyItemToEntityAction : ProtoAction {
		
		public ApplyItemToEntityAction(long entityId, Vector2i chunkPosition) {
			pApplyItemToEntityAction applyItemToEntityAction = new pApplyItemToEntityAction() {
				chunk_position = new pChunkPosition() { x = chunkPosition.X, z = chunkPosition.Z },
				entity_id = entityId
			};
			Msg.apply_item_to_entity_action = applyItemToEntityAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.APPLY_ITEM_TO_ENTITY_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.apply_item_to_entity_action;
			}
		}

		/// <summary>
		/// Only OnMap is listed, since the action targets a map entity.
		/// </summary>
		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
