/*
 * A protobuf-net message carrying only a 64-bit user id at field 1, written on every serialization
 * even when it is 0.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPlayerRemovedEvent")]
  public class pPlayerRemovedEvent : global::ProtoBuf.IExtensible
  {
    public pPlayerRemovedEvent() {}

    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here so they are not lost on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
