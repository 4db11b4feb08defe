/*
 * Pairs an exchange id with an optional count.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pExchangedItem")]
  public class pExchangedItem : global::ProtoBuf.IExtensible
  {
    public pExchangedItem() {}

    private int _exchange_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exchange_id
    {
      get { return _exchange_id; }
      set { _exchange_id = value; }
    }
    /// <summary>
    /// Nullable backing, so an unsent count stays distinct from an explicit 0.
    /// </summary>
    private int? _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      // An absent count reads as 0; countSpecified is the only way to tell it apart.
      get { return _count ?? default(int); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      // For example, setting countSpecified to true on a fresh instance stores 0, which is then
      // written as field 2; setting it to false discards any count.
      set { if (value == (_count == null)) _count = value ? this.count : (int?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
