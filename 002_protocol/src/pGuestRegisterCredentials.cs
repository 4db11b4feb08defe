/*
 * Registration message holding a required device_id under tag 1 and an optional nickname under tag
 * 2, with a Specified flag tracking whether nickname is present.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pGuestRegisterCredentials")]
  public class pGuestRegisterCredentials : global::ProtoBuf.IExtensible
  {
    public pGuestRegisterCredentials() {}

    private string _device_id;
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
      // Any assignment, even of "", marks nickname as present and it is then written; only a null
      // field counts as absent.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get { return _nickname != null; }
      set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; }
    }
    /// <summary>
    /// protobuf-net looks these two methods up by name to decide whether to write field 2 and how
    /// to clear it, so their names must track the property.
    /// </summary>
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
