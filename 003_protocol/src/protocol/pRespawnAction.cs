/*
 * Defines the respawn action, a message with no declared fields that carries only optional
 * extension data.
 */
namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRespawnAction : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Unknown fields read from the wire are stored here and written back after the type check.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
