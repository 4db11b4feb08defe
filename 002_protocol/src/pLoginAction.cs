/*
 * Login request made of a required credentials type and two optional credential messages, one for
 * guest and one for Facebook. Nothing here ties type to which credential is filled. Both, one or
 * neither may be set, and each is written only when it is non-null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pLoginAction")]
  public class pLoginAction : global::ProtoBuf.IExtensible
  {
    public pLoginAction() {}

    /// <summary>
    /// The enum is written as varint field 1 on every serialisation, including when it holds its
    /// zero value.
    /// </summary>
    private pCredentialsType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pCredentialsType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Null by default, so field 2 is absent unless a guest credential is assigned.
    /// </summary>
    private pGuestLoginCredentials _guest_login_credentials = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guest_login_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pGuestLoginCredentials))]
    public pGuestLoginCredentials guest_login_credentials
    {
      get { return _guest_login_credentials; }
      set { _guest_login_credentials = value; }
    }
    /// <summary>
    /// Null by default, so field 3 is absent unless a Facebook credential is assigned.
    /// </summary>
    private pFacebookLoginCredentials _facebook_login_credentials = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"facebook_login_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pFacebookLoginCredentials))]
    public pFacebookLoginCredentials facebook_login_credentials
    {
      get { return _facebook_login_credentials; }
      set { _facebook_login_credentials = value; }
    }
    /// <summary>
    /// Holds fields this class does not know, so a read-then-write round trip keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
