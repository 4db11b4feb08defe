/*
 * Protobuf-net message for a hand gesture by one user, with the user id and gesture always written
 * and an optional item attached.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pHandEvent")]
  public class pHandEvent : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Starts at 0 and, being required, is written even if never set.
    /// </summary>
    private long _user_id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private HandGesture _gesture;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gesture", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HandGesture gesture
    {
      get { return _gesture; }
      set { _gesture = value; }
    }
    /// <summary>
    /// Field 4; a null item is treated as the default and not written, so readers of this message
    /// have to handle it being null.
    /// </summary>
    private pItem _item = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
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
