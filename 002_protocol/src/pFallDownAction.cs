/*
 * Reports a fall: how far the fall was and, optionally, where it landed.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFallDownAction")]
  public class pFallDownAction : global::ProtoBuf.IExtensible
  {
    public pFallDownAction() {}

    private float _fall_height;
    /// <summary>
    /// FixedSize writes the float as four bytes; because the field is required, a height of 0 is
    /// still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fall_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fall_height
    {
      get { return _fall_height; }
      set { _fall_height = value; }
    }
    private pMapPosition _landing_position = null;
    /// <summary>
    /// Optional nested message; when null, field 2 is omitted and a reader gets null for the
    /// landing position.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"landing_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapPosition landing_position
    {
      get { return _landing_position; }
      set { _landing_position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
