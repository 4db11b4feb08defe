namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pUserAccountUpdatedEvent")]
  public class pUserAccountUpdatedEvent : global::ProtoBuf.IExtensible
  {
    public pUserAccountUpdatedEvent() {}

    private pUserAccountInfo _user_account_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUserAccountInfo user_account_info
    {
      get { return _user_account_info; }
      set { _user_account_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
