/*
 * Reports a failed block placement with a single required ActionError code as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPutBlockFailedEvent")]
  public class pPutBlockFailedEvent : global::ProtoBuf.IExtensible
  {
    public pPutBlockFailedEvent() {}

    private ActionError _error_code;
    /// <summary>
    /// Encoded as the enum's integer varint. An instance that was never set carries the enum's
    /// underlying zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
