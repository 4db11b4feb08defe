/*
 * Defines a protobuf-net message that carries two lists of pUserInfo entries: approved as field 1
 * and pending as field 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFriendListEvent")]
  public class pFriendListEvent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that have no matching member, so they are kept when the message is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The readonly list is never null, so protobuf-net adds decoded items through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pUserInfo> _approved = new global::System.Collections.Generic.List<pUserInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"approved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pUserInfo> approved
    {
      get { return _approved; }
    }
    private readonly global::System.Collections.Generic.List<pUserInfo> _pending = new global::System.Collections.Generic.List<pUserInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"pending", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pUserInfo> pending
    {
      get { return _pending; }
    }
    /// <summary>
    /// Creates the extension store only when createIfMissing asks for it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
