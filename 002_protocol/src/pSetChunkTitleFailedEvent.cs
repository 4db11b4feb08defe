/*
 * Reports why setting a chunk title failed by carrying one required ActionError in field 1. No
 * other data travels with it.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pSetChunkTitleFailedEvent")]
    public class pSetChunkTitleFailedEvent : global::ProtoBuf.IExtensible
    {
        private ActionError _error_code;
        
        /// <summary>
        /// The enum's integer value is written as a varint and is sent even for the zero member,
        /// since the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionError error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Unrecognized fields from the wire are stored here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
