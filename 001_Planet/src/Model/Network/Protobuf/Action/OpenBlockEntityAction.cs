/*
 * Requests opening the block entity at one block of a chunk. It sends the chunk's X and Z and the
 * block position packed into one index by TDLBlockParser.PackPos, the same packing the
 * inventory-move and block-placement actions use.
 */
using System;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class OpenBlockEntityAction : ProtoAction
    {
        public OpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            var message = new pOpenBlockEntityAction
            {
                block_index = TDLBlockParser.PackPos(blockPosition),
                chunk_position = new pChunkPosition { x = chunkPositon.X, z = chunkPositon.Z }
            };
            Msg.open_block_entity_action = message;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.OPEN_BLOCK_ENTITY_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.open_block_entity_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
