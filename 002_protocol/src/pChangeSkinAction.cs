/*
 * Message carrying one integer skin value as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pChangeSkinAction")]
  public class pChangeSkinAction : global::ProtoBuf.IExtensible
  {
    public pChangeSkinAction() {}

    /// <summary>
    /// TwosComplement encodes the int as a plain varint. A negative skin value therefore costs ten
    /// bytes on the wire.
    /// </summary>
    private int _skin;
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
