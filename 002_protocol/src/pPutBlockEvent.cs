/*
 * Describes placing a block into a chunk as a protobuf-net message. The chunk position,
 * block_index and block_tdl are required and always written, while user_id is optional and written
 * only when set.
 */
namespace protocol
{

	using Serializer = ProtoBuf.Serializer;




	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPutBlockEvent")]
  public class pPutBlockEvent : global::ProtoBuf.IExtensible
  {
    public pPutBlockEvent() {}



    private pChunkPosition _chunk_position;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// block_index and block_tdl are plain ints encoded as varints, so a negative value takes ten
    /// bytes on the wire.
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
    private long? _user_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id ?? default(long); }
      set { _user_id = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Uses the same presence rule as the other optional members. Setting true while unset stores
      // 0 and makes the member present, setting false clears it, and a request matching the
      // current state leaves it untouched.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (long?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    /// <summary>
    /// Keeps unknown fields read from the wire and is created only when first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
