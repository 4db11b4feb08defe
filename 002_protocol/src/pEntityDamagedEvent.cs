/*
 * Describes damage to one entity, with a required id in field 1 and three optional fields. Each
 * optional value sits in a nullable backing field, so "not sent" and "sent as default" stay
 * distinct. A public getter hides that difference by returning 0, false or the enum default, while
 * the matching Specified property reveals it and, through ShouldSerialize, decides whether the
 * field is written. Callers that must tell "absent" from "zero" have to read the Specified flags.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pEntityDamagedEvent")]
    public class pEntityDamagedEvent : global::ProtoBuf.IExtensible
    {
        private long _entity_id;
        /// <summary>
        /// Null means field 2 was not received or was cleared; this is what the Specified property
        /// tests.
        /// </summary>
        private long? _attacker_id;
        private bool? _isFatal;
        private pDamageType? _damage_type;
        
        /// <summary>
        /// Required and always written, so an id of 0 still appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long entity_id
        {
            get { return _entity_id; }
            set { _entity_id = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"attacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long attacker_id
        {
            // Returns 0 when field 2 is absent, which is indistinguishable from a real 0 unless
            // attacker_idSpecified is checked.
            get { return _attacker_id ?? default(long); }
            set { _attacker_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool attacker_idSpecified
        {
            get { return _attacker_id != null; }
            // Acts only when the requested state differs from the current one. With the field
            // null, setting true stores the getter's 0, so field 2 is then sent as 0. With it
            // holding 42, setting true keeps 42, and setting false returns it to null.
            set { if (value == (_attacker_id == null)) _attacker_id = value ? attacker_id : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls this private method by its ShouldSerialize name pattern and writes
        /// field 2 only when it returns true, so an unset value is omitted instead of sent as 0.
        /// </summary>
        private bool ShouldSerializeattacker_id() { return attacker_idSpecified; }
        /// <summary>
        /// Clears the field by going through the Specified setter, which nulls the backing value.
        /// </summary>
        private void Resetattacker_id() { attacker_idSpecified = false; }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isFatal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isFatal
        {
            // Absent reads as false, the same as an explicit false; isFatalSpecified tells them
            // apart.
            get { return _isFatal ?? false; }
            set { _isFatal = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool isFatalSpecified
        {
            get { return _isFatal != null; }
            set { if (value == (_isFatal == null)) _isFatal = value ? isFatal : (bool?)null; }
        }
        private bool ShouldSerializeisFatal() { return isFatalSpecified; }
        private void ResetisFatal() { isFatalSpecified = false; }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"damage_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public pDamageType damage_type
        {
            // Falls back to pDamageType's default member, the one with value 0, when field 4 was
            // not sent.
            get { return _damage_type ?? default(pDamageType); }
            set { _damage_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool damage_typeSpecified
        {
            get { return _damage_type != null; }
            set { if (value == (_damage_type == null)) _damage_type = value ? damage_type : (pDamageType?)null; }
        }
        private bool ShouldSerializedamage_type() { return damage_typeSpecified; }
        private void Resetdamage_type() { damage_typeSpecified = false; }
        /// <summary>
        /// Unknown fields from the wire land here so they can be written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
