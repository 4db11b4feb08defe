/*
 * Defines the wire messages for a settings payload and its recipe records, mapped to protocol
 * buffer fields through protobuf-net attributes. pProtocolSettings is the root message: it carries
 * scalar limits, intervals and flags, plus repeated lists of products, exchanges, block and item
 * type ids, crafting and furnace recipes, and spawn zones. pCraftingRecipe and pFurnaceRecipe are
 * the nested messages held in two of those lists. Required fields sit in plain backing fields and
 * are written on every serialize. Optional fields sit in nullable backing fields where null means
 * absent, and each has a Specified property plus private ShouldSerialize and Reset methods that
 * protobuf-net finds by name. Each class also keeps an extension object, so fields it does not map
 * survive a read and rewrite.
 */
namespace protocol{
  /// <summary>
  /// Root settings message. The numeric tag in each ProtoMember attribute defines the wire layout,
  /// not declaration order, which is why the list fields come first here despite their higher tags.
  /// Changing a tag, or reusing one for a field of another type, breaks decoding of data written
  /// with the old tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pProtocolSettings")]
  public class pProtocolSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Parameterless constructor lets protobuf-net create an empty instance before reading fields
    /// into it. A fresh instance has every list empty, every optional field absent and every
    /// required scalar at its type default.
    /// </summary>
    public pProtocolSettings() {}
    
