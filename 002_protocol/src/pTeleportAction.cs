/*
 * Describes a teleport in which every field is optional: a target chunk position, a target user
 * id, a portal direction and two flags. The nested chunk position is left out when null. Each
 * scalar keeps a nullable backing field shared by its value property, its Specified flag and its
 * private ShouldSerialize/Reset helpers, and protobuf-net writes the scalar only while that field
 * is non-null. Readers therefore need the Specified flags to learn which targets the sender
 * actually set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pTeleportAction")]
  public class pTeleportAction : global::ProtoBuf.IExtensible
  {
    public pTeleportAction() {}

    private pChunkPosition _target_chunk_position = null;
    /// <summary>
    /// Null means field 1 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkPosition target_chunk_position
    {
      get { return _target_chunk_position; }
      set { _target_chunk_position = value; }
    }
    private long? _target_user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      // An unset user id reads as 0, the same as an explicit 0. Use target_user_idSpecified rather
      // than comparing with 0.
      get { return _target_user_id ?? default(long); }
      set { _target_user_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool target_user_idSpecified
    {
      get { return _target_user_id != null; }
      set { if (value == (_target_user_id == null)) _target_user_id = value ? this.target_user_id : (long?)null; }
    }
    private bool ShouldSerializetarget_user_id() { return target_user_idSpecified; }
    private void Resettarget_user_id() { target_user_idSpecified = false; }
    private pDirection? _portal_direction;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"portal_direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pDirection portal_direction
    {
      // Falls back to pDirection.NORTH when unset, so an absent direction and an explicit NORTH
      // read alike. Only portal_directionSpecified separates them.
      get { return _portal_direction ?? pDirection.NORTH; }
      set { _portal_direction = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portal_directionSpecified
    {
      get { return _portal_direction != null; }
      // Example: with nothing set, portal_directionSpecified = true stores NORTH through the
      // getter's fallback, and the field is then written as NORTH.
      set { if (value == (_portal_direction == null)) _portal_direction = value ? this.portal_direction : (pDirection?)null; }
    }
    private bool ShouldSerializeportal_direction() { return portal_directionSpecified; }
    private void Resetportal_direction() { portal_directionSpecified = false; }
    private bool? _needs_writable_chunk;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"needs_writable_chunk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needs_writable_chunk
    {
      // Absent and false read the same here. needs_writable_chunkSpecified tells whether the
      // sender included the flag.
      get { return _needs_writable_chunk ?? default(bool); }
      set { _needs_writable_chunk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool needs_writable_chunkSpecified
    {
      get { return _needs_writable_chunk != null; }
      set { if (value == (_needs_writable_chunk == null)) _needs_writable_chunk = value ? this.needs_writable_chunk : (bool?)null; }
    }
    private bool ShouldSerializeneeds_writable_chunk() { return needs_writable_chunkSpecified; }
    private void Resetneeds_writable_chunk() { needs_writable_chunkSpecified = false; }
    private bool? _ignores_time_limit;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ignores_time_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ignores_time_limit
    {
      get { return _ignores_time_limit ?? default(bool); }
      set { _ignores_time_limit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ignores_time_limitSpecified
    {
      get { return _ignores_time_limit != null; }
      // Setting true on an unset flag stores false and makes it serialized. Setting false clears
      // it, and repeating the current state changes nothing.
      set { if (value == (_ignores_time_limit == null)) _ignores_time_limit = value ? this.ignores_time_limit : (bool?)null; }
    }
    private bool ShouldSerializeignores_time_limit() { return ignores_time_limitSpecified; }
    private void Resetignores_time_limit() { ignores_time_limitSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
