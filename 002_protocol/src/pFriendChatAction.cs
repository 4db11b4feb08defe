/*
 * Sends a chat message to one user, named by target_user_id.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendChatAction")]
  public class pFriendChatAction : global::ProtoBuf.IExtensible
  {
    public pFriendChatAction() {}

    private long _target_user_id;
    /// <summary>
    /// Plain varint, required, so id 0 is written; a negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      get { return _target_user_id; }
      set { _target_user_id = value; }
    }
    private string _message;
    /// <summary>
    /// Required here, whereas the message in a friendship request is optional and reads as empty
    /// when unset; this getter returns null if never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
