/*
 * Reports a fall and where the player landed. The constructor nests the chunk coordinates, the
 * float position inside the chunk and the byte yaw and pitch into one map position, next to the
 * fall height. ProtoMessage returns that payload under FALL_DOWN_ACTION, and ToString reads it
 * back.
 */
using protocol;
using ProtoBuf;
using Planet.Tools.Map;
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action {
	public class FallDownAction : ProtoAction 
	{
		public FallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch) {
			// The chunk is given as integer x and z, while the position inside it keeps the
			// Vector3's float x, y and z.
			pFallDownAction fallDownAction = new pFallDownAction() {
				fall_height = fallHeight,
				landing_position = new pMapPosition {
					chunk_position = new pChunkPosition {
						x = chunkPos.X,
						z = chunkPos.Z
					},
					pitch = pitch,
					yaw = yaw,
					x = blockPos.x,
					y = blockPos.y,
					z = blockPos.z
				}
			};
			Msg.fall_down_action = fallDownAction;
		}


		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.FALL_DOWN_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.fall_down_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}

		/// <summary>
		/// Prints the fall height, the chunk x and z, the in-chunk x, y and z, then rotation as
		/// pitch followed by yaw.
		/// </summary>
		public override string ToString() {
			var pos = Msg.fall_down_action.landing_position;
			return string.Format("pFallDownAction. fall_height: {0}; pChunkPosition: {1}, {2}; pPositionInChunk: {3}, {4}, {5}; rotation: {6}, {7}",
				Msg.fall_down_action.fall_height,
				pos.chunk_position.x, pos.chunk_position.z,
				pos.x, pos.y, pos.z,
				pos.pitch, pos.yaw);
		}
	}
}
