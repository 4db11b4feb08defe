namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pBonusGrantedEvent")]
  public class pBonusGrantedEvent : global::ProtoBuf.IExtensible
  {
    public pBonusGrantedEvent() {}

    private pBonusType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pBonusType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _amount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
