/*
 * Protobuf-net message reporting a user's new map position, with optional flags for whether the
 * move is instant and which movement type applies. The optional members sit in nullable fields
 * whose Specified properties and ShouldSerialize methods keep unset values off the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPlayerMoveEvent")]
  public class pPlayerMoveEvent : global::ProtoBuf.IExtensible
  {
    
    private long _user_id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Required nested message with no initial value, so callers assign it before the event is
    /// serialized.
    /// </summary>
    private pMapPosition _player_position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pMapPosition player_position
    {
      get { return _player_position; }
      set { _player_position = value; }
    }
    private bool? _is_instant;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_instant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_instant
    {
      // Absent reads as false, identical to an explicit false; is_instantSpecified is the only way
      // to tell them apart.
      get { return _is_instant ?? default(bool); }
      set { _is_instant = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_instantSpecified
    {
      get { return _is_instant != null; }
      set { if(value == (_is_instant==null)) {_is_instant = value ? this.is_instant : (bool?)null; }}
    }
    private bool ShouldSerializeis_instant() { return is_instantSpecified; }
    private void Resetis_instant() { is_instantSpecified = false; }
    
    private pMovementType? _type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pMovementType type
    {
      // Absent yields default(pMovementType), the enum's zero value, whatever member that is.
      get { return _type ?? default(pMovementType); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // True on an absent type stores that zero value and marks it present; false on a present
      // type clears it.
      set { if(value == (_type==null)) {_type = value ? this.type : (pMovementType?)null; }}
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
