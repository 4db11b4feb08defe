/*
 * Defines the session-restore action: a user_id and a session_secret, both 64-bit integers written
 * as varints.
 */
namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRestoreUserSessionAction : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Serialized under field 1; a value of 0 is still emitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public long user_id { get; set; }
        
        /// <summary>
        /// Serialized under field 2; like user_id, it is written on every call, whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public long session_secret { get; set; }
        
        /// <summary>
        /// Keeps any unknown fields from the wire so that they are emitted again after fields 1 and
        /// 2.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
