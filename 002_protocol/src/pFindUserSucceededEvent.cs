/*
 * Returns a user search result as a repeated list of pUserInfo under field 1; an empty list writes
 * nothing for that field.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pFindUserSucceededEvent")]
    public class pFindUserSucceededEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null; deserialization appends into
        /// this same instance instead of replacing it.
        /// </summary>
        private readonly List<pUserInfo> _result = new List<pUserInfo>();
        /// <summary>
        /// Repeated field with no setter: callers fill it through Add, not by assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pUserInfo> result
        {
            get { return _result; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
