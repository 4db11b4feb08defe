/*
 * Login rejection carrying a required ActionError under tag 1 and an optional long ban_time_left
 * under tag 2, with ban_time_leftSpecified recording whether the second field is present.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pLoginFailedEvent")]
  public class pLoginFailedEvent : global::ProtoBuf.IExtensible
  {
    public pLoginFailedEvent() {}

    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private long? _ban_time_left;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ban_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ban_time_left
    {
      // Yields 0 when no ban time was sent, which looks the same as an explicit 0; check
      // ban_time_leftSpecified to tell them apart.
      get { return _ban_time_left ?? default(long); }
      set { _ban_time_left = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ban_time_leftSpecified
    {
      get { return _ban_time_left != null; }
      // Turning the flag on while the field is absent stores 0 and makes tag 2 be written; turning
      // it off discards any stored value; repeating the current state changes nothing.
      set { if (value == (_ban_time_left == null)) _ban_time_left = value ? this.ban_time_left : (long?)null; }
    }
    private bool ShouldSerializeban_time_left() { return ban_time_leftSpecified; }
    private void Resetban_time_left() { ban_time_leftSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
