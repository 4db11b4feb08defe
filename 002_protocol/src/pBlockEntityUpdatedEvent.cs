/*
 * Carries one updated pBlockEntity as a protobuf message, nested under field 1 as a submessage.
 * Getters and setters are plain pass-throughs, so a reader can see whatever reference was
 * assigned, including null.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pBlockEntityUpdatedEvent")]
    public class pBlockEntityUpdatedEvent : global::ProtoBuf.IExtensible
    {
        private pBlockEntity _entity;
        
        /// <summary>
        /// Required, so protobuf-net writes this member whenever it holds a value rather than
        /// treating it as optional.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pBlockEntity entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// Keeps fields from the wire that this class does not know, preserving them across a read
        /// and a later write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
