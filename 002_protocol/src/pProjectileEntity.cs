/*
 * Protobuf-net contract for a projectile's state: where and how fast it started, how many ticks
 * have passed since the shot, whether it is stuck, who fired it, and an optional fast flag. The
 * first five fields are required and always written; only is_fast tracks presence.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pProjectileEntity")]
  public class pProjectileEntity : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Position and velocity are nested messages with no initial value, so both need assigning
    /// before serialization.
    /// </summary>
    private pMapPosition _initial_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"initial_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pMapPosition initial_position
    {
      get { return _initial_position; }
      set { _initial_position = value; }
    }
    private pVector _initial_velocity;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"initial_velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pVector initial_velocity
    {
      get { return _initial_velocity; }
      set { _initial_velocity = value; }
    }
    /// <summary>
    /// A double, so fractional tick counts are kept.
    /// </summary>
    private double _ticks_since_shot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ticks_since_shot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ticks_since_shot
    {
      get { return _ticks_since_shot; }
      set { _ticks_since_shot = value; }
    }
    /// <summary>
    /// Required bool: false is still written, unlike the optional is_fast below.
    /// </summary>
    private bool _is_stuck;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_stuck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_stuck
    {
      get { return _is_stuck; }
      set { _is_stuck = value; }
    }
    private long _shooter_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"shooter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long shooter_id
    {
      get { return _shooter_id; }
      set { _shooter_id = value; }
    }
    private bool? _is_fast;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_fast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_fast
    {
      // Absent reads as false; assigning any value, false included, makes it present and written.
      get { return _is_fast ?? default(bool); }
      set { _is_fast = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_fastSpecified
    {
      get { return _is_fast != null; }
      // Changes something only when the requested presence differs from the current one.
      set { if(value == (_is_fast==null)) {_is_fast = value ? this.is_fast : (bool?)null; }}
    }
    private bool ShouldSerializeis_fast() { return is_fastSpecified; }
    private void Resetis_fast() { is_fastSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
