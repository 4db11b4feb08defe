/*
 * Requests placing a block of a given type and data at a block position in a chunk, tied to OnMap.
 */
using System;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PutBlockAction : ProtoAction
    {
        public PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData)
        {
            // The block is sent as a TDL value packed from the type, the data and a fixed third
            // component of 0, and the position as one index from PackPos.
            var message = new pPutBlockAction
            {
                chunk_position = new pChunkPosition { x = chunkPositon.X, z = chunkPositon.Z },
                block_tdl = TDLBlockParser.PackTDL(blockType, blockData, 0),
                block_index = TDLBlockParser.PackPos(blockPosition)
            };
            Msg.put_block_action = message;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.PUT_BLOCK_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.put_block_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
