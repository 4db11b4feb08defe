/*
 * Reports a failed crafting attempt by carrying one ActionError code in field 1. The enum travels
 * as its integer value in a plain varint.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pCraftingFailedEvent")]
    public class pCraftingFailedEvent : global::ProtoBuf.IExtensible
    {
        private ActionError _error_code;
        
        /// <summary>
        /// TwosComplement writes the enum's underlying integer as a normal varint, so a negative
        /// member would take ten bytes. IsRequired means the code is written even when it is the
        /// enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionError error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Lazily allocated store for unrecognized fields from the wire.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
