/*
 * Message that describes a hand gesture, with an optional item slot and an optional item. The
 * gesture is always written as field 1. The slot is written only after it is set, and the item
 * only while it is non-null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pHandAction")]
  public class pHandAction : global::ProtoBuf.IExtensible
  {
    public pHandAction() {}

    /// <summary>
    /// The enum travels as its numeric value in a varint.
    /// </summary>
    private HandGesture _gesture;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gesture", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HandGesture gesture
    {
      get { return _gesture; }
      set { _gesture = value; }
    }
    /// <summary>
    /// Null marks the slot as unset, and the getter then returns 0. Check item_slotSpecified to
    /// tell slot 0 apart from no slot at all.
    /// </summary>
    private int? _item_slot;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"item_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_slot
    {
      get { return _item_slot ?? default(int); }
      set { _item_slot = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_slotSpecified
    {
      get { return _item_slot != null; }
      // Setting true on an unset slot stores 0, so field 2 gets written. Setting false discards
      // any value and stops the field being sent.
      set { if (value == (_item_slot == null)) _item_slot = value ? this.item_slot : (int?)null; }
    }
    private bool ShouldSerializeitem_slot() { return item_slotSpecified; }
    private void Resetitem_slot() { item_slotSpecified = false; }

    /// <summary>
    /// Defaults to null. While it stays null, protobuf-net writes no field 3 and the reader gets
    /// null back.
    /// </summary>
    private pItem _item = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pItem))]
    public pItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
