/*
 * Reports a failed exchange: the ActionError reason, which exchange it was, and optionally how
 * much inventory space was free.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pExchangeFailedEvent")]
  public class pExchangeFailedEvent : global::ProtoBuf.IExtensible
  {
    public pExchangeFailedEvent() {}

    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private int _exchange_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exchange_id
    {
      get { return _exchange_id; }
      set { _exchange_id = value; }
    }
    /// <summary>
    /// Stored as int? so that absence can be told apart from a real 0; the field is written only
    /// when it holds a value.
    /// </summary>
    private int? _available_inventory_space;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"available_inventory_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int available_inventory_space
    {
      // When nothing was sent this returns 0, which looks the same as a genuine zero, so check
      // available_inventory_spaceSpecified first.
      get { return _available_inventory_space ?? default(int); }
      set { _available_inventory_space = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool available_inventory_spaceSpecified
    {
      get { return _available_inventory_space != null; }
      // Setting true while unset stores 0, setting false while set clears it to null, and setting
      // the current state again does nothing.
      set { if (value == (_available_inventory_space == null)) _available_inventory_space = value ? this.available_inventory_space : (int?)null; }
    }
    /// <summary>
    /// protobuf-net's ShouldSerialize hook for field 3.
    /// </summary>
    private bool ShouldSerializeavailable_inventory_space() { return available_inventory_spaceSpecified; }
    private void Resetavailable_inventory_space() { available_inventory_spaceSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
