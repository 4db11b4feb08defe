/*
 * Reports a nickname change with two optional strings, the new value in field 1 and the old one in
 * field 2. Each is kept nullable internally, so "not sent" differs from "sent empty", while the
 * public getters return "" in both cases. Each field's Specified property exposes that difference
 * and controls whether the field is written.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pNicknameCorrectedEvent")]
    public class pNicknameCorrectedEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 is absent; an empty string means it was sent but empty.
        /// </summary>
        private string _new_value;
        private string _old_value;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"new_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string new_value
        {
            // Substitutes "" for an absent value so callers never get null.
            get { return _new_value ?? ""; }
            set { _new_value = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool new_valueSpecified
        {
            get { return _new_value != null; }
            // Setting true on a null value stores "" and marks it sent. Setting false on a value
            // such as "Bob" clears it so field 1 is omitted.
            set { if (value == (_new_value == null)) _new_value = value ? new_value : null; }
        }
        /// <summary>
        /// Field 1 is written only when this returns true.
        /// </summary>
        private bool ShouldSerializenew_value() { return new_valueSpecified; }
        private void Resetnew_value() { new_valueSpecified = false; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"old_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string old_value
        {
            // Returns "" if field 2 was not sent.
            get { return _old_value ?? ""; }
            set { _old_value = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool old_valueSpecified
        {
            get { return _old_value != null; }
            // Same transition rule as new_valueSpecified, applied to field 2.
            set { if (value == (_old_value == null)) _old_value = value ? old_value : null; }
        }
        private bool ShouldSerializeold_value() { return old_valueSpecified; }
        /// <summary>
        /// Clears old_value through its Specified setter.
        /// </summary>
        private void Resetold_value() { old_valueSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
