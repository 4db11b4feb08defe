/*
 * Message with no fields of its own. Its encoded form is empty apart from any unknown fields kept
 * in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pLeaveMapAction")]
  public class pLeaveMapAction : global::ProtoBuf.IExtensible
  {
    public pLeaveMapAction() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
