/*
 * Wire message that carries a single string, receipt, as protobuf-net field 1. Any fields read
 * from the wire that match no member are kept in the extension object, so they survive when the
 * message is written out again.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pAmazonPurchaseAction")]
  public class pAmazonPurchaseAction : global::ProtoBuf.IExtensible
  {
    public pAmazonPurchaseAction() {}
    
    private string _receipt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
