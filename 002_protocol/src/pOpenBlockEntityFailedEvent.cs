/*
 * Reports why opening a block entity failed through one required ActionError in field 1. The enum
 * is sent as its integer value.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pOpenBlockEntityFailedEvent")]
    public class pOpenBlockEntityFailedEvent : global::ProtoBuf.IExtensible
    {
        private ActionError _error_code;
        
        /// <summary>
        /// Always written because it is required, so even the enum's zero member is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionError error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Stores unknown wire fields between read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
