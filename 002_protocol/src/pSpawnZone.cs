/*
 * Protobuf-net contract naming a spawn zone by its center chunk position, with a list of language
 * strings attached.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSpawnZone")]
  public class pSpawnZone : global::ProtoBuf.IExtensible
  {
    
    private pChunkPosition _center;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"center", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition center
    {
      get { return _center; }
      set { _center = value; }
    }
    /// <summary>
    /// Repeated field 2 with no setter; it is never null, may be empty, and deserializing into an
    /// existing instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _language = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> language
    {
      get { return _language; }
    }
  		
    /// <summary>
    /// Required but given no initial value, so it stays null until assigned.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
