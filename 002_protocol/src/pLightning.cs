/*
 * Message with two required int fields, strikes_count under tag 1 and ttl under tag 2, each
 * written as a plain varint even when zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pLightning")]
  public class pLightning : global::ProtoBuf.IExtensible
  {
    public pLightning() {}

    private int _strikes_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strikes_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int strikes_count
    {
      get { return _strikes_count; }
      set { _strikes_count = value; }
    }
    /// <summary>
    /// TwosComplement encodes a negative int as ten bytes, so values in this field cost least when
    /// kept non-negative.
    /// </summary>
    private int _ttl;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ttl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ttl
    {
      get { return _ttl; }
      set { _ttl = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
