/*
 * Ping message with one optional flag. A nullable backing field tracks whether the flag was set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPingAction")]
  public class pPingAction : global::ProtoBuf.IExtensible
  {
    public pPingAction() {}

    /// <summary>
    /// Null means the flag was not sent. The getter then reports false, so only
    /// is_user_activeSpecified separates "not sent" from an explicit false.
    /// </summary>
    private bool? _is_user_active;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_user_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_user_active
    {
      get { return _is_user_active ?? default(bool); }
      set { _is_user_active = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_user_activeSpecified
    {
      get { return _is_user_active != null; }
      // Setting true on an unset flag stores false, so field 1 is then written as false. Setting
      // false clears the value and stops the field being written.
      set { if (value == (_is_user_active == null)) _is_user_active = value ? this.is_user_active : (bool?)null; }
    }
    private bool ShouldSerializeis_user_active() { return is_user_activeSpecified; }
    private void Resetis_user_active() { is_user_activeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
