/*
 * Builds a request to rent a list of chunks for a number of days. Each Vector2i is converted to
 * its X and Z protocol form, and every chunk is also written to the IO log as the request is
 * built.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.protobuf.Action
{
    public class RentChunksAction : ProtoAction
    {
        public RentChunksAction(int days, IList<Vector2i> chunks)
        {
            var chunkPositions = new List<pChunkPosition>();
            // The chunks are copied in the caller's order and duplicates are not removed; an empty
            // list sends no positions.
            for (var i = 0; i < chunks.Count; i++)
            {
                var vector2i = chunks[i];
                var pChunk = new pChunkPosition { x = vector2i.X, z = vector2i.Z };
                chunkPositions.Add(pChunk);
            }

            var rentChunksAction = new pRentChunksAction();
            rentChunksAction.chunk_positions.AddRange(chunkPositions);
            rentChunksAction.days = days;

            Msg.rent_chunks_action = rentChunksAction;

            SLogger.Log(SLogger.LogComponents.IO, "Renting chunks: ");
            foreach (var chunk in chunks)
            {
                SLogger.Log(SLogger.LogComponents.IO, chunk.ToString());
            }
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.RENT_CHUNKS_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.rent_chunks_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
