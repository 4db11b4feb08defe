/*
 * Movement report with a required position and timestamp, then an optional landing flag, movement
 * type and body contacts. Each optional scalar uses a nullable backing field plus Specified,
 * ShouldSerialize and Reset members, which protobuf-net and XmlSerializer check to decide whether
 * to write it. The nested contacts message is written only when it is non-null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPlayerMoveAction")]
  public class pPlayerMoveAction : global::ProtoBuf.IExtensible
  {
    public pPlayerMoveAction() {}

    /// <summary>
    /// Required nested message, written as field 1.
    /// </summary>
    private pMapPosition _player_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pMapPosition player_position
    {
      get { return _player_position; }
      set { _player_position = value; }
    }
    /// <summary>
    /// Sent as a two's-complement varint, so a negative value costs ten bytes.
    /// </summary>
    private long _moved_at;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"moved_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long moved_at
    {
      get { return _moved_at; }
      set { _moved_at = value; }
    }
    /// <summary>
    /// Null marks the flag as unset, and the getter falls back to false.
    /// </summary>
    private bool? _is_landing;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_landing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_landing
    {
      get { return _is_landing ?? default(bool); }
      set { _is_landing = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_landingSpecified
    {
      get { return _is_landing != null; }
      // This setter only flips presence. True on an unset flag stores false, which makes field 3
      // present. False drops the value.
      set { if (value == (_is_landing == null)) _is_landing = value ? this.is_landing : (bool?)null; }
    }
    private bool ShouldSerializeis_landing() { return is_landingSpecified; }
    private void Resetis_landing() { is_landingSpecified = false; }
    
    /// <summary>
    /// Enum at tag 4, left out until it is assigned. The getter falls back to the enum's zero
    /// value.
    /// </summary>
    private pMovementType? _type;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pMovementType type
    {
      get { return _type ?? default(pMovementType); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Follows the same flip-only rule as is_landingSpecified, applied to field 4.
      set { if (value == (_type == null)) _type = value ? this.type : (pMovementType?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    /// <summary>
    /// Null by default, which keeps field 5 out of the output.
    /// </summary>
    private pBodyContacts _bodyContacts = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"bodyContacts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pBodyContacts))]
    public pBodyContacts bodyContacts
    {
      get { return _bodyContacts; }
      set { _bodyContacts = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
