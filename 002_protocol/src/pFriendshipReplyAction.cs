/*
 * Answers a friendship request from the target user with an accept or decline flag.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendshipReplyAction")]
  public class pFriendshipReplyAction : global::ProtoBuf.IExtensible
  {
    public pFriendshipReplyAction() {}

    private long _target_user_id;
    /// <summary>
    /// Plain varint of the user id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      get { return _target_user_id; }
      set { _target_user_id = value; }
    }
    private bool _is_accepted;
    /// <summary>
    /// Required, so false is still written as a varint 0 rather than left out; a reader cannot
    /// mistake a refusal for a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_accepted
    {
      get { return _is_accepted; }
      set { _is_accepted = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
