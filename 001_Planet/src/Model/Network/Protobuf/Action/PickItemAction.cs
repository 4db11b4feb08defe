/*
 * Requests picking up the entity with the given id in the given chunk. The request is stored as
 * pick_item_action in Msg and tied to OnMap.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class PickItemAction : ProtoAction
    {
        public PickItemAction(long entityId, Vector2i chunkPositon)
        {
            var msg = new pPickItemAction
            {
                chunk_position = new pChunkPosition { x = chunkPositon.X, z = chunkPositon.Z },
                entity_id = entityId
            };

            Msg.pick_item_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.PICK_ITEM_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.pick_item_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
