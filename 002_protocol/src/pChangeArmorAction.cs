namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pChangeArmorAction")]
  public class pChangeArmorAction : global::ProtoBuf.IExtensible
  {
    public pChangeArmorAction() {}

    private int _source_slot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int source_slot
    {
      get { return _source_slot; }
      set { _source_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
