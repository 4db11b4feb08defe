/*
 * Describes a splash with a required nested pMapPosition at tag 1 and a required 32-bit integer at
 * tag 2. That integer uses plain signed varint encoding, so a negative value takes ten bytes on
 * the wire.
 */
using System;
using ProtoBuf;
namespace protocol {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSplashEvent")]
    public class pSplashEvent : global::ProtoBuf.IExtensible
    {
        private pMapPosition _position;
        private int _potion_metadata;

        private global::ProtoBuf.IExtension extensionObject;
        
        public pSplashEvent() {}
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pMapPosition position
        {
            get { return _position; }
            set { _position = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"potion_metadata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int potion_metadata
        {
            get { return _potion_metadata; }
            set { _potion_metadata = value;  }
        }
        /// <summary>
        /// Holds fields whose tags this type does not define, so that serializing again keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
