/*
 * Reports a failed registration with a required ActionError code and a repeated list of nickname
 * suggestions.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pRegisterFailedEvent")]
  public class pRegisterFailedEvent : global::ProtoBuf.IExtensible
  {
    public pRegisterFailedEvent() {}

    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    /// <summary>
    /// Never null, since it is readonly and built at construction. An empty list writes no field 2
    /// at all, and decoding appends each received string in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _suggested_nicknames = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"suggested_nicknames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> suggested_nicknames
    {
      get { return _suggested_nicknames; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
