namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pRegisterSucceededEvent")]
  public class pRegisterSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pRegisterSucceededEvent() {}

    private pCredentialsType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pCredentialsType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private pGuestLoginCredentials _guest_login_credentials = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guest_login_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pGuestLoginCredentials guest_login_credentials
    {
      get { return _guest_login_credentials; }
      set { _guest_login_credentials = value; }
    }
    private pFacebookLoginCredentials _facebook_login_credentials = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"facebook_login_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFacebookLoginCredentials facebook_login_credentials
    {
      get { return _facebook_login_credentials; }
      set { _facebook_login_credentials = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
