/*
 * Carries the source user's info as a required nested pUserInfo at tag 1; unknown fields are kept
 * in a lazily made extension object so they round-trip.
 */
using System;
using ProtoBuf;
namespace protocol {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendshipCancelledEvent")]
    public class pFriendshipCancelledEvent : global::ProtoBuf.IExtensible
    {
        private pUserInfo _source;

        private global::ProtoBuf.IExtension extensionObject;
        
        public pFriendshipCancelledEvent() {}
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pUserInfo source
        {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// The holder is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
