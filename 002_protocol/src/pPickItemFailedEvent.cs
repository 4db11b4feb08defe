/*
 * Reports a failed item pickup, with the error code and the id of the entity involved, both
 * required. Both values are integers written as plain varints.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pPickItemFailedEvent")]
    public class pPickItemFailedEvent : global::ProtoBuf.IExtensible
    {
        private ActionError _error_code;
        /// <summary>
        /// Plain long, so a message built without setting it carries id 0.
        /// </summary>
        private long _entity_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionError error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Required, so 0 is still written; TwosComplement makes a negative id take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long entity_id
        {
            get { return _entity_id; }
            set { _entity_id = value; }
        }
        /// <summary>
        /// Unknown fields read from the wire are kept here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
