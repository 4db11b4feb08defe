/*
 * Builds the protocol setup message carrying the protocol version, platform, app version,
 * language, bundle id and market. Everything except the version, platform and language is fixed
 * text. ToString prints these fields, reading the version and language back through the private
 * getters.
 */
using System;
using Planet.Enums;
using Planet.Tools;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class SetupProtocolAction : ProtoAction
    {
        /// <summary>
        /// Computed once from Unity's SystemInfo as the operating system and the device model
        /// joined by a space, then shared by every instance.
        /// </summary>
        private static readonly string _platformId = string.Format("{0} {1}", SystemInfo.operatingSystem, SystemInfo.deviceModel);

        /// <summary>
        /// protocolVersion is 1 when omitted; the language comes from the locale prefix at
        /// construction time.
        /// </summary>
        public SetupProtocolAction(int protocolVersion = 1)
        {
            var msg = new pSetupProtocolAction
            {
                protocol_version = protocolVersion,
                app_platform = _platformId,
                app_version = "3.3.3",
                language = Planet.Tools.Tools.GetLocalePrefix(),
                bundle_id = "com.dorletix.planetofc.premium",
                market = "GooglePlay"
            };

            Msg.setup_protocol_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.SETUP_PROTOCOL_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.setup_protocol_action; } }

        private int GetProtocolVersion()
        {
            return ((pSetupProtocolAction)ProtoMessage).protocol_version;
        }

        private string GetLanguage()
        {
            return ((pSetupProtocolAction)ProtoMessage).language;
        }

        public override string ToString()
        {
            return string.Format("{0}: [protocol_version:{1}, language:{2}, bundle_id:{3}, app_version:{4}, app_platform:{5}",
                ProtoMessage, GetProtocolVersion(), GetLanguage(), Msg.setup_protocol_action.bundle_id, Msg.setup_protocol_action.app_version, Msg.setup_protocol_action.app_platform);
        }

        public override GameState RequiredGameState { get { return GameState.Connect; } }
        public override bool Logging { get { return true; } }
    }

}
