/*
 * Reports a change to a user, with a required nested pUserInfo at tag 1 and an optional online
 * flag at tag 2. The flag sits in a nullable bool, so "absent" differs from "false".
 * is_onlineSpecified reports presence, and the ShouldSerialize/Reset hooks let protobuf-net write
 * the field only when present.
 */
using System;
using ProtoBuf;
namespace protocol {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendUpdatedEvent")]
    public class pFriendUpdatedEvent : global::ProtoBuf.IExtensible
    {
        private pUserInfo _source;
        private bool? _is_online;

        private global::ProtoBuf.IExtension extensionObject;
        
        public pFriendUpdatedEvent() {}
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pUserInfo source
        {
            get { return _source; }
            set { _source = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_online", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_online
        {
            // An unset flag reads as false, the same as an explicit false; use is_onlineSpecified
            // to tell them apart.
            get { return _is_online ?? default(bool); }
            set { _is_online = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_onlineSpecified
        {
            get { return _is_online != null; }
            // Acts only when presence changes: true on an unset flag stores false (a fresh object
            // then writes false), and false clears it to null.
            set { if (value == (_is_online == null)) _is_online = value ? is_online : (bool?)null; }
        }
        private bool ShouldSerializeis_online() => is_onlineSpecified;
        private void Resetis_online() => is_onlineSpecified = false;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
