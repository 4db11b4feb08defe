/*
 * Updates one private chest slot, pairing a required slot index with the pItemStack now stored
 * there. Both values travel in the same message, so a single slot change arrives as one unit.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pPrivateChestUpdatedEvent")]
    public class pPrivateChestUpdatedEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Plain int that defaults to 0, which is also a valid-looking index if the field is left
        /// unset.
        /// </summary>
        private int _slot;
        private pItemStack _item_stack;
        
        /// <summary>
        /// Varint encoding; a negative slot number would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }
        /// <summary>
        /// Nested submessage; the getter returns whatever reference was set, possibly null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"item_stack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pItemStack item_stack
        {
            get { return _item_stack; }
            set { _item_stack = value; }
        }
        /// <summary>
        /// Unknown fields from the wire are retained here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
