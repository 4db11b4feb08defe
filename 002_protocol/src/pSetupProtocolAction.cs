/*
 * Handshake message with a required protocol version, app version and app platform, then optional
 * market, bundle id and language. Each optional string uses null to mean "not set": the getter
 * returns an empty string in that case, and the Specified property reports presence. The
 * ShouldSerialize and Reset members let protobuf-net skip the field or clear it.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSetupProtocolAction")]
  public class pSetupProtocolAction : global::ProtoBuf.IExtensible
  {
    public pSetupProtocolAction() {}

    /// <summary>
    /// Required varint field 1, written even when it is 0.
    /// </summary>
    private int _protocol_version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocol_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int protocol_version
    {
      get { return _protocol_version; }
      set { _protocol_version = value; }
    }
    private string _app_version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"app_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string app_version
    {
      get { return _app_version; }
      set { _app_version = value; }
    }
    private string _app_platform;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"app_platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string app_platform
    {
      get { return _app_platform; }
      set { _app_platform = value; }
    }
    /// <summary>
    /// Null until assigned. While null, market is not written and reads as an empty string.
    /// </summary>
    private string _market = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"market", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string market
    {
      get { return _market ?? ""; }
      set { _market = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool marketSpecified
    {
      get { return _market != null; }
      // This setter only flips presence. True on an unset field stores an empty string, so an
      // empty field 4 is sent. False sets it back to null. For example, market = "x" followed by
      // marketSpecified = false leaves market reading "" and field 4 left out.
      set { if (value == (_market == null)) _market = value ? this.market : (string)null; }
    }
    private bool ShouldSerializemarket() { return marketSpecified; }
    private void Resetmarket() { marketSpecified = false; }

    /// <summary>
    /// Uses the same null-means-absent rule as market, applied to field 5.
    /// </summary>
    private string _bundle_id = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bundle_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bundle_id
    {
      get { return _bundle_id ?? ""; }
      set { _bundle_id = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bundle_idSpecified
    {
      get { return _bundle_id != null; }
      set { if (value == (_bundle_id == null)) _bundle_id = value ? this.bundle_id : (string)null; }
    }
    private bool ShouldSerializebundle_id() { return bundle_idSpecified; }
    private void Resetbundle_id() { bundle_idSpecified = false; }

    /// <summary>
    /// Uses the same rule for field 6. Assigning an empty string causes an empty value to be
    /// written, which is different from leaving the field null.
    /// </summary>
    private string _language = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language
    {
      get { return _language ?? ""; }
      set { _language = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool languageSpecified
    {
      get { return _language != null; }
      set { if (value == (_language == null)) _language = value ? this.language : (string)null; }
    }
    private bool ShouldSerializelanguage() { return languageSpecified; }
    private void Resetlanguage() { languageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
