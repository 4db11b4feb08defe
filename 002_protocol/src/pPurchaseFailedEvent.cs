/*
 * Reports a failed purchase as three required protobuf fields: an ActionError code, a receipt
 * string and a retry flag.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPurchaseFailedEvent")]
  public class pPurchaseFailedEvent : global::ProtoBuf.IExtensible
  {
    public pPurchaseFailedEvent() {}

    private ActionError _error_code;
    /// <summary>
    /// The ActionError enum goes on the wire as its integer value in varint form, as TwosComplement
    /// specifies.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private string _receipt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    private bool _should_retry;
    /// <summary>
    /// A plain bool with no nullable backing, so after decoding a missing value and false look the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"should_retry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool should_retry
    {
      get { return _should_retry; }
      set { _should_retry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
