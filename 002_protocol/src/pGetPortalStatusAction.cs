/*
 * Single-field message whose required pDirection goes out under tag 1 as the enum's integer value
 * in a plain varint; IsRequired makes protobuf-net write it even when it holds the enum's zero
 * value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pGetPortalStatusAction")]
  public class pGetPortalStatusAction : global::ProtoBuf.IExtensible
  {
    public pGetPortalStatusAction() {}

    private pDirection _direction;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pDirection direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