    /// <summary>
    /// Repeated message fields are readonly lists exposed only through getters, so the deserializer
    /// adds decoded entries to the existing list instead of replacing it. Reading into an instance
    /// that already holds products therefore appends to them. An empty list writes nothing at all
    /// under tag 20.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.pProduct> _products = new global::System.Collections.Generic.List<protocol.pProduct>();
    [global::ProtoBuf.ProtoMember(20, Name=@"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pProduct> products
    {
      get { return _products; }
    }
  
    /// <summary>
    /// Same list pattern under tag 21; entries are written and read back in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.pExchange> _exchanges = new global::System.Collections.Generic.List<protocol.pExchange>();
    [global::ProtoBuf.ProtoMember(21, Name=@"exchanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pExchange> exchanges
    {
      get { return _exchanges; }
    }
  
    /// <summary>
    /// Integer lists use TwosComplement, so each entry is a plain varint: an id of 5 takes one
    /// byte, but a negative id is sign-extended to ten bytes. The attribute does not set IsPacked,
    /// so each entry is written with its own tag rather than in one packed block.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _valid_block_types = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(25, Name=@"valid_block_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> valid_block_types
    {
      get { return _valid_block_types; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _valid_item_types = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(28, Name=@"valid_item_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> valid_item_types
    {
      get { return _valid_item_types; }
    }
  
    /// <summary>
    /// Each pCraftingRecipe below is written as its own length-delimited submessage under tag 29.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.pCraftingRecipe> _craft_recipes = new global::System.Collections.Generic.List<protocol.pCraftingRecipe>();
    [global::ProtoBuf.ProtoMember(29, Name=@"craft_recipes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pCraftingRecipe> craft_recipes
    {
      get { return _craft_recipes; }
    }
  
    /// <summary>
    /// Each pFurnaceRecipe below is written as its own submessage under tag 30.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.pFurnaceRecipe> _furnace_recipes = new global::System.Collections.Generic.List<protocol.pFurnaceRecipe>();
    [global::ProtoBuf.ProtoMember(30, Name=@"furnace_recipes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pFurnaceRecipe> furnace_recipes
    {
      get { return _furnace_recipes; }
    }
  
    private readonly global::System.Collections.Generic.List<protocol.pSpawnZone> _spawnZones = new global::System.Collections.Generic.List<protocol.pSpawnZone>();
    [global::ProtoBuf.ProtoMember(34, Name=@"spawnZones", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pSpawnZone> spawnZones
    {
      get { return _spawnZones; }
    }
  
    /// <summary>
    /// Required scalar: IsRequired makes protobuf-net write it even when it holds the default, so a
    /// value of 0 still goes on the wire. There is no Specified flag, so a reader cannot tell a
    /// sent 0 from a value that was never assigned.
    /// </summary>
    private int _ping_interval_sec;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ping_interval_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ping_interval_sec
    {
      get { return _ping_interval_sec; }
      set { _ping_interval_sec = value; }
    }
  
    /// <summary>
    /// Required bool in Default format is a one-byte varint, 0 or 1, written even when false.
    /// </summary>
    private bool _is_update_needed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_update_needed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_update_needed
    {
      get { return _is_update_needed; }
      set { _is_update_needed = value; }
    }
  
    private int _max_chat_message_length;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"max_chat_message_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_chat_message_length
    {
      get { return _max_chat_message_length; }
      set { _max_chat_message_length = value; }
    }
  
    private int _min_nickname_length;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"min_nickname_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int min_nickname_length
    {
      get { return _min_nickname_length; }
      set { _min_nickname_length = value; }
    }
  
    private int _max_nickname_length;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"max_nickname_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_nickname_length
    {
      get { return _max_nickname_length; }
      set { _max_nickname_length = value; }
    }
  
    private int _move_actions_interval_ms;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"move_actions_interval_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int move_actions_interval_ms
    {
      get { return _move_actions_interval_ms; }
      set { _move_actions_interval_ms = value; }
    }
  
    private int _max_subscribed_chunks;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"max_subscribed_chunks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_subscribed_chunks
    {
      get { return _max_subscribed_chunks; }
      set { _max_subscribed_chunks = value; }
    }
  
    private int _idle_timeout_sec;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"idle_timeout_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int idle_timeout_sec
    {
      get { return _idle_timeout_sec; }
      set { _idle_timeout_sec = value; }
    }
  
    private int _keep_alive_timeout_sec;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"keep_alive_timeout_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int keep_alive_timeout_sec
    {
      get { return _keep_alive_timeout_sec; }
      set { _keep_alive_timeout_sec = value; }
    }
  
    /// <summary>
    /// Optional long at tag 11: a null backing field means absent. The getter reports 0 when
    /// absent, so callers must check the Specified property to tell an absent value from an
    /// explicit 0.
    /// </summary>
    private long? _connect_to_facebook_bonus;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"connect_to_facebook_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long connect_to_facebook_bonus
    {
      get { return _connect_to_facebook_bonus ?? default(long); }
      set { _connect_to_facebook_bonus = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and designer
    /// property grids; it only tracks whether the backing field is non-null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connect_to_facebook_bonusSpecified
    {
      get { return _connect_to_facebook_bonus != null; }
      set
      {
        // The setter only acts when the requested presence differs from the current one. Setting
        // true on an absent field stores the getter's fallback, here 0, so the field becomes
        // present with that value. Setting false on a present field nulls it. Setting the flag to
        // the state it already has leaves the stored value untouched.
        if (value == (_connect_to_facebook_bonus == null))
          _connect_to_facebook_bonus = value ? this.connect_to_facebook_bonus : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by name before writing tag 11 and skips the field when it returns
    /// false. A field set explicitly to 0 is still sent, because presence, not value, decides.
    /// </summary>
    private bool ShouldSerializeconnect_to_facebook_bonus() { return connect_to_facebook_bonusSpecified; }
    /// <summary>
    /// protobuf-net can call this by name to return the member to absent; it goes through the
    /// Specified setter, which nulls the backing field.
    /// </summary>
    private void Resetconnect_to_facebook_bonus() { connect_to_facebook_bonusSpecified = false; }
  
    private string _market_url;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"market_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string market_url
    {
      // Unlike the numeric fallbacks, this getter maps absent to an empty string, so callers never
      // get null from it. An explicitly assigned empty string still counts as present and is
      // written.
      get { return _market_url ?? ""; }
      set { _market_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool market_urlSpecified
    {
      get { return _market_url != null; }
      set
      {
        // Trace: with market_url absent, setting market_urlSpecified to true stores "" from the
        // getter, and an empty string is then sent under tag 12.
        if (value == (_market_url == null))
          _market_url = value ? this.market_url : (string)null;
      }
    }
    private bool ShouldSerializemarket_url() { return market_urlSpecified; }
    private void Resetmarket_url() { market_urlSpecified = false; }
  
    /// <summary>
    /// Required string at tag 13, with no nullable wrapper and no Specified flag.
    /// </summary>
    private string _facebook_app_id;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"facebook_app_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facebook_app_id
    {
      // The getter returns exactly what was last assigned, including null, with none of the
      // empty-string substitution used for market_url.
      get { return _facebook_app_id; }
      set { _facebook_app_id = value; }
    }
  
    private float? _max_put_block_distance;
    /// <summary>
    /// Optional float at tag 14. FixedSize writes a float as four little-endian bytes whatever its
    /// value, so 0.5 and 1000.0 cost the same. Absent reads as 0.0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"max_put_block_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float max_put_block_distance
    {
      get { return _max_put_block_distance ?? default(float); }
      set { _max_put_block_distance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_put_block_distanceSpecified
    {
      get { return _max_put_block_distance != null; }
      set
      {
        if (value == (_max_put_block_distance == null))
          _max_put_block_distance = value ? this.max_put_block_distance : (float?)null;
      }
    }
    private bool ShouldSerializemax_put_block_distance() { return max_put_block_distanceSpecified; }
    private void Resetmax_put_block_distance() { max_put_block_distanceSpecified = false; }
  
    private float? _max_hit_distance;
    /// <summary>
    /// Same optional float pattern at tag 15; absent reads as 0.0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"max_hit_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float max_hit_distance
    {
      get { return _max_hit_distance ?? default(float); }
      set { _max_hit_distance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_hit_distanceSpecified
    {
      get { return _max_hit_distance != null; }
      set
      {
        if (value == (_max_hit_distance == null))
          _max_hit_distance = value ? this.max_hit_distance : (float?)null;
      }
    }
    private bool ShouldSerializemax_hit_distance() { return max_hit_distanceSpecified; }
    private void Resetmax_hit_distance() { max_hit_distanceSpecified = false; }
  
    private float? _safe_height_to_fall;
    /// <summary>
    /// Same optional float pattern at tag 16; absent reads as 0.0, the same as a sent 0.0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"safe_height_to_fall", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float safe_height_to_fall
    {
      get { return _safe_height_to_fall ?? default(float); }
      set { _safe_height_to_fall = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool safe_height_to_fallSpecified
    {
      get { return _safe_height_to_fall != null; }
      set
      {
        if (value == (_safe_height_to_fall == null))
          _safe_height_to_fall = value ? this.safe_height_to_fall : (float?)null;
      }
    }
    private bool ShouldSerializesafe_height_to_fall() { return safe_height_to_fallSpecified; }
    private void Resetsafe_height_to_fall() { safe_height_to_fallSpecified = false; }
  
    private float? _pick_up_radius;
    /// <summary>
    /// Same optional float pattern at tag 17; check pick_up_radiusSpecified before treating 0.0 as
    /// a real radius.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"pick_up_radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float pick_up_radius
    {
      get { return _pick_up_radius ?? default(float); }
      set { _pick_up_radius = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pick_up_radiusSpecified
    {
      get { return _pick_up_radius != null; }
      set
      {
        if (value == (_pick_up_radius == null))
          _pick_up_radius = value ? this.pick_up_radius : (float?)null;
      }
    }
    private bool ShouldSerializepick_up_radius() { return pick_up_radiusSpecified; }
    private void Resetpick_up_radius() { pick_up_radiusSpecified = false; }
  
    /// <summary>
    /// Optional bool: the getter reports false when absent, and an explicit false is still written
    /// once it is specified.
    /// </summary>
    private bool? _minimize_gestures;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"minimize_gestures", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool minimize_gestures
    {
      get { return _minimize_gestures ?? default(bool); }
      set { _minimize_gestures = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimize_gesturesSpecified
    {
      get { return _minimize_gestures != null; }
      set
      {
        if (value == (_minimize_gestures == null))
          _minimize_gestures = value ? this.minimize_gestures : (bool?)null;
      }
    }
    private bool ShouldSerializeminimize_gestures() { return minimize_gesturesSpecified; }
    private void Resetminimize_gestures() { minimize_gesturesSpecified = false; }
  
    /// <summary>
    /// Required long in varint form. A value of 0 is still written, and a negative value takes ten
    /// bytes.
    /// </summary>
    private long _purchase_retry_interval;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"purchase_retry_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long purchase_retry_interval
    {
      get { return _purchase_retry_interval; }
      set { _purchase_retry_interval = value; }
    }
  
    /// <summary>
    /// Optional bool at tag 22; absent reads as false.
    /// </summary>
    private bool? _purchase_removes_ads;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"purchase_removes_ads", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool purchase_removes_ads
    {
      get { return _purchase_removes_ads ?? default(bool); }
      set { _purchase_removes_ads = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool purchase_removes_adsSpecified
    {
      get { return _purchase_removes_ads != null; }
      set
      {
        if (value == (_purchase_removes_ads == null))
          _purchase_removes_ads = value ? this.purchase_removes_ads : (bool?)null;
      }
    }
    private bool ShouldSerializepurchase_removes_ads() { return purchase_removes_adsSpecified; }
    private void Resetpurchase_removes_ads() { purchase_removes_adsSpecified = false; }
  
    /// <summary>
    /// Optional int at tag 23; absent reads as 0, so an unset limit and an explicit limit of 0 look
    /// the same through the getter.
    /// </summary>
    private int? _max_chunk_rent_days;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"max_chunk_rent_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_chunk_rent_days
    {
      get { return _max_chunk_rent_days ?? default(int); }
      set { _max_chunk_rent_days = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_chunk_rent_daysSpecified
    {
      get { return _max_chunk_rent_days != null; }
      set
      {
        if (value == (_max_chunk_rent_days == null))
          _max_chunk_rent_days = value ? this.max_chunk_rent_days : (int?)null;
      }
    }
    private bool ShouldSerializemax_chunk_rent_days() { return max_chunk_rent_daysSpecified; }
    private void Resetmax_chunk_rent_days() { max_chunk_rent_daysSpecified = false; }
  
    /// <summary>
    /// Optional int at tag 24 following the same nullable pattern; absent reads as 0.
    /// </summary>
    private int? _max_chunks_per_rent_action;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"max_chunks_per_rent_action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_chunks_per_rent_action
    {
      get { return _max_chunks_per_rent_action ?? default(int); }
      set { _max_chunks_per_rent_action = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_chunks_per_rent_actionSpecified
    {
      get { return _max_chunks_per_rent_action != null; }
      set
      {
        if (value == (_max_chunks_per_rent_action == null))
          _max_chunks_per_rent_action = value ? this.max_chunks_per_rent_action : (int?)null;
      }
    }
    private bool ShouldSerializemax_chunks_per_rent_action() { return max_chunks_per_rent_actionSpecified; }
    private void Resetmax_chunks_per_rent_action() { max_chunks_per_rent_actionSpecified = false; }
  
    /// <summary>
    /// Optional bool at tag 26; absent reads as false.
    /// </summary>
    private bool? _show_spawn_zone_border;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"show_spawn_zone_border", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool show_spawn_zone_border
    {
      get { return _show_spawn_zone_border ?? default(bool); }
      set { _show_spawn_zone_border = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool show_spawn_zone_borderSpecified
    {
      get { return _show_spawn_zone_border != null; }
      set
      {
        if (value == (_show_spawn_zone_border == null))
          _show_spawn_zone_border = value ? this.show_spawn_zone_border : (bool?)null;
      }
    }
    private bool ShouldSerializeshow_spawn_zone_border() { return show_spawn_zone_borderSpecified; }
    private void Resetshow_spawn_zone_border() { show_spawn_zone_borderSpecified = false; }
  
    /// <summary>
    /// chunk_height is the only optional field in this class whose fallback is not its type default
    /// or an empty string.
    /// </summary>
    private int? _chunk_height;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"chunk_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chunk_height
    {
      // An absent height reads as 256, so absent and an explicit 256 look the same to callers, but
      // only the explicit value is written.
      get { return _chunk_height ?? 256; }
      set { _chunk_height = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool chunk_heightSpecified
    {
      get { return _chunk_height != null; }
      set
      {
        // Trace: with the field absent, setting chunk_heightSpecified to true stores 256, not 0,
        // because the setter copies whatever the getter reports.
        if (value == (_chunk_height == null))
          _chunk_height = value ? this.chunk_height : (int?)null;
      }
    }
    private bool ShouldSerializechunk_height() { return chunk_heightSpecified; }
    private void Resetchunk_height() { chunk_heightSpecified = false; }
  
    /// <summary>
    /// Required int at tag 31, written even when 0.
    /// </summary>
    private int _entity_moves_interval_ms;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"entity_moves_interval_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entity_moves_interval_ms
    {
      get { return _entity_moves_interval_ms; }
      set { _entity_moves_interval_ms = value; }
    }
  
    /// <summary>
    /// Optional long at tag 32; absent reads as 0, so check max_purchased_coins_per_daySpecified
    /// before treating 0 as a real cap.
    /// </summary>
    private long? _max_purchased_coins_per_day;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"max_purchased_coins_per_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long max_purchased_coins_per_day
    {
      get { return _max_purchased_coins_per_day ?? default(long); }
      set { _max_purchased_coins_per_day = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_purchased_coins_per_daySpecified
    {
      get { return _max_purchased_coins_per_day != null; }
      set
      {
        if (value == (_max_purchased_coins_per_day == null))
          _max_purchased_coins_per_day = value ? this.max_purchased_coins_per_day : (long?)null;
      }
    }
    private bool ShouldSerializemax_purchased_coins_per_day() { return max_purchased_coins_per_daySpecified; }
    private void Resetmax_purchased_coins_per_day() { max_purchased_coins_per_daySpecified = false; }
  
    /// <summary>
    /// Optional float at tag 33, four fixed bytes when present; absent reads as 0.0.
    /// </summary>
    private float? _gravity_acceleration;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"gravity_acceleration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float gravity_acceleration
    {
      get { return _gravity_acceleration ?? default(float); }
      set { _gravity_acceleration = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gravity_accelerationSpecified
    {
      get { return _gravity_acceleration != null; }
      set
      {
        if (value == (_gravity_acceleration == null))
          _gravity_acceleration = value ? this.gravity_acceleration : (float?)null;
      }
    }
    private bool ShouldSerializegravity_acceleration() { return gravity_accelerationSpecified; }
    private void Resetgravity_acceleration() { gravity_accelerationSpecified = false; }
  
    /// <summary>
    /// Optional bool at tag 35; absent reads as false.
    /// </summary>
    private bool? _isMapRentable;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"isMapRentable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isMapRentable
    {
      get { return _isMapRentable ?? default(bool); }
      set { _isMapRentable = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isMapRentableSpecified
    {
      get { return _isMapRentable != null; }
      set
      {
        if (value == (_isMapRentable == null))
          _isMapRentable = value ? this.isMapRentable : (bool?)null;
      }
    }
    private bool ShouldSerializeisMapRentable() { return isMapRentableSpecified; }
    private void ResetisMapRentable() { isMapRentableSpecified = false; }
  
    /// <summary>
    /// Optional int at tag 36; absent reads as 0.
    /// </summary>
    private int? _minTicksBetweenHits;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"minTicksBetweenHits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int minTicksBetweenHits
    {
      get { return _minTicksBetweenHits ?? default(int); }
      set { _minTicksBetweenHits = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minTicksBetweenHitsSpecified
    {
      get { return _minTicksBetweenHits != null; }
      set
      {
        if (value == (_minTicksBetweenHits == null))
          _minTicksBetweenHits = value ? this.minTicksBetweenHits : (int?)null;
      }
    }
    private bool ShouldSerializeminTicksBetweenHits() { return minTicksBetweenHitsSpecified; }
    private void ResetminTicksBetweenHits() { minTicksBetweenHitsSpecified = false; }
  
    /// <summary>
    /// Holds wire fields that no ProtoMember tag in this class maps. protobuf-net stores them here
    /// when reading and writes them back when serializing, so data carrying extra tags is not
    /// dropped on a round trip. It stays null until needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation. With createIfMissing false it can return null. With true,
    /// the Extensible helper allocates an extension object and stores it through the ref field, so
    /// later calls reuse it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Crafting recipe message, carried as entries of the settings craft_recipes list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pCraftingRecipe")]
  public class pCraftingRecipe : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty constructor used by protobuf-net before it reads fields in; ingredients starts empty
    /// and check_metadata starts absent.
    /// </summary>
    public pCraftingRecipe() {}
    
    /// <summary>
    /// Ingredient stacks are a repeated submessage under tag 5. As with the settings lists, reading
    /// into an existing instance appends to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.pItemStack> _ingredients = new global::System.Collections.Generic.List<protocol.pItemStack>();
    [global::ProtoBuf.ProtoMember(5, Name=@"ingredients", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.pItemStack> ingredients
    {
      get { return _ingredients; }
    }
  
    private int _id;
    /// <summary>
    /// Required int id, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
  
    /// <summary>
    /// The enum is written as a TwosComplement varint of its numeric value. Renumbering the enum
    /// members changes what already-written data decodes to.
    /// </summary>
    private protocol.pCraftingRecipeCategory _category;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public protocol.pCraftingRecipeCategory category
    {
      get { return _category; }
      set { _category = value; }
    }
  
    /// <summary>
    /// Required bool, written as 0 or 1 even when false.
    /// </summary>
    private bool _requires_workbench;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"requires_workbench", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool requires_workbench
    {
      get { return _requires_workbench; }
      set { _requires_workbench = value; }
    }
  
    /// <summary>
    /// Required nested pItemStack, written as a length-delimited submessage under tag 4.
    /// </summary>
    private protocol.pItemStack _result;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protocol.pItemStack result
    {
      get { return _result; }
      set { _result = value; }
    }
  
    /// <summary>
    /// Optional bool at tag 6; the getter reports false when absent.
    /// </summary>
    private bool? _check_metadata;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"check_metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool check_metadata
    {
      get { return _check_metadata ?? default(bool); }
      set { _check_metadata = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool check_metadataSpecified
    {
      get { return _check_metadata != null; }
      set
      {
        // Trace: with check_metadata absent, setting check_metadataSpecified to true stores false
        // and makes the field present, so false is then sent. Setting it to false on a present
        // field clears it.
        if (value == (_check_metadata == null))
          _check_metadata = value ? this.check_metadata : (bool?)null;
      }
    }
    /// <summary>
    /// protobuf-net consults this by name so tag 6 is written only when present.
    /// </summary>
    private bool ShouldSerializecheck_metadata() { return check_metadataSpecified; }
    private void Resetcheck_metadata() { check_metadataSpecified = false; }
  
    /// <summary>
    /// Unmapped fields of a recipe are kept here so they survive a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Furnace recipe message, carried as entries of the settings furnace_recipes list: one pItem
  /// goes in, one pItem comes out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pFurnaceRecipe")]
  public class pFurnaceRecipe : global::ProtoBuf.IExtensible
  {
    public pFurnaceRecipe() {}
    
    /// <summary>
    /// A single pItem rather than a list of pItemStack as in crafting recipes, so a furnace recipe
    /// has exactly one input entry on the wire.
    /// </summary>
    private protocol.pItem _ingredient;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ingredient", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protocol.pItem ingredient
    {
      get { return _ingredient; }
      set { _ingredient = value; }
    }
  
    /// <summary>
    /// Required nested pItem, written as a submessage under tag 2.
    /// </summary>
    private protocol.pItem _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protocol.pItem result
    {
      get { return _result; }
      set { _result = value; }
    }
  
    /// <summary>
    /// Required bool, always written, even when false.
    /// </summary>
    private bool _ingredient_requires_metadata;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ingredient_requires_metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ingredient_requires_metadata
    {
      get { return _ingredient_requires_metadata; }
      set { _ingredient_requires_metadata = value; }
    }
  
    /// <summary>
    /// Unmapped fields of a furnace recipe are kept here and written back on serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
