/*
 * Reports a completed teleport with an optional nested pMapPosition as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pTeleportSucceededEvent")]
  public class pTeleportSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pTeleportSucceededEvent() {}

    /// <summary>
    /// Null by default. A null position is not written, and after decoding it stays null if the
    /// sender left it out.
    /// </summary>
    private pMapPosition _player_position = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapPosition player_position
    {
      get { return _player_position; }
      set { _player_position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
