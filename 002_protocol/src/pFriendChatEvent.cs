/*
 * Pairs a source user id, a signed varint at tag 1, with message text at tag 2, both required, as
 * a protobuf-net contract; fields with unknown tags go to an extension object made only when
 * needed.
 */
using System;
using ProtoBuf;
namespace protocol {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendChatEvent")]
    public class pFriendChatEvent : global::ProtoBuf.IExtensible
    {
        private long _source_user_id;
        private string _message;

        private global::ProtoBuf.IExtension extensionObject;
        
        public pFriendChatEvent() {}
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long source_user_id
        {
            get { return _source_user_id; }
            set { _source_user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// protobuf-net stores fields with unrecognised tags here, creating the holder only when
        /// createIfMissing is true, so they survive a decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
