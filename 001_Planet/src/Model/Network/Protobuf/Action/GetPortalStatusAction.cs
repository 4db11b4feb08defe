/*
 * Queries the portal in one direction. The constructor stores the pDirection on the shared Msg,
 * and ProtoMessage returns that payload under GET_PORTAL_STATUS_ACTION; only OnMap is listed.
 */
using Planet.Enums;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf.Action {
	class GetPortalStatusAction : ProtoAction {
		public GetPortalStatusAction(pDirection direction) {
			pGetPortalStatusAction protoAction = new pGetPortalStatusAction() {
				direction = direction
			};
			Msg.get_portal_status_action = protoAction;
		}

		public override pMessage.Type ProtoActionType {
			get {
				return pMessage.Type.GET_PORTAL_STATUS_ACTION;
			}
		}

		protected override IExtensible ProtoMessage {
			get {
				return Msg.get_portal_status_action;
			}
		}

		public override GameState RequiredGameState {
			get {
				return GameState.OnMap;
			}
		}
	}
}
