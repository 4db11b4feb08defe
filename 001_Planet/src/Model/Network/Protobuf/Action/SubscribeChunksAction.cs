/*
 * Builds a request to subscribe to a list of chunks by converting each Vector2i to its X and Z
 * protocol form. ToString renders the chunks as x,z pairs.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class SubscribeChunksAction : ProtoAction
    {
        public SubscribeChunksAction(IList<Vector2i> chunks)
        {
            var chunkPositions = new List<pChunkPosition>();
            // The caller's order and any duplicates are kept; an empty list sends an empty
            // position list.
            for (var i = 0; i < chunks.Count; i++)
            {
                var vector2I = chunks[i];
                var pChunk = new pChunkPosition { x = vector2I.X, z = vector2I.Z };
                chunkPositions.Add(pChunk);
            }

            var subscribeChunksAction = new pSubscribeChunksAction();
            subscribeChunksAction.chunk_positions.AddRange(chunkPositions);

            Msg.subscribe_chunks_action = subscribeChunksAction;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.SUBSCRIBE_CHUNKS_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.subscribe_chunks_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }

        public override string ToString()
        {
            var chunks = ((pSubscribeChunksAction)ProtoMessage).chunk_positions;

            var strings = new string[chunks.Count];
            for (var i = 0; i < chunks.Count; i++)
            {
                var pChunkPositon = chunks[i];
                strings[i] = string.Format("{0},{1}", pChunkPositon.x, pChunkPositon.z);
            }

            // For chunks (1,2) and (-3,4) the result is "Subscribe chunks: 1,2 ; -3,4", and an
            // empty list gives just "Subscribe chunks: ".
            var joinedChunks = string.Join(" ; ", strings);

            return "Subscribe chunks: " + joinedChunks;
        }
    }
}
