/*
 * A protobuf-net message with two optional fields, a nested chunk position and a string. Neither
 * is written unless set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPlayerTestAction")]
  public class pPlayerTestAction : global::ProtoBuf.IExtensible
  {
    public pPlayerTestAction() {}

    private pChunkPosition _chunk_position = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// A null backing value marks field 2 as absent. The getter hides that by returning an empty
    /// string, so test messageSpecified instead of comparing to empty.
    /// </summary>
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message ?? ""; }
      set { _message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageSpecified
    {
      get { return _message != null; }
      // Setting true on a null message stores the empty string, which is then sent as a
      // zero-length field 2. Setting false drops any text.
      set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
    }
    /// <summary>
    /// protobuf-net checks this before writing field 2. An explicitly assigned empty string still
    /// counts as set and is sent.
    /// </summary>
    private bool ShouldSerializemessage() { return messageSpecified; }
    private void Resetmessage() { messageSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
