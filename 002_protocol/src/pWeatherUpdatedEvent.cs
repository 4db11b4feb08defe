/*
 * Carries a weather state in one required field at tag 1, encoded in two's-complement varint form;
 * unknown fields are kept in a lazily made extension object.
 */
using System;
using ProtoBuf;
namespace protocol {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pWeatherUpdatedEvent")]
    public class pWeatherUpdatedEvent : global::ProtoBuf.IExtensible
    {
        private pWeatherState _state;

        private global::ProtoBuf.IExtension extensionObject;
        
        public pWeatherUpdatedEvent() {}
        

        /// <summary>
        /// Because the field is required, the state is written even when it holds its default
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public pWeatherState state
        {
            get { return _state; }
            set { _state = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
