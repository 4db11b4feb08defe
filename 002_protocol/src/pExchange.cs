/*
 * Defines the protobuf-net contract for an exchange entry. It has four required fields (id, key,
 * price, type) and three optional ones (revenue_amount, parent_id, inventory_item_type). Each
 * optional field is kept in a nullable backing field, and its public property reads as zero when
 * the field is unset. A paired Specified flag and the ShouldSerialize and Reset methods let the
 * serializer tell an absent field from an explicit zero. Unmapped wire fields go to an extension
 * object through IExtensible.
 */
namespace protocol {
    using System;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"pExchange")]
    public class pExchange : global::ProtoBuf.IExtensible {
        private int _id;
        private string _key;
        private long _price;
        private ExchangeType _type;
        /// <summary>
        /// Null means the field is absent from the message, which is distinct from a stored 0.
        /// </summary>
        private long? _revenue_amount;
        private int? _parent_id;
        private int? _inventory_item_type;
        public pExchange() {
        }
        /// <summary>
        /// TwosComplement writes plain varints rather than zigzag, so a negative id or price costs
        /// ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"key", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"price", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long price {
            get {
                return this._price;
            }
            set {
                this._price = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ExchangeType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"revenue_amount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long revenue_amount {
            get {
                // An unset field reads as 0, so callers must check revenue_amountSpecified to tell
                // absent from zero.
                return this._revenue_amount ?? default(long);
            }
            set {
                // Any assignment, including 0, marks the field as present.
                this._revenue_amount = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool revenue_amountSpecified {
            get {
                return this._revenue_amount != null;
            }
            set {
                bool useValue = value;
                // Acts only when the flag actually changes. Setting true on an absent field stores
                // the getter's fallback, 0. Setting false drops the stored value.
                if ((useValue != (this._revenue_amount != null))) {
                    this._revenue_amount = useValue ? this.revenue_amount : ((long?)(null));
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this method by naming convention and writes field 5 only when it
        /// returns true.
        /// </summary>
        private bool ShouldSerializerevenue_amount() {
            return this.revenue_amountSpecified;
        }
        /// <summary>
        /// Found by the same convention; clearing the flag returns the field to absent.
        /// </summary>
        private void Resetrevenue_amount() {
            this.revenue_amountSpecified = false;
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"parent_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int parent_id {
            get {
                return this._parent_id ?? default(int);
            }
            set {
                // Assigning 0 still counts as present and is written as field 6.
                this._parent_id = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool parent_idSpecified {
            get {
                return this._parent_id != null;
            }
            set {
                bool useValue = value;
                if ((useValue != (this._parent_id != null))) {
                    // Same toggle as revenue_amountSpecified: true on an absent field stores 0,
                    // and false discards the value.
                    this._parent_id = useValue ? this.parent_id : ((int?)(null));
                }
            }
        }
        private bool ShouldSerializeparent_id() {
            return this.parent_idSpecified;
        }
        private void Resetparent_id() {
            this.parent_idSpecified = false;
        }
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name=@"inventory_item_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int inventory_item_type {
            get {
                return this._inventory_item_type ?? default(int);
            }
            set {
                this._inventory_item_type = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool inventory_item_typeSpecified {
            get {
                return this._inventory_item_type != null;
            }
            set {
                bool useValue = value;
                if ((useValue != (this._inventory_item_type != null))) {
                    // Enabling the flag on an absent inventory_item_type records 0, since that is
                    // what the getter returns.
                    this._inventory_item_type = useValue ? this.inventory_item_type : ((int?)(null));
                }
            }
        }
        private bool ShouldSerializeinventory_item_type() {
            return this.inventory_item_typeSpecified;
        }
        private void Resetinventory_item_type() {
            this.inventory_item_typeSpecified = false;
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not map; it stays null until the
        /// call below creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through IExtensible.
        /// With createIfMissing false, it does not allocate a store when none exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
