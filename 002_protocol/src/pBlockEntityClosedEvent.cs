/*
 * Defines an empty protobuf-net message with no declared fields, so only its arrival carries
 * meaning; an instance serializes to no bytes unless it holds unknown fields.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pBlockEntityClosedEvent")]
    public class pBlockEntityClosedEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds any fields read from the wire that this class does not declare, so they are
        /// written back out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
