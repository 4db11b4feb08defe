/*
 * Builds a login request in one of two credential forms, GUEST or FACEBOOK. Each form carries the
 * account id, auth key and device id, and the FACEBOOK form also carries a facebook id. The type
 * field records which credentials sub-message was filled, and ToString switches on it to print
 * only that one, with asterisks in place of the auth key.
 */
using System;
using Planet.Enums;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class LoginAction : ProtoAction
    {
        public LoginAction(long authId, string authKey, string deviceId)
        {
            var loginAction = new pLoginAction
            {
                type = pCredentialsType.GUEST,
                guest_login_credentials = new pGuestLoginCredentials
                {
                    id = authId,
                    auth_key = authKey,
                    device_id = deviceId
                }
            };

            Msg.login_action = loginAction;
        }

        /// <summary>
        /// The four arguments select this overload; authKey comes last here but second in the guest
        /// form.
        /// </summary>
        public LoginAction(long authId, string facebookId, string deviceId, string authKey)
        {
            var loginAction = new pLoginAction
            {
                type = pCredentialsType.FACEBOOK,
                facebook_login_credentials = new pFacebookLoginCredentials
                {
                    id = authId,
                    facebook_id = facebookId,
                    device_id = deviceId,
                    auth_key = authKey
                }
            };
            Msg.login_action = loginAction;
        }

        public override bool Logging { get { return true; } }
        public override pMessage.Type ProtoActionType { get { return pMessage.Type.LOGIN_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.login_action; } }
        /// <summary>
        /// Combined with bitwise OR, so the action belongs to both the Connect and Account states.
        /// </summary>
        public override GameState RequiredGameState { get { return GameState.Connect | GameState.Account; } }

        public override string ToString()
        {
            switch (Msg.login_action.type)
            {
                case pCredentialsType.GUEST:
                    return string.Format("{0} [pGuestLoginCredentials: id={1}, auth_key={2}, device_id={3}]", ProtoActionType,
                        Msg.login_action.guest_login_credentials.id, "***", 
                        Msg.login_action.guest_login_credentials.device_id);
                case pCredentialsType.FACEBOOK:
                    return string.Format("{0} [pFacebookLoginCredentials: id={1}, auth_key={2}, device_id={3}, facebook_id={4}]", ProtoActionType,
                        Msg.login_action.facebook_login_credentials.id, "***",
                        Msg.login_action.facebook_login_credentials.device_id, Msg.login_action.facebook_login_credentials.facebook_id);
                // A type matching neither case is reported to the error log, and the text falls
                // back to base.ToString().
                default:
                    SLogger.LogToReport(SLogger.LogComponents.Errors, "Unknown login action type: " + Msg.login_action.type);
                    break;
            }

            return base.ToString();
        }
    }
}
