namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pShootAction")]
  public class pShootAction : global::ProtoBuf.IExtensible
  {
    public pShootAction() {}

    private pMapPosition _projectile_position = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"projectile_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapPosition projectile_position
    {
      get { return _projectile_position; }
      set { _projectile_position = value; }
    }
    private pVector _vector = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pVector vector
    {
      get { return _vector; }
      set { _vector = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
