/*
 * Confirms a skin change and carries the resulting skin number as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pChangeSkinSucceededEvent")]
  public class pChangeSkinSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pChangeSkinSucceededEvent() {}

    private int _skin;
    /// <summary>
    /// Required and written as a plain varint, so skin 0 is still sent, while a negative number
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin
    {
      get { return _skin; }
      set { _skin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
