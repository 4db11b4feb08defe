/*
 * Carries a single required string message in field 1. Unlike the optional strings in other
 * messages, there is no Specified flag here.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pPlayerTestEvent")]
    public class pPlayerTestEvent : global::ProtoBuf.IExtensible
    {
        private string _message;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            // Returns the raw field with no "" fallback, so it can be null if nothing was assigned
            // or received.
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Lazily allocated store for unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
