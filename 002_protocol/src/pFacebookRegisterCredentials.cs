/*
 * Holds the details for registering an account: a required device id, external account id and
 * access token, plus an optional nickname.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFacebookRegisterCredentials")]
  public class pFacebookRegisterCredentials : global::ProtoBuf.IExtensible
  {
    public pFacebookRegisterCredentials() {}

    private string _device_id;
    /// <summary>
    /// Field 1 is required here, unlike device_id in the login credentials, where it is optional
    /// field 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value; }
    }
    private string _nickname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      // Unset reads as an empty string, so a caller cannot tell unset from an empty nickname
      // without nicknameSpecified.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get { return _nickname != null; }
      // Setting true on an unset nickname stores an empty string that will then be written;
      // setting false clears it to null so field 2 is skipped.
      set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; }
    }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    /// <summary>
    /// Reset clears the nickname by turning its Specified flag off.
    /// </summary>
    private void Resetnickname() { nicknameSpecified = false; }
    private string _facebook_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"facebook_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facebook_id
    {
      get { return _facebook_id; }
      set { _facebook_id = value; }
    }
    private string _access_token;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string access_token
    {
      get { return _access_token; }
      set { _access_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
