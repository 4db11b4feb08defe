/*
 * Request to set the title of one chunk. It holds a required nested position and a required title
 * string.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSetChunkTitleAction")]
  public class pSetChunkTitleAction : global::ProtoBuf.IExtensible
  {
    public pSetChunkTitleAction() {}

    /// <summary>
    /// Required nested message, written as field 1.
    /// </summary>
    private pChunkPosition _chunk_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// Stored exactly as given. This class applies no length or content checks.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
