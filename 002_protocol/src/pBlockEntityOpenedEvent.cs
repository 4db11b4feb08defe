/*
 * Wraps one pBlockEntity as a protobuf message, with the entity nested as a length-delimited
 * submessage under field 1. The class holds no logic beyond storing the reference and the store
 * for unknown fields.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pBlockEntityOpenedEvent")]
    public class pBlockEntityOpenedEvent : global::ProtoBuf.IExtensible
    {
        private pBlockEntity _block_entity;
        
        /// <summary>
        /// Field number 1 is what identifies the value on the wire, so peers must agree on it; the
        /// Name only matters for schema output.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"block_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pBlockEntity block_entity
        {
            get { return _block_entity; }
            set { _block_entity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this may return null; with true it creates the store in
        /// extensionObject on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
