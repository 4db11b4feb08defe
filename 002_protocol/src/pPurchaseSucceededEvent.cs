/*
 * Reports a successful purchase with a required receipt string and a repeated list of product ids.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPurchaseSucceededEvent")]
  public class pPurchaseSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pPurchaseSucceededEvent() {}

    private string _receipt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    /// <summary>
    /// The list is readonly and created up front, so product_id is never null. Callers fill it with
    /// Add, and protobuf-net appends decoded ids to this same list. Without IsPacked, each id is
    /// written with its own tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _product_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> product_id
    {
      get { return _product_id; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
