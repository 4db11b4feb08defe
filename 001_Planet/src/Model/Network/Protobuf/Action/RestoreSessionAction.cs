/*
 * Builds a request to restore a user session from a user id and a session secret. It is tied to
 * GameState.All with Logging on, and ToString shows the user id but prints asterisks instead of
 * the secret.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class RestoreSessionAction : ProtoAction
    {
        /// <summary>
        /// Both values are sent exactly as given, with no checks.
        /// </summary>
        public RestoreSessionAction(long userId, long sessionSecret)
        {
            var msg = new pRestoreUserSessionAction
            {
                user_id = userId,
                session_secret = sessionSecret
            };

            Msg.restore_user_session_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.RESTORE_USER_SESSION_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.restore_user_session_action; } }

        public override string ToString()
        {
            return string.Format("{0}: [user_id:{1}, session_secret:{2}", ProtoMessage, Msg.restore_user_session_action.user_id, "***");
        }

        public override GameState RequiredGameState { get { return GameState.All; } }
        public override bool Logging { get { return true; } }
    }

}
