/*
 * Reports whether a portal is available as one required bool in field 1. There is no nullable
 * backing, so an unfilled instance reads as unavailable.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pPortalStatusEvent")]
    public class pPortalStatusEvent : global::ProtoBuf.IExtensible
    {
        private bool _is_available;
        
        /// <summary>
        /// Required, so false is written explicitly and a reader can tell it was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"is_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_available
        {
            get { return _is_available; }
            set { _is_available = value; }
        }
        /// <summary>
        /// Keeps any extra wire fields this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
