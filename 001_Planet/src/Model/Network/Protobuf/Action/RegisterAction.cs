/*
 * Builds an account registration request in one of two forms. GUEST credentials carry a device id
 * and an optional nickname; FACEBOOK credentials carry a facebook id, name, access token and
 * device id. The type field marks which sub-message is filled, and ToString reads only that one,
 * masking the access token. The action is tied to Connect or Account and has Logging on.
 */
using System;
using Planet.Enums;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class RegisterAction : ProtoAction
    {
        public RegisterAction(string deviceId, string name)
        {
            var registerAction = new pRegisterAction
            {
                type = pCredentialsType.GUEST
            };
            var guestCredentials = new pGuestRegisterCredentials
            {
                device_id = deviceId
            };
            // A null or empty name leaves nickname unset, so the guest registers with the device
            // id alone.
            if (!string.IsNullOrEmpty(name))
            {
                guestCredentials.nickname = name;
            }
            registerAction.guest_register_credentials = guestCredentials;

            Msg.register_action = registerAction;
        }

        public RegisterAction(string fbId, string fbName, string accessToken, string deviceId)
        {
            var registerAction = new pRegisterAction
            {
                type = pCredentialsType.FACEBOOK
            };
            // Unlike in the guest form, the nickname here is always assigned, even when fbName is
            // null or empty.
            var facebookCredentials = new pFacebookRegisterCredentials
            {
                facebook_id = fbId,
                nickname = fbName,
                access_token = accessToken,
                device_id = deviceId
            };
            registerAction.facebook_register_credentials = facebookCredentials;

            Msg.register_action = registerAction;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.REGISTER_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.register_action; } }

        public override string ToString()
        {
            switch (Msg.register_action.type)
            {
                case pCredentialsType.GUEST:
                    return "RegisterAction.GUEST Name: " + Msg.register_action.guest_register_credentials.nickname +
                        ", DeviceId: " + Msg.register_action.guest_register_credentials.device_id;
                case pCredentialsType.FACEBOOK:
                    return "RegisterAction.FACEBOOK Name: " + Msg.register_action.facebook_register_credentials.nickname +
                        ", access_token: ***" +
                        ", device_id: " + Msg.register_action.facebook_register_credentials.device_id +
                        ", facebook_id: " + Msg.register_action.facebook_register_credentials.facebook_id;
                // Any other type gives a fixed text rather than logging an error as LoginAction
                // does.
                default:
                    return "Invalid registration action";
            }
        }

        public override GameState RequiredGameState { get { return GameState.Connect | GameState.Account; } }
        public override bool Logging { get { return true; } }
    }
}
