/*
 * Carries a single required 64-bit tick counter as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pUpdateTickEvent")]
  public class pUpdateTickEvent : global::ProtoBuf.IExtensible
  {
    public pUpdateTickEvent() {}

    private long _tick;
    /// <summary>
    /// Written on every serialize as a plain varint without ZigZag, so negative values cost ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
