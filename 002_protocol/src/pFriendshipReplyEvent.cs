/*
 * Answers a friendship request, naming the replying user and whether the request was accepted.
 * Both fields are required and have no Specified flags, so there is no separate "unset" state.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pFriendshipReplyEvent")]
    public class pFriendshipReplyEvent : global::ProtoBuf.IExtensible
    {
        private pUserInfo _source;
        /// <summary>
        /// A plain bool, so an instance that was never filled reads as declined.
        /// </summary>
        private bool _is_accepted;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pUserInfo source
        {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// Required, so protobuf-net writes false explicitly instead of leaving the field out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"is_accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_accepted
        {
            get { return _is_accepted; }
            set { _is_accepted = value; }
        }
        /// <summary>
        /// Keeps wire fields unknown to this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
