namespace protocol
{
  /// <summary>
  /// No fields: the message kind alone is the signal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSuicideAction")]
  public class pSuicideAction : global::ProtoBuf.IExtensible
  {
    public pSuicideAction() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
