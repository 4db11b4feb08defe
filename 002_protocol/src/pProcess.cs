/*
 * Describes an activity with a required active flag and two optional 64-bit times, serialized by
 * protobuf-net from the attributes. Each optional time has a nullable backing field that acts as
 * the single source of truth. The value property, its Specified flag and the private
 * ShouldSerialize/Reset pair all read or write that field. protobuf-net calls ShouldSerialize to
 * decide whether to write the time.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pProcess")]
  public class pProcess : global::ProtoBuf.IExtensible
  {
    public pProcess() {}

    private bool _is_active;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_active
    {
      get { return _is_active; }
      set { _is_active = value; }
    }
    private long? _start_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_time
    {
      // Reads 0 both when the field was absent and when it was sent as 0. Check
      // start_timeSpecified to tell the two apart.
      get { return _start_time ?? default(long); }
      set { _start_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      // Setting true on an unset field stores the current default of 0, and setting false clears
      // it. Setting the state it already has does nothing, so a stored value survives
      // start_timeSpecified = true.
      set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (long?)null; }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }
    private long? _end_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_time
    {
      get { return _end_time ?? default(long); }
      set { _end_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified
    {
      get { return _end_time != null; }
      set { if (value == (_end_time == null)) _end_time = value ? this.end_time : (long?)null; }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
