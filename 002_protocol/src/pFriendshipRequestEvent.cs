/*
 * Carries a friendship request from a user along with an optional text message. The message is
 * kept nullable internally, so "no message" and "empty message" stay distinct even though both
 * read as "".
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pFriendshipRequestEvent")]
    public class pFriendshipRequestEvent : global::ProtoBuf.IExtensible
    {
        private pUserInfo _source;
        private string _message;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pUserInfo source
        {
            get { return _source; }
            set { _source = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            // Never returns null: an absent message reads as the empty string.
            get { return _message ?? ""; }
            set { _message = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            // Setting true on a null message stores "" and marks it present, so an empty string is
            // then sent. Setting false on a message such as "hi" drops it back to null, so it is
            // omitted.
            set { if (value == (_message == null)) _message = value ? message : null; }
        }
        /// <summary>
        /// protobuf-net writes field 2 only when this returns true, i.e. only when a message was
        /// assigned, even an empty one.
        /// </summary>
        private bool ShouldSerializemessage() { return messageSpecified; }
        /// <summary>
        /// Clears the message through the Specified setter.
        /// </summary>
        private void Resetmessage() { messageSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
