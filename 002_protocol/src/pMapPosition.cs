/*
 * Position on the map made of an optional pChunkPosition under tag 1 plus required x, y and z
 * floats and integer yaw and pitch, all written through protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pMapPosition")]
  public class pMapPosition : global::ProtoBuf.IExtensible
  {
    public pMapPosition() {}

    private pChunkPosition _chunk_position = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// FixedSize floats always cost four bytes each, and because x, y and z are required, they are
    /// written even when 0.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    private float _z;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z
    {
      get { return _z; }
      set { _z = value; }
    }
    /// <summary>
    /// ZigZag maps signed ints to unsigned before varint encoding, so small negatives stay short:
    /// -1 becomes 1 and 1 becomes 2, both one byte, where TwosComplement would spend ten bytes on
    /// -1.
    /// </summary>
    private int _yaw;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"yaw", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int yaw
    {
      get { return _yaw; }
      set { _yaw = value; }
    }
    /// <summary>
    /// pitch follows the same ZigZag rule, so -64 encodes as 127 in one byte while 64 encodes as
    /// 128 in two.
    /// </summary>
    private int _pitch;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"pitch", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int pitch
    {
      get { return _pitch; }
      set { _pitch = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
