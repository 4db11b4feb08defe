namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pBrewingStand")]
  public class pBrewingStand : global::ProtoBuf.IExtensible
  {
    public pBrewingStand() {}

    private pProcess _brewing_process = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"brewing_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pProcess brewing_process
    {
      get { return _brewing_process; }
      set { _brewing_process = value; }
    }
    private int _fuelLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fuelLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fuelLevel
    {
      get { return _fuelLevel; }
      set { _fuelLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
