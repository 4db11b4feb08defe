/*
 * Builds the request to use a block. The request carries the chunk's X/Z and a single index that
 * TDLBlockParser.PackPos makes from the block's position inside that chunk. It is valid only in
 * the OnMap state.
 */
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    class UseBlockAction : ProtoAction
    {
        /// <summary>
        /// blockPosition must be local to the chunk, because PackPos puts each axis into a fixed
        /// bit field; the chunk coordinate is sent separately.
        /// </summary>
        public UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            var blockAction = new pUseBlockAction
                              {
                                  chunk_position = new pChunkPosition
                                                   {
                                                       x = chunkPositon.X,
                                                       z = chunkPositon.Z
                                                   },
                                  block_index = TDLBlockParser.PackPos(blockPosition)
                              };
            Msg.use_block_action = blockAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.USE_BLOCK_ACTION; }
        }

        protected override IExtensible ProtoMessage
        {
            get { return Msg.use_block_action; }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.OnMap; }
        }
    }
}
