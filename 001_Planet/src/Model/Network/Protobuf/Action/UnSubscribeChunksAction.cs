/*
 * Builds the outgoing request that drops chunk subscriptions. It stores a pUnsubscribeChunksAction
 * holding one or many chunk positions in the Msg envelope inherited from ProtoAction.
 * ProtoActionType tags that envelope, ProtoMessage returns the stored sub-message, and
 * RequiredGameState allows sending only in the OnMap state. ToString reads the stored positions
 * back for logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using Planet.Enums;
using Planet.Tools.Map;

namespace Planet.Model.Network.Protobuf.Action
{
    public class UnSubscribeChunksAction : ProtoAction
    {
        /// <summary>
        /// Single-chunk form: the request carries a position list of length one.
        /// </summary>
        public UnSubscribeChunksAction(Vector2i chunkPosition)
        {
            protocol.pChunkPosition positions = new protocol.pChunkPosition()
            {
                x = chunkPosition.X,
                z = chunkPosition.Z
            };
            var unsubscribe = new protocol.pUnsubscribeChunksAction();
            unsubscribe.chunk_positions.Add(positions);
            
            Msg.unsubscribe_chunks_action = unsubscribe;
        }
        
        public UnSubscribeChunksAction(List<Vector2i> chunks)
        {
            // Copies each Vector2i into a protocol position in list order; an empty list gives a
            // request with no positions.
            protocol.pChunkPosition[] positions = new protocol.pChunkPosition[chunks.Count];
            for (int i = 0; i < chunks.Count; i++)
            {
                positions[i] = new protocol.pChunkPosition
                {
                    x = chunks[i].X,
                    z = chunks[i].Z
                };
            }

            var unsubscribe = new protocol.pUnsubscribeChunksAction();
            unsubscribe.chunk_positions.AddRange(positions);
            Msg.unsubscribe_chunks_action = unsubscribe;
        }
        
        public override protocol.pMessage.Type ProtoActionType
        {
            get { return protocol.pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION; }
        }

        protected override IExtensible ProtoMessage
        {
            get { return Msg.unsubscribe_chunks_action; }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.OnMap; }
        }
        
        public override string ToString()
        {
            // Reads the positions back through ProtoMessage, so the text shows what was stored.
            // Example: chunks (3,-1) and (4,0) give "Unsubscribe chunks: 3,-1 ; 4,0", and no
            // chunks give "Unsubscribe chunks: ".
            var positions = ((protocol.pUnsubscribeChunksAction) ProtoMessage).chunk_positions;
            string[] str = new string[positions.Count];
            
            for (int i = 0; i < positions.Count; i++)
            {
                var protocolChunk = positions[i];
                str[i] = string.Format("{0},{1}", protocolChunk.x, protocolChunk.z);
            }
            string posStrings = string.Join(" ; ", str);
            
            return "Unsubscribe chunks: " + posStrings;
        }
    }
}
