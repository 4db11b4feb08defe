/*
 * Defines the rent-success event, a message with no declared fields whose only content is any
 * extension data it carries.
 */
namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRentChunksSucceededEvent : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds unknown fields captured while reading; it stays null until something requests it
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
