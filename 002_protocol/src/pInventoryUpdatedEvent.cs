/*
 * Reports inventory changes as two repeated fields, slot numbers and item stacks, plus an optional
 * flag. The class neither pairs the lists nor checks that they have equal length; any link between
 * their entries is left to the code that fills and reads them.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pInventoryUpdatedEvent")]
    public class pInventoryUpdatedEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null and never replaced; deserialization appends the received slot numbers into
        /// this list.
        /// </summary>
        private readonly List<int> _slot = new List<int>();
        /// <summary>
        /// No IsPacked, so each int is written with its own field tag as a plain varint, where a
        /// negative slot would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> slot
        {
            get { return _slot; }
        }
      
        /// <summary>
        /// Also readonly and appended to on read; its order is kept exactly as on the wire.
        /// </summary>
        private readonly List<pItemStack> _item_stack = new List<pItemStack>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"item_stack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pItemStack> item_stack
        {
            get { return _item_stack; }
        }
      
        private bool? _breaking_happened;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"breaking_happened", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool breaking_happened
        {
            // Reads false both when the flag is absent and when it was sent as false.
            get { return _breaking_happened ?? false; }
            set { _breaking_happened = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool breaking_happenedSpecified
        {
            get { return _breaking_happened != null; }
            // Setting true while unset stores false as an explicit value; setting false while it
            // holds true clears it so field 3 is omitted.
            set { if (value == (_breaking_happened == null)) _breaking_happened = value ? breaking_happened : (bool?)null; }
        }
        /// <summary>
        /// Decides whether field 3 is written at all.
        /// </summary>
        private bool ShouldSerializebreaking_happened() { return breaking_happenedSpecified; }
        private void Resetbreaking_happened() { breaking_happenedSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
