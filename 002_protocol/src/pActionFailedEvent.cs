/*
 * A protobuf-net message reporting a failed action. It carries a required error code in field 1
 * and an optional action type in field 2, whose presence is tracked apart from its value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pActionFailedEvent")]
  public class pActionFailedEvent : global::ProtoBuf.IExtensible
  {
    public pActionFailedEvent() {}

    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    /// <summary>
    /// Null means field 2 is unset; the getter then yields 0, so check action_typeSpecified to tell
    /// an unset field from a real 0.
    /// </summary>
    private int? _action_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"action_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int action_type
    {
      get { return _action_type ?? default(int); }
      set { _action_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool action_typeSpecified
    {
      get { return _action_type != null; }
      // Acts only when the presence changes: true stores the current value (0 if unset), and false
      // clears it.
      set { if (value == (_action_type == null)) _action_type = value ? this.action_type : (int?)null; }
    }
    private bool ShouldSerializeaction_type() { return action_typeSpecified; }
    private void Resetaction_type() { action_typeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
