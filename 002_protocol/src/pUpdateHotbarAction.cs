/*
 * Sends a hotbar as one repeated list of integers, which is the message's only field.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pUpdateHotbarAction")]
  public class pUpdateHotbarAction : global::ProtoBuf.IExtensible
  {
    public pUpdateHotbarAction() {}

    /// <summary>
    /// Order is kept both on the wire and on decode. The list is never null, and callers change its
    /// contents rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _hotbar = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"hotbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hotbar
    {
      get { return _hotbar; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
