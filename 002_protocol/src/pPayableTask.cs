/*
 * Protobuf-net contract describing a task that pays coins: type and reward are required, while the
 * two string links are optional. The optional strings track presence by null, so their public
 * getters never return null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPayableTask")]
  public class pPayableTask : global::ProtoBuf.IExtensible
  {
    
    private pPayableTaskType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pPayableTaskType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Written as a varint on every serialization, including a reward of 0.
    /// </summary>
    private long _reward_coins;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reward_coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long reward_coins
    {
      get { return _reward_coins; }
      set { _reward_coins = value; }
    }
    private string _url = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url
    {
      // An absent url reads as an empty string; assigning null clears presence, while assigning an
      // empty string marks it present and writes a zero-length field.
      get { return _url ?? ""; }
      set { _url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool urlSpecified
    {
      get { return _url != null; }
      // Marking true on an absent url stores the getter's empty string; marking false on a present
      // one sets it back to null.
      set { if(value == (_url==null)) {_url = value ? this.url : null; }}
    }
    private bool ShouldSerializeurl() { return urlSpecified; }
    private void Reseturl() { urlSpecified = false; }
    
    /// <summary>
    /// Same presence rules as url, under field 4.
    /// </summary>
    private string _image_url = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"image_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string image_url
    {
      get { return _image_url ?? ""; }
      set { _image_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool image_urlSpecified
    {
      get { return _image_url != null; }
      set { if(value == (_image_url==null)) {_image_url = value ? this.image_url : null; }}
    }
    private bool ShouldSerializeimage_url() { return image_urlSpecified; }
    private void Resetimage_url() { image_urlSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
