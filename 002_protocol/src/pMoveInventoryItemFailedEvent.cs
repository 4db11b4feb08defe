/*
 * Reports a failed inventory move with one required ActionError code in field 1. The class holds
 * no other data apart from the store for unknown wire fields.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pMoveInventoryItemFailedEvent")]
    public class pMoveInventoryItemFailedEvent : global::ProtoBuf.IExtensible
    {
        private ActionError _error_code;
        
        /// <summary>
        /// TwosComplement writes the enum's underlying value as a standard varint; being required,
        /// the zero member is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionError error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Carries through any fields unknown to this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
