/*
 * Builds a ping message that can be marked as user-active. It is tied to GameState.All and reports
 * IsHumanAction as false.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PingAction : ProtoAction
    {
        public PingAction(bool isUserActive = false)
        {
            var action = new pPingAction();
            // is_user_active is assigned only when true, so a plain ping leaves the field at its
            // default.
            if (isUserActive)
            {
                action.is_user_active = true;
            }
            Msg.ping_action = action;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.PING_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.ping_action; } }
        public override bool IsHumanAction { get { return false; } }
        public override GameState RequiredGameState { get { return GameState.All; } }

        public override string ToString()
        {
            return string.Format("{0}: [is_user_active:{1}]", ProtoActionType, Msg.ping_action.is_user_active);
        }

    }
}
