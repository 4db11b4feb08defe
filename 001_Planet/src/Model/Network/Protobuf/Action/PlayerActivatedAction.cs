/*
 * Builds an empty player-activated message, so only its type is sent. It is tied to OnMap and has
 * Logging on.
 */
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PlayerActivatedAction : ProtoAction
    {

        public PlayerActivatedAction()
        {
            var action = new pPlayerActivatedAction();
            Msg.playerActivatedAction = action;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.PLAYER_ACTIVATED_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.playerActivatedAction; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
        public override bool Logging { get { return true; } }
    }
}
