/*
 * Carries an updated pMapEntity, nested under required field 1, and an optional source entity id
 * in field 2. The optional id is nullable internally so an absent source differs from a source id
 * of 0. Reading source_entity_id alone cannot tell them apart; source_entity_idSpecified can.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pMapEntityUpdatedEvent")]
    public class pMapEntityUpdatedEvent : global::ProtoBuf.IExtensible
    {
        private pMapEntity _entity;
        /// <summary>
        /// Null means field 2 was not received or has been cleared.
        /// </summary>
        private long? _source_entity_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pMapEntity entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"source_entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long source_entity_id
        {
            // Returns 0 when unset, the same as a real id of 0.
            get { return _source_entity_id ?? default(long); }
            set { _source_entity_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool source_entity_idSpecified
        {
            get { return _source_entity_id != null; }
            // A null id becomes 0 and present when set to true; an existing id such as 12 becomes
            // null when set to false; repeating the current state changes nothing.
            set { if (value == (_source_entity_id == null)) _source_entity_id = value ? source_entity_id : (long?)null; }
        }
        /// <summary>
        /// Makes protobuf-net skip field 2 while no source id is set.
        /// </summary>
        private bool ShouldSerializesource_entity_id() { return source_entity_idSpecified; }
        private void Resetsource_entity_id() { source_entity_idSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
