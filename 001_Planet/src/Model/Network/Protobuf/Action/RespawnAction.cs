/*
 * Builds an empty respawn request stored as respawn_action in Msg. It carries no fields, is tied
 * to OnMap and has Logging on.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class RespawnAction : ProtoAction
    {
        public RespawnAction()
        {
            var msg = new pRespawnAction();
            Msg.respawn_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.RESPAWN_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.respawn_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
        public override bool Logging { get { return true; } }
    }
}
