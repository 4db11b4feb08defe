/*
 * Message carrying two optional nested pProcess values, one under wire tag 1 and one under tag 2,
 * serialized by protobuf-net. Either value may be null, and a null value is left off the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFurnace")]
  public class pFurnace : global::ProtoBuf.IExtensible
  {
    public pFurnace() {}

    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire, so 1 and 2 must stay matched
    /// with whatever decodes this message.
    /// </summary>
    private pProcess _fuel_burning_process = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fuel_burning_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pProcess fuel_burning_process
    {
      get { return _fuel_burning_process; }
      set { _fuel_burning_process = value; }
    }
    private pProcess _item_burning_process = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_burning_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pProcess item_burning_process
    {
      get { return _item_burning_process; }
      set { _item_burning_process = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
