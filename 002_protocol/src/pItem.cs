/*
 * Item description with a required int type under tag 1 and an optional int metadata under tag 2,
 * whose presence is tracked apart from its value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pItem")]
  public class pItem : global::ProtoBuf.IExtensible
  {
    public pItem() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int? _metadata;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"metadata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int metadata
    {
      // Reads 0 both when metadata is absent and when it was set to 0; metadataSpecified separates
      // the two cases.
      get { return _metadata ?? default(int); }
      set { _metadata = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool metadataSpecified
    {
      get { return _metadata != null; }
      // Only a change of state does anything: setting true on an absent field stores 0, and
      // setting false clears it so tag 2 is skipped.
      set { if (value == (_metadata == null)) _metadata = value ? this.metadata : (int?)null; }
    }
    private bool ShouldSerializemetadata() { return metadataSpecified; }
    private void Resetmetadata() { metadataSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
