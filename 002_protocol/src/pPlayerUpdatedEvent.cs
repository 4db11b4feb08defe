/*
 * A protobuf-net message about one user, keyed by a 64-bit user id that is always written, with
 * every other field optional. Reference-typed fields are absent when null. Value fields keep a
 * nullable backing store, so a sender writes only what it assigns. A receiver reads absent values
 * as 0, false or an empty string unless it checks the matching Specified property. Field number 4
 * is not used.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pPlayerUpdatedEvent")]
  public class pPlayerUpdatedEvent : global::ProtoBuf.IExtensible
  {
    public pPlayerUpdatedEvent() {}

    /// <summary>
    /// Required field 1 is sent even when 0, so every copy of this message names a user.
    /// </summary>
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Null means field 2 was not sent, and receivers get null rather than a default position.
    /// </summary>
    private pMapPosition _player_position = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapPosition player_position
    {
      get { return _player_position; }
      set { _player_position = value; }
    }
    private string _player_nickname;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_nickname
    {
      // Absent and empty look alike through this getter, and player_nicknameSpecified tells them
      // apart.
      get { return _player_nickname ?? ""; }
      set { _player_nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool player_nicknameSpecified
    {
      get { return _player_nickname != null; }
      set { if (value == (_player_nickname == null)) _player_nickname = value ? this.player_nickname : (string)null; }
    }
    private bool ShouldSerializeplayer_nickname() { return player_nicknameSpecified; }
    private void Resetplayer_nickname() { player_nicknameSpecified = false; }
    /// <summary>
    /// Tag 5 follows tag 3 directly. A field 4 arriving from a peer maps to no member and ends up
    /// in the extension object.
    /// </summary>
    private int? _player_skin;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_skin
    {
      get { return _player_skin ?? default(int); }
      set { _player_skin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool player_skinSpecified
    {
      get { return _player_skin != null; }
      // Turning the flag on with no skin set stores 0, so skin 0 is then sent.
      set { if (value == (_player_skin == null)) _player_skin = value ? this.player_skin : (int?)null; }
    }
    private bool ShouldSerializeplayer_skin() { return player_skinSpecified; }
    private void Resetplayer_skin() { player_skinSpecified = false; }
    private pArmor _armor = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"armor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pArmor armor
    {
      get { return _armor; }
      set { _armor = value; }
    }
    /// <summary>
    /// A bool? lets false be sent on purpose. Assigning is_alive = false sets is_aliveSpecified and
    /// writes false. Leaving it untouched writes nothing, and a reader still sees false.
    /// </summary>
    private bool? _is_alive;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_alive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_alive
    {
      get { return _is_alive ?? default(bool); }
      set { _is_alive = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_aliveSpecified
    {
      get { return _is_alive != null; }
      set { if (value == (_is_alive == null)) _is_alive = value ? this.is_alive : (bool?)null; }
    }
    /// <summary>
    /// This follows protobuf-net's ShouldSerialize convention: each such method gates writing of
    /// its field, and the paired Reset method clears it back to absent.
    /// </summary>
    private bool ShouldSerializeis_alive() { return is_aliveSpecified; }
    private void Resetis_alive() { is_aliveSpecified = false; }
    /// <summary>
    /// This has the same three states as is_alive: unset, true and false. Only the last two reach
    /// the wire.
    /// </summary>
    private bool? _is_burning;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_burning", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_burning
    {
      get { return _is_burning ?? default(bool); }
      set { _is_burning = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_burningSpecified
    {
      get { return _is_burning != null; }
      set { if (value == (_is_burning == null)) _is_burning = value ? this.is_burning : (bool?)null; }
    }
    private bool ShouldSerializeis_burning() { return is_burningSpecified; }
    private void Resetis_burning() { is_burningSpecified = false; }
    /// <summary>
    /// The nested item at field 9 is written only when not null.
    /// </summary>
    private pItem _player_hand_item = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"player_hand_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pItem player_hand_item
    {
      get { return _player_hand_item; }
      set { _player_hand_item = value; }
    }
    /// <summary>
    /// Reading is_new on a message without field 10 gives false, the same as an explicit false.
    /// Check is_newSpecified when the difference matters.
    /// </summary>
    private bool? _is_new;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_new
    {
      get { return _is_new ?? default(bool); }
      set { _is_new = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_newSpecified
    {
      get { return _is_new != null; }
      set { if (value == (_is_new == null)) _is_new = value ? this.is_new : (bool?)null; }
    }
    private bool ShouldSerializeis_new() { return is_newSpecified; }
    private void Resetis_new() { is_newSpecified = false; }
    /// <summary>
    /// Field 11 follows the same null-means-absent rule as the other nested messages here.
    /// </summary>
    private pStatusEffects _status_effects = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"status_effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pStatusEffects status_effects
    {
      get { return _status_effects; }
      set { _status_effects = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here, created only when protobuf-net first needs
    /// it, and written back out on serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
