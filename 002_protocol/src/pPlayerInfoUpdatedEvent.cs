/*
 * Delivers a full pPlayerInfo snapshot as a required nested message in field 1. The class does
 * nothing beyond holding that reference and any unknown wire fields.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pPlayerInfoUpdatedEvent")]
    public class pPlayerInfoUpdatedEvent : global::ProtoBuf.IExtensible
    {
        private pPlayerInfo _player_info;
        
        /// <summary>
        /// Field 1 is the number both ends must agree on; the nested message is length-delimited on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pPlayerInfo player_info
        {
            get { return _player_info; }
            set { _player_info = value; }
        }
        /// <summary>
        /// Holds unrecognized fields until the message is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
