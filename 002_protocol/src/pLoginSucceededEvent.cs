/*
 * Login success message with an optional pUserAccountInfo under tag 1, omitted when null, and a
 * required long session_secret under tag 2 that is always written.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pLoginSucceededEvent")]
  public class pLoginSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pLoginSucceededEvent() {}

    private pUserAccountInfo _user_account_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUserAccountInfo user_account_info
    {
      get { return _user_account_info; }
      set { _user_account_info = value; }
    }
    /// <summary>
    /// Declared after user_account_info but numbered 2; wire order and compatibility follow the tag
    /// numbers, not the order of members in the class.
    /// </summary>
    private long _session_secret;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"session_secret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long session_secret
    {
      get { return _session_secret; }
      set { _session_secret = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
