/*
 * Wraps one chat text as chat_action in Msg, passing the text on as given. The action is tied to
 * OnMap.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class ProtoChatAction : ProtoAction
    {
        public ProtoChatAction(string userMessage)
        {
            var msg = new pChatAction { message = userMessage };
            Msg.chat_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.CHAT_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.chat_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
