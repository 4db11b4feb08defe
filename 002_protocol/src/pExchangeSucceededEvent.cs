/*
 * Confirms that the exchange with the given id went through.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pExchangeSucceededEvent")]
  public class pExchangeSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pExchangeSucceededEvent() {}

    private int _exchange_id;
    /// <summary>
    /// Required and written as a plain varint, so id 0 is still sent; a negative id would take ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exchange_id
    {
      get { return _exchange_id; }
      set { _exchange_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
