/*
 * Describes an explosion by a required pMapPosition and an optional power value. Power is kept
 * nullable so an omitted value can be told apart from one explicitly set to zero.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pExplosionEvent")]
    public class pExplosionEvent : global::ProtoBuf.IExtensible
    {
        private pMapPosition _position;
        /// <summary>
        /// Null means power was not supplied; the public getter turns that into 0.0.
        /// </summary>
        private double? _power;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pMapPosition position
        {
            get { return _position; }
            set { _position = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double power
        {
            // Yields 0.0 for both an absent and an explicit zero power; powerSpecified is the only
            // way to tell them apart.
            get { return _power ?? default(double); }
            set { _power = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool powerSpecified
        {
            get { return _power != null; }
            // Changes state only on a transition: setting true when null stores 0.0 and marks
            // power present, while setting false when it holds 3.5 discards the value.
            set { if (value == (_power == null)) _power = value ? power : (double?)null; }
        }
        /// <summary>
        /// Lets protobuf-net skip field 2 entirely while power is unset.
        /// </summary>
        private bool ShouldSerializepower() { return powerSpecified; }
        private void Resetpower() { powerSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
