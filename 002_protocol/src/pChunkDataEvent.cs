/*
 * Describes one chunk's data as a protobuf-net message. The chunk position and spawn flag are
 * required, and the rental figures, permit flags, packed bytes and climate values are optional.
 * Each optional member keeps a nullable backing field, so "never set" stays distinct from "set to
 * its default". The public getter hides that distinction by returning the default, while the
 * matching Specified property exposes presence. protobuf-net calls the private ShouldSerialize and
 * Reset methods by naming convention to decide whether a member is written and to clear it.
 */
namespace protocol
{

	using Serializer = ProtoBuf.Serializer;




	/// <summary>
	/// The contract name fixes the message name protobuf-net uses for this type. Members are
	/// identified on the wire only by the numeric tags below, so changing a tag breaks
	/// compatibility with data already encoded.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pChunkDataEvent")]
  public class pChunkDataEvent : global::ProtoBuf.IExtensible
  {
    public pChunkDataEvent() {}



    /// <summary>
    /// Required member under tag 1, held as a plain reference with no presence flag and encoded as
    /// a nested message.
    /// </summary>
    private pChunkPosition _chunk_position;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// Required and stored as a plain bool, so it is always written under tag 2, even when false.
    /// </summary>
    private bool _is_spawn;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_spawn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_spawn
    {
      get { return _is_spawn; }
      set { _is_spawn = value; }
    }
    /// <summary>
    /// TwosComplement means a plain varint: small non-negative values take few bytes, but any
    /// negative value takes ten. The nullable field is the only record of whether the member is
    /// present.
    /// </summary>
    private long? _changes_ttl;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"changes_ttl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long changes_ttl
    {
      // Reads 0 when unset, so callers that must tell absence from a real 0 have to check
      // changes_ttlSpecified instead.
      get { return _changes_ttl ?? default(long); }
      set { _changes_ttl = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool changes_ttlSpecified
    {
      get { return _changes_ttl != null; }
      // Acts only when the requested state differs from the current one. Example: the member is
      // unset and this is set to true, so true == (null == null) holds and the field takes
      // this.changes_ttl, which is 0; the member is now present with value 0. Setting true again
      // changes nothing and keeps the stored value. Setting false clears it back to null.
      set { if (value == (_changes_ttl == null)) _changes_ttl = value ? this.changes_ttl : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by its name and writes tag 3 only when it returns true, so an unset
    /// member is left out of the output entirely.
    /// </summary>
    private bool ShouldSerializechanges_ttl() { return changes_ttlSpecified; }
    /// <summary>
    /// Called by name to clear the member, returning it to the unset state rather than storing 0.
    /// </summary>
    private void Resetchanges_ttl() { changes_ttlSpecified = false; }

    private long? _renter_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"renter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long renter_id
    {
      get { return _renter_id ?? default(long); }
      set { _renter_id = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool renter_idSpecified
    {
      get { return _renter_id != null; }
      set { if (value == (_renter_id == null)) _renter_id = value ? this.renter_id : (long?)null; }
    }
    private bool ShouldSerializerenter_id() { return renter_idSpecified; }
    private void Resetrenter_id() { renter_idSpecified = false; }

    private long? _rent_time_left;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rent_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long rent_time_left
    {
      get { return _rent_time_left ?? default(long); }
      set { _rent_time_left = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool rent_time_leftSpecified
    {
      get { return _rent_time_left != null; }
      set { if (value == (_rent_time_left == null)) _rent_time_left = value ? this.rent_time_left : (long?)null; }
    }
    private bool ShouldSerializerent_time_left() { return rent_time_leftSpecified; }
    private void Resetrent_time_left() { rent_time_leftSpecified = false; }

    private bool? _is_rentable;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_rentable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_rentable
    {
      get { return _is_rentable ?? default(bool); }
      set { _is_rentable = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool is_rentableSpecified
    {
      get { return _is_rentable != null; }
      set { if (value == (_is_rentable == null)) _is_rentable = value ? this.is_rentable : (bool?)null; }
    }
    private bool ShouldSerializeis_rentable() { return is_rentableSpecified; }
    private void Resetis_rentable() { is_rentableSpecified = false; }

    /// <summary>
    /// Raw bytes under tag 10, written length-delimited. Unlike the value-type members, its getter
    /// returns null when unset, not an empty array.
    /// </summary>
    private byte[] _packed_tdls;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"packed_tdls", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] packed_tdls
    {
      get { return _packed_tdls ?? default(byte[]); }
      set { _packed_tdls = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool packed_tdlsSpecified
    {
      get { return _packed_tdls != null; }
      // Setting true while unset only copies the current null back, so the member becomes present
      // only when an array is assigned; setting false drops the stored array.
      set { if (value == (_packed_tdls == null)) _packed_tdls = value ? this.packed_tdls : (byte[])null; }
    }
    private bool ShouldSerializepacked_tdls() { return packed_tdlsSpecified; }
    private void Resetpacked_tdls() { packed_tdlsSpecified = false; }

    /// <summary>
    /// Follows the same pattern as changes_ttl: it reads 0 when absent and is written under tag 11
    /// only when set.
    /// </summary>
    private long? _daily_rent_price;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"daily_rent_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long daily_rent_price
    {
      get { return _daily_rent_price ?? default(long); }
      set { _daily_rent_price = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool daily_rent_priceSpecified
    {
      get { return _daily_rent_price != null; }
      set { if (value == (_daily_rent_price == null)) _daily_rent_price = value ? this.daily_rent_price : (long?)null; }
    }
    private bool ShouldSerializedaily_rent_price() { return daily_rent_priceSpecified; }
    private void Resetdaily_rent_price() { daily_rent_priceSpecified = false; }

    /// <summary>
    /// The three permit flags (tags 12 to 14) each keep their own presence, so a reader can tell
    /// "not stated" from an explicit false through the Specified properties.
    /// </summary>
    private bool? _permits_hostile_mobs;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"permits_hostile_mobs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool permits_hostile_mobs
    {
      get { return _permits_hostile_mobs ?? default(bool); }
      set { _permits_hostile_mobs = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool permits_hostile_mobsSpecified
    {
      get { return _permits_hostile_mobs != null; }
      set { if (value == (_permits_hostile_mobs == null)) _permits_hostile_mobs = value ? this.permits_hostile_mobs : (bool?)null; }
    }
    private bool ShouldSerializepermits_hostile_mobs() { return permits_hostile_mobsSpecified; }
    private void Resetpermits_hostile_mobs() { permits_hostile_mobsSpecified = false; }

    private bool? _permits_passive_mobs;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"permits_passive_mobs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool permits_passive_mobs
    {
      get { return _permits_passive_mobs ?? default(bool); }
      set { _permits_passive_mobs = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool permits_passive_mobsSpecified
    {
      get { return _permits_passive_mobs != null; }
      set { if (value == (_permits_passive_mobs == null)) _permits_passive_mobs = value ? this.permits_passive_mobs : (bool?)null; }
    }
    private bool ShouldSerializepermits_passive_mobs() { return permits_passive_mobsSpecified; }
    private void Resetpermits_passive_mobs() { permits_passive_mobsSpecified = false; }

    private bool? _permits_pvp;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"permits_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool permits_pvp
    {
      get { return _permits_pvp ?? default(bool); }
      set { _permits_pvp = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool permits_pvpSpecified
    {
      get { return _permits_pvp != null; }
      set { if (value == (_permits_pvp == null)) _permits_pvp = value ? this.permits_pvp : (bool?)null; }
    }
    private bool ShouldSerializepermits_pvp() { return permits_pvpSpecified; }
    private void Resetpermits_pvp() { permits_pvpSpecified = false; }

    /// <summary>
    /// FixedSize writes the float as exactly four bytes under tag 15, whatever its value; an unset
    /// temperature reads 0.0f.
    /// </summary>
    private float? _temperature;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"temperature", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float temperature
    {
      get { return _temperature ?? default(float); }
      set { _temperature = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool temperatureSpecified
    {
      get { return _temperature != null; }
      set { if (value == (_temperature == null)) _temperature = value ? this.temperature : (float?)null; }
    }
    private bool ShouldSerializetemperature() { return temperatureSpecified; }
    private void Resettemperature() { temperatureSpecified = false; }

    private bool? _can_precipitate;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"can_precipitate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_precipitate
    {
      get { return _can_precipitate ?? default(bool); }
      set { _can_precipitate = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool can_precipitateSpecified
    {
      get { return _can_precipitate != null; }
      set { if (value == (_can_precipitate == null)) _can_precipitate = value ? this.can_precipitate : (bool?)null; }
    }
    private bool ShouldSerializecan_precipitate() { return can_precipitateSpecified; }
    private void Resetcan_precipitate() { can_precipitateSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire whose tags this contract does not declare, so they stay with
    /// the object. It starts null and is created only when first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this method. When createIfMissing is false and no unknown fields have
    /// been read, it returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
