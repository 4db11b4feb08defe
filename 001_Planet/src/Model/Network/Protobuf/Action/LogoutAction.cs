/*
 * Builds an empty logout request and stores it as logout_action in Msg. It is tied to the MainMenu
 * state and has Logging turned on.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class LogoutAction : ProtoAction
    {
        public LogoutAction()
        {
            var action = new pLogoutAction();
            Msg.logout_action = action;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.LOGOUT_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.logout_action; } }
        public override GameState RequiredGameState { get { return GameState.MainMenu; } }
        public override bool Logging { get { return true; } }
    }
}
