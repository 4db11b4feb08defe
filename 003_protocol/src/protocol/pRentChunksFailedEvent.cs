namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRentChunksFailedEvent : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as USER_NOT_LOGGED_IN, the first member, rather than the enum's default; Read
        /// assigns it only when field 1 arrives. (ActionError has no UNDEFINED_ACTION_ERROR.)
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(ActionError.USER_NOT_LOGGED_IN)]
        public ActionError error_code { get; set; } = ActionError.USER_NOT_LOGGED_IN;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
