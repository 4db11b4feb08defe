/*
 * Renames a rented chunk. The constructor wraps the chunk's x and z and the new title into a
 * set-chunk-title payload on the shared Msg, which ProtoMessage returns under
 * SET_CHUNK_TITLE_ACTION.
 */
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	public class ChangeRentedChunkTitleAction : ProtoAction {
		public ChangeRentedChunkTitleAction(Vector2i position, string title) {
			pChunkPosition chunkPosition = new pChunkPosition() {
				x = position.X,
				z = position.Z
			};

			pSetChunkTitleAction appAction = new pSetChunkTitleAction() {
				chunk_position = chunkPosition,
				title = title
			};

			// The payload field is set_chunk_title_action, matching the SET_CHUNK_TITLE_ACTION
			// type rather than the class name.
			Msg.set_chunk_title_action = appAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.SET_CHUNK_TITLE_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.set_chunk_title_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
