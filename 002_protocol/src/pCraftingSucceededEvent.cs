/*
 * Signals successful crafting with an empty protobuf message; no data travels besides the message
 * itself and any unknown fields it preserves.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pCraftingSucceededEvent")]
    public class pCraftingSucceededEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Filled only when deserialization meets field numbers not declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
