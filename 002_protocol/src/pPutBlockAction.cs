/*
 * Request to place a block. The chunk is identified by a nested position message, the block by an
 * index, and block_tdl supplies one more integer. All three fields are required and written every
 * time.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPutBlockAction")]
  public class pPutBlockAction : global::ProtoBuf.IExtensible
  {
    public pPutBlockAction() {}

    private pChunkPosition _chunk_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// A plain varint int. No range check is made here, so any int, including a negative one, is
    /// accepted and sent.
    /// </summary>
    private int _block_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"block_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int block_index
    {
      get { return _block_index; }
      set { _block_index = value; }
    }
    private int _block_tdl;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"block_tdl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int block_tdl
    {
      get { return _block_tdl; }
      set { _block_tdl = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
