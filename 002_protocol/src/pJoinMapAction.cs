/*
 * Join request that carries a required flag and an optional chunk position. Unknown wire fields
 * are kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pJoinMapAction")]
  public class pJoinMapAction : global::ProtoBuf.IExtensible
  {
    public pJoinMapAction() {}
    
    /// <summary>
    /// Because the field is required, field 1 is written every time, even when the flag is false.
    /// </summary>
    private bool _should_restore_last_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"should_restore_last_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool should_restore_last_position
    {
      get { return _should_restore_last_position; }
      set { _should_restore_last_position = value; }
    }
    /// <summary>
    /// Optional nested message. If it is left null, field 2 is left out, and a reader gets null,
    /// not an empty position.
    /// </summary>
    private pChunkPosition _chunk_position = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(pChunkPosition))]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
