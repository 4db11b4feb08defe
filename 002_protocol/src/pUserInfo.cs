/*
 * Protobuf-net contract for a user's public profile: id, nickname and skin are required, while the
 * online flag is optional and held in a nullable field so an unsent status stays distinct from
 * offline.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pUserInfo")]
  public class pUserInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Starts at 0 and is always written because it is required.
    /// </summary>
    private long _id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _nickname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _skin;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin
    {
      get { return _skin; }
      set { _skin = value; }
    }
    private bool? _is_online;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_online", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_online
    {
      // Absent reads as false, the same as offline; is_onlineSpecified tells whether a status was
      // actually set or received.
      get { return _is_online ?? default(bool); }
      set { _is_online = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_onlineSpecified
    {
      get { return _is_online != null; }
      // Setting true on an absent flag stores false and marks it present; setting false on a
      // present one clears it back to unset.
      set { if(value == (_is_online==null)) {_is_online = value ? this.is_online : (bool?)null; }}
    }
    private bool ShouldSerializeis_online() { return is_onlineSpecified; }
    private void Resetis_online() { is_onlineSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
