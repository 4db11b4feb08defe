/*
 * A protobuf-net message holding one string at field 1, marked required so it is written on every
 * serialization.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pNotificationMessageEvent")]
  public class pNotificationMessageEvent : global::ProtoBuf.IExtensible
  {
    public pNotificationMessageEvent() {}

    /// <summary>
    /// Unlike the optional strings in other messages here, this getter does not turn null into an
    /// empty string.
    /// </summary>
    private string _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
