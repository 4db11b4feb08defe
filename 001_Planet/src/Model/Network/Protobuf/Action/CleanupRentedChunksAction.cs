/*
 * Sends a list of rented chunk positions to clean up. The constructor converts each Vector2i to a
 * protobuf chunk position and adds them all to the payload on the shared Msg, and ToString reads
 * that same payload back through ProtoMessage.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class CleanupRentedChunksAction : ProtoAction {
		public CleanupRentedChunksAction(IList<Vector2i> chunksList) {
			// Pre-sized to the input count. A null list throws here at chunksList.Count; an empty
			// list yields a payload with no positions.
			IList<pChunkPosition> protoChunksList = new List<pChunkPosition>(chunksList.Count);
			for(int i = 0; i < chunksList.Count; ++i) {
				protoChunksList.Add(new pChunkPosition { x = chunksList[i].X, z = chunksList[i].Z });
			}

			pCleanupRentedChunksAction appAction = new pCleanupRentedChunksAction { };
			// Input order is kept, and duplicate positions are sent as given.
			appAction.chunk_positions.AddRange(protoChunksList);
			Msg.cleanup_rented_chunks_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.CLEANUP_RENTED_CHUNKS_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.cleanup_rented_chunks_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}

		/// <summary>
		/// Lists the chunks as "x,z" joined by " ; ", e.g. (1,2) and (3,4) give
		/// "CleanupRentedChunksAction chunks: 1,2 ; 3,4"; an empty list leaves nothing after the
		/// colon.
		/// </summary>
		public override string ToString() {
			var chunks = ((pCleanupRentedChunksAction) ProtoMessage).chunk_positions;
			string[] chunksStr = new string[chunks.Count];
			for (int i = 0; i < chunks.Count; i++) {
				var chunk = chunks[i];
				chunksStr[i] = $"{chunk.x},{chunk.z}";
			}

			string flat = string.Join(" ; ", chunksStr);
			return "CleanupRentedChunksAction chunks: " + flat;
		}
	}
}
