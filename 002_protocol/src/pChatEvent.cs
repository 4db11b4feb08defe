/*
 * Delivers a chat line from one user, with an optional language tag that is sent only when it has
 * been set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pChatEvent")]
  public class pChatEvent : global::ProtoBuf.IExtensible
  {
    public pChatEvent() {}

    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _language;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language
    {
      // An unset language reads as an empty string, so only languageSpecified tells unset apart
      // from an explicit empty value.
      get { return _language ?? ""; }
      set { _language = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool languageSpecified
    {
      get { return _language != null; }
      // Setting true on an unset field stores the getter's empty string, and setting false clears
      // it to null; setting the state it already has changes nothing.
      set { if (value == (_language == null)) _language = value ? this.language : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 3.
    /// </summary>
    private bool ShouldSerializelanguage() { return languageSpecified; }
    private void Resetlanguage() { languageSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
