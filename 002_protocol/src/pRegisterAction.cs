/*
 * Registration request that mirrors login: a required credentials type and optional guest or
 * Facebook register credentials. Each credential is written only when it is non-null. The class
 * does not check that the credentials set match the type.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pRegisterAction")]
  public class pRegisterAction : global::ProtoBuf.IExtensible
  {
    public pRegisterAction() {}

    /// <summary>
    /// The enum is written as varint field 1 every time.
    /// </summary>
    private pCredentialsType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pCredentialsType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Null by default, so field 2 is omitted unless a guest credential is assigned.
    /// </summary>
    private pGuestRegisterCredentials _guest_register_credentials = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guest_register_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pGuestRegisterCredentials))]
    public pGuestRegisterCredentials guest_register_credentials
    {
      get { return _guest_register_credentials; }
      set { _guest_register_credentials = value; }
    }
    /// <summary>
    /// Null by default, so field 3 is omitted unless a Facebook credential is assigned.
    /// </summary>
    private pFacebookRegisterCredentials _facebook_register_credentials = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"facebook_register_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pFacebookRegisterCredentials))]
    public pFacebookRegisterCredentials facebook_register_credentials
    {
      get { return _facebook_register_credentials; }
      set { _facebook_register_credentials = value; }
    }
    /// <summary>
    /// Keeps fields that are not mapped to members, so they are written back on the next
    /// serialisation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
