/*
 * Protobuf-net contract recording progress on one task kind: a required task type, an optional
 * long lastDoneAt and an optional daily count. Optional members keep presence in nullable fields,
 * exposed through Specified properties and the name-matched ShouldSerialize and Reset methods that
 * protobuf-net uses to leave absent values off the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dRewardedTask")]
  public class dRewardedTask : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required, so it is written on every serialization, even when it holds the enum's zero value.
    /// </summary>
    private pPayableTaskType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pPayableTaskType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long? _lastDoneAt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastDoneAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastDoneAt
    {
      // Absent reads as 0, the same as an explicit 0; check lastDoneAtSpecified to tell them
      // apart.
      get { return _lastDoneAt ?? default(long); }
      set { _lastDoneAt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastDoneAtSpecified
    {
      get { return _lastDoneAt != null; }
      set { if(value == (_lastDoneAt==null)) {_lastDoneAt = value ? this.lastDoneAt : (long?)null; }}
    }
    private bool ShouldSerializelastDoneAt() { return lastDoneAtSpecified; }
    private void ResetlastDoneAt() { lastDoneAtSpecified = false; }
    
    private int? _dailyDoneCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dailyDoneCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dailyDoneCount
    {
      get { return _dailyDoneCount ?? default(int); }
      set { _dailyDoneCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dailyDoneCountSpecified
    {
      get { return _dailyDoneCount != null; }
      // Setting true on an absent count stores 0 and marks it present; setting false on a present
      // count discards the stored value.
      set { if(value == (_dailyDoneCount==null)) {_dailyDoneCount = value ? this.dailyDoneCount : (int?)null; }}
    }
    private bool ShouldSerializedailyDoneCount() { return dailyDoneCountSpecified; }
    private void ResetdailyDoneCount() { dailyDoneCountSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
