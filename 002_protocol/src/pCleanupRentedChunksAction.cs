/*
 * Message that lists chunk positions as repeated field 1. Unknown wire fields are kept in the
 * extension object for the next write.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pCleanupRentedChunksAction")]
  public class pCleanupRentedChunksAction : global::ProtoBuf.IExtensible
  {
    public pCleanupRentedChunksAction() {}
    
    /// <summary>
    /// The list is created once and has no setter, so callers and protobuf-net both add to it in
    /// place. An empty list writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pChunkPosition> _chunk_positions = new global::System.Collections.Generic.List<pChunkPosition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"chunk_positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pChunkPosition> chunk_positions
    {
      get { return _chunk_positions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
