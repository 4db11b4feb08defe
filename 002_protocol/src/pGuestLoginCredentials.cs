/*
 * Credentials message with a required long id under tag 1, a required string auth_key under tag 2
 * and an optional device_id under tag 3, serialized by protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pGuestLoginCredentials")]
  public class pGuestLoginCredentials : global::ProtoBuf.IExtensible
  {
    public pGuestLoginCredentials() {}

    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _auth_key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"auth_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auth_key
    {
      get { return _auth_key; }
      set { _auth_key = value; }
    }
    private string _device_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // Returns "" when the field is absent, so an empty string and a missing device_id look the
      // same here; check device_idSpecified to tell them apart.
      get { return _device_id ?? ""; }
      set { _device_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      // Acts only when the flag would change: setting true on a null field stores "" (what the
      // getter yields), and setting false drops the value so field 3 is omitted.
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
