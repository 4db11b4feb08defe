/*
 * Sends a product list as a repeated pProduct field; an empty list puts nothing on the wire for
 * field 1.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pProductsUpdatedEvent")]
    public class pProductsUpdatedEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created at construction, so it is never null and deserialization appends
        /// into it.
        /// </summary>
        private readonly List<pProduct> _products = new List<pProduct>();
        /// <summary>
        /// Repeated field without a setter; replace contents through the list's own methods.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pProduct> products
        {
            get { return _products; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
