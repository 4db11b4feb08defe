namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRentChunksFailedEvent : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as UNDEFINED_ACTION_ERROR rather than the enum's default; Read assigns it only
        /// when field 1 arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(ActionError.UNDEFINED_ACTION_ERROR)]
        public ActionError error_code { get; set; } = ActionError.UNDEFINED_ACTION_ERROR;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
