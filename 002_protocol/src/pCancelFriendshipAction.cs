namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pCancelFriendshipAction")]
  public class pCancelFriendshipAction : global::ProtoBuf.IExtensible
  {
    public pCancelFriendshipAction() {}

    private long _target_user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      get { return _target_user_id; }
      set { _target_user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
