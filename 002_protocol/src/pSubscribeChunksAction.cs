/*
 * Subscription request that holds a list of chunk positions as repeated field 1. Unknown wire
 * fields are kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSubscribeChunksAction")]
  public class pSubscribeChunksAction : global::ProtoBuf.IExtensible
  {
    public pSubscribeChunksAction() {}
    
    /// <summary>
    /// The list is created once, with no setter, so protobuf-net appends incoming positions to it.
    /// An empty list writes nothing.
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
