/*
 * Message that names an exchange by a required integer id, plus an optional amount whose presence
 * is tracked apart from its value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pExchangeAction")]
  public class pExchangeAction : global::ProtoBuf.IExtensible
  {
    public pExchangeAction() {}

    private int _exchange_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exchange_id
    {
      get { return _exchange_id; }
      set { _exchange_id = value; }
    }
    /// <summary>
    /// Null means the amount was never set. The getter then reports 0, and ShouldSerializeamount
    /// tells protobuf-net to leave out field 2, so an unset amount and an explicit 0 differ on the
    /// wire.
    /// </summary>
    private int? _amount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount
    {
      get { return _amount ?? default(int); }
      set { _amount = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool amountSpecified
    {
      get { return _amount != null; }
      // This setter acts only when the flag actually changes. True on an unset field stores the
      // getter value, 0, and false clears it to null. For example, amount = 5 followed by
      // amountSpecified = false leaves amount reading 0 and not sent.
      set { if (value == (_amount == null)) _amount = value ? this.amount : (int?)null; }
    }
    private bool ShouldSerializeamount() { return amountSpecified; }
    private void Resetamount() { amountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
