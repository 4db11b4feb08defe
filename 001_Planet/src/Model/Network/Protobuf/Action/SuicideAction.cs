/*
 * Builds an empty suicide request stored as suicide_action in Msg. Only its type is sent, and it
 * is tied to OnMap.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class SuicideAction : ProtoAction
    {
        public SuicideAction()
        {
            var msg = new pSuicideAction();
            Msg.suicide_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.SUICIDE_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.suicide_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
