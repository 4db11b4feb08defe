/*
 * Carries one block entity as a protobuf-net message: which chunk it is in and its index within
 * that chunk, its kind, and up to three optional nested states for an inventory, a furnace and a
 * brewing stand. Each nested state is written only when its property is non-null, so any mix of
 * them may travel together. The field numbers in the ProtoMember attributes are the wire identity:
 * renaming a property is harmless, but renumbering one breaks older peers.
 */
namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pBlockEntity")]
  public class pBlockEntity : global::ProtoBuf.IExtensible
  {
    public pBlockEntity() {}

    /// <summary>
    /// Optional field 1; with DefaultValue(null), a null position is simply left out of the output.
    /// </summary>
    private pChunkPosition _chunk_position = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    private int _block_index;
    /// <summary>
    /// Required, so it is written even when 0; TwosComplement is a plain varint, so a negative
    /// index costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"block_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int block_index
    {
      get { return _block_index; }
      set { _block_index = value; }
    }
    private pBlockEntityType _type;
    /// <summary>
    /// The enum goes out as its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pBlockEntityType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private pInventory _inventory = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pInventory inventory
    {
      get { return _inventory; }
      set { _inventory = value; }
    }
    private pFurnace _furnace = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"furnace", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFurnace furnace
    {
      get { return _furnace; }
      set { _furnace = value; }
    }
    private pBrewingStand _brewing_stand = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brewing_stand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBrewingStand brewing_stand
    {
      get { return _brewing_stand; }
      set { _brewing_stand = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
