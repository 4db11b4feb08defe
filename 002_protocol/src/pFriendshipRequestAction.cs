/*
 * Sends a friendship request to one user, optionally with a message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendshipRequestAction")]
  public class pFriendshipRequestAction : global::ProtoBuf.IExtensible
  {
    public pFriendshipRequestAction() {}

    private long _target_user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      get { return _target_user_id; }
      set { _target_user_id = value; }
    }
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      // An unsent message reads as an empty string, so messageSpecified is needed to tell it from
      // an empty one that was sent.
      get { return _message ?? ""; }
      set { _message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageSpecified
    {
      get { return _message != null; }
      // Setting true on an unset message stores an empty string, which is then written as field 2;
      // setting false clears it to null; repeating the current state changes nothing.
      set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
    }
    /// <summary>
    /// Read by protobuf-net to decide whether to write field 2.
    /// </summary>
    private bool ShouldSerializemessage() { return messageSpecified; }
    private void Resetmessage() { messageSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
