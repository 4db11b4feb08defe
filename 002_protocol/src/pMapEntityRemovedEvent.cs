/*
 * Announces removal of a map entity by its required id, with an optional consumer_id in field 2.
 * The nullable backing field keeps "no consumer sent" distinct from a consumer id of 0.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pMapEntityRemovedEvent")]
    public class pMapEntityRemovedEvent : global::ProtoBuf.IExtensible
    {
        private long _id;
        /// <summary>
        /// Null when field 2 is absent; the Specified flag and the ShouldSerialize hook both read
        /// this.
        /// </summary>
        private long? _consumer_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consumer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long consumer_id
        {
            // Gives 0 when no consumer id was sent, so 0 is ambiguous without
            // consumer_idSpecified.
            get { return _consumer_id ?? default(long); }
            set { _consumer_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool consumer_idSpecified
        {
            get { return _consumer_id != null; }
            // Only transitions do anything: setting true while null stores 0 and marks it sent,
            // while setting false while it holds 7 discards the 7.
            set { if (value == (_consumer_id == null)) _consumer_id = value ? consumer_id : (long?)null; }
        }
        /// <summary>
        /// Omits field 2 from the output while consumer_id is unset.
        /// </summary>
        private bool ShouldSerializeconsumer_id() { return consumer_idSpecified; }
        /// <summary>
        /// Unsets consumer_id by way of the Specified setter.
        /// </summary>
        private void Resetconsumer_id() { consumer_idSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
