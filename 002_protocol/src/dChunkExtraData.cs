/*
 * Carries two repeated protobuf-net message lists, block entities under field 1 and map entities
 * under field 2, plus a holder for fields this contract does not declare. Both lists exist from
 * construction and have no setter, so callers and the deserializer fill them in place, and an
 * empty list writes nothing.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dChunkExtraData")]
  public class dChunkExtraData : global::ProtoBuf.IExtensible
  {
    
    private readonly global::System.Collections.Generic.List<pBlockEntity> _block_entity = new global::System.Collections.Generic.List<pBlockEntity>();
    [global::ProtoBuf.ProtoMember(1, Name=@"block_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pBlockEntity> block_entity
    {
      get { return _block_entity; }
    }
  		
    private readonly global::System.Collections.Generic.List<pMapEntity> _map_entity = new global::System.Collections.Generic.List<pMapEntity>();
    [global::ProtoBuf.ProtoMember(2, Name=@"map_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pMapEntity> map_entity
    {
      get { return _map_entity; }
    }
  		
    /// <summary>
    /// Holds unknown fields kept from deserialization so they are written back out; the library
    /// creates it lazily when it passes createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
