/*
 * Success reply with a required long tick under tag 2 and an optional pPlayerInfo under tag 3; tag
 * 1 is not used by this class.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pJoinMapSucceededEvent")]
  public class pJoinMapSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pJoinMapSucceededEvent() {}

    private long _tick;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    /// <summary>
    /// A null player_info is not written, so a receiver must cope with it being null after
    /// decoding.
    /// </summary>
    private pPlayerInfo _player_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerInfo player_info
    {
      get { return _player_info; }
      set { _player_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
