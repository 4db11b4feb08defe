/*
 * Builds an empty leave-map request whose message has no fields, so only its type is sent. It is
 * tied to OnMap and has Logging on.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class LeaveMapAction : ProtoAction
    {
        public LeaveMapAction()
        {
            var msg = new pLeaveMapAction { };
            Msg.leave_map_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.LEAVE_MAP_ACTION; } }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.leave_map_action; }
        }

        public override GameState RequiredGameState { get { return GameState.OnMap; } }
        public override bool Logging { get { return true; } }
    }
}
