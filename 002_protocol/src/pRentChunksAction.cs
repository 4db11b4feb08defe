/*
 * Rent request made of a required number of days plus a list of chunk positions.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pRentChunksAction")]
  public class pRentChunksAction : global::ProtoBuf.IExtensible
  {
    public pRentChunksAction() {}
    
    /// <summary>
    /// This list uses tag 2 even though it is declared first. Fields are matched by tag, so
    /// declaration order does not change the wire format. The list is read-only and filled in
    /// place, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pChunkPosition> _chunk_positions = new global::System.Collections.Generic.List<pChunkPosition>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chunk_positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pChunkPosition> chunk_positions
    {
      get { return _chunk_positions; }
    }
  
    /// <summary>
    /// Required, so field 1 is written even when it is 0. No range check is made here, so zero or
    /// negative days pass through.
    /// </summary>
    private int _days;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
