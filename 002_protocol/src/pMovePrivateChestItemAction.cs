/*
 * A protobuf-net message with the same slot, item type, count, direction flag and optional target
 * slot as the inventory move, but with no chunk position or block index. Field numbers therefore
 * start at 1 for source_slot and run to 5. Fields 1 to 4 are always written, and field 5 only when
 * set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pMovePrivateChestItemAction")]
  public class pMovePrivateChestItemAction : global::ProtoBuf.IExtensible
  {
    public pMovePrivateChestItemAction() {}

    private int _source_slot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int source_slot
    {
      get { return _source_slot; }
      set { _source_slot = value; }
    }
    private int _item_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_type
    {
      get { return _item_type; }
      set { _item_type = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private bool _to_player_inventory;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"to_player_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool to_player_inventory
    {
      get { return _to_player_inventory; }
      set { _to_player_inventory = value; }
    }
    /// <summary>
    /// Absent and zero differ only here. A reader gets 0 from target_slot either way, and only
    /// target_slotSpecified shows whether field 5 arrived.
    /// </summary>
    private int? _target_slot;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int target_slot
    {
      get { return _target_slot ?? default(int); }
      set { _target_slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool target_slotSpecified
    {
      get { return _target_slot != null; }
      // Example: with field 5 absent, assigning true stores 0, so a slot of 0 goes out. Assigning
      // false after target_slot = 3 drops the 3 and nothing is sent.
      set { if (value == (_target_slot == null)) _target_slot = value ? this.target_slot : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this before writing field 5. Resettarget_slot clears the value back to
    /// absent.
    /// </summary>
    private bool ShouldSerializetarget_slot() { return target_slotSpecified; }
    private void Resettarget_slot() { target_slotSpecified = false; }
    /// <summary>
    /// Unrecognised fields read from the wire land here and are written back on the next
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
