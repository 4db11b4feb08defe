/*
 * Protocol-buffer contract for one player's saved state, serialized by protobuf-net. Scalar
 * members keep a nullable backing field so presence is tracked apart from value: the public getter
 * turns absence into zero, the matching Specified property reports and toggles presence, and the
 * private ShouldSerialize method, which protobuf-net finds by name, lets only present fields reach
 * the wire. Reference members such as the inventories and status effects count as absent when
 * null, and the hotbar is a repeated integer list that always exists.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dPlayerDetails")]
  public class dPlayerDetails : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means the field was absent or cleared; every scalar member below follows this same
    /// pattern under its own field number.
    /// </summary>
    private int? _hand_slot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hand_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hand_slot
    {
      // An absent value reads as 0, so a caller that must tell absent from a real zero has to
      // check hand_slotSpecified; any assignment, 0 included, marks the field present.
      get { return _hand_slot ?? default(int); }
      set { _hand_slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hand_slotSpecified
    {
      get { return _hand_slot != null; }
      // Acts only when the requested state differs from the current one: true on an absent field
      // stores the getter result, 0, and false on a present field drops the value; true on a
      // present field leaves it unchanged, e.g. 7 stays 7.
      set { if(value == (_hand_slot==null)) {_hand_slot = value ? this.hand_slot : (int?)null; }}
    }
    /// <summary>
    /// protobuf-net calls these by name: ShouldSerialize decides whether field 1 is written, and
    /// Reset returns it to absent.
    /// </summary>
    private bool ShouldSerializehand_slot() { return hand_slotSpecified; }
    private void Resethand_slot() { hand_slotSpecified = false; }
    
    /// <summary>
    /// A null inventory counts as the default and is left out of the output; a non-null one is
    /// written as a nested message under field 2.
    /// </summary>
    private pInventory _inventory = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pInventory inventory
    {
      get { return _inventory; }
      set { _inventory = value; }
    }
  
    private int? _health;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int health
    {
      get { return _health ?? default(int); }
      set { _health = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool healthSpecified
    {
      get { return _health != null; }
      set { if(value == (_health==null)) {_health = value ? this.health : (int?)null; }}
    }
    private bool ShouldSerializehealth() { return healthSpecified; }
    private void Resethealth() { healthSpecified = false; }
    
    private int? _food_points;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"food_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int food_points
    {
      get { return _food_points ?? default(int); }
      set { _food_points = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool food_pointsSpecified
    {
      get { return _food_points != null; }
      set { if(value == (_food_points==null)) {_food_points = value ? this.food_points : (int?)null; }}
    }
    private bool ShouldSerializefood_points() { return food_pointsSpecified; }
    private void Resetfood_points() { food_pointsSpecified = false; }
    
    /// <summary>
    /// Saturation, exhaustion and absorption are doubles held the same nullable way, so an absent
    /// value reads as 0.0 and only the Specified property separates it from a real zero.
    /// </summary>
    private double? _saturation;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saturation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double saturation
    {
      get { return _saturation ?? default(double); }
      set { _saturation = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool saturationSpecified
    {
      get { return _saturation != null; }
      set { if(value == (_saturation==null)) {_saturation = value ? this.saturation : (double?)null; }}
    }
    private bool ShouldSerializesaturation() { return saturationSpecified; }
    private void Resetsaturation() { saturationSpecified = false; }
    
    private double? _exhaustion;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exhaustion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double exhaustion
    {
      get { return _exhaustion ?? default(double); }
      set { _exhaustion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool exhaustionSpecified
    {
      get { return _exhaustion != null; }
      set { if(value == (_exhaustion==null)) {_exhaustion = value ? this.exhaustion : (double?)null; }}
    }
    private bool ShouldSerializeexhaustion() { return exhaustionSpecified; }
    private void Resetexhaustion() { exhaustionSpecified = false; }
    
    /// <summary>
    /// Repeated field 7 with no setter: deserializing or merging into an existing instance adds to
    /// what is already there, so clear it before refilling. Each entry is a varint, so a negative
    /// value takes ten bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _hotbar = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"hotbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hotbar
    {
      get { return _hotbar; }
    }
  		
    /// <summary>
    /// The burn and oxygen tick counters follow the same presence rules; a 0 is written only when
    /// it was assigned or marked Specified.
    /// </summary>
    private int? _burnTicksLeft;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"burnTicksLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int burnTicksLeft
    {
      get { return _burnTicksLeft ?? default(int); }
      set { _burnTicksLeft = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool burnTicksLeftSpecified
    {
      get { return _burnTicksLeft != null; }
      set { if(value == (_burnTicksLeft==null)) {_burnTicksLeft = value ? this.burnTicksLeft : (int?)null; }}
    }
    private bool ShouldSerializeburnTicksLeft() { return burnTicksLeftSpecified; }
    private void ResetburnTicksLeft() { burnTicksLeftSpecified = false; }
    
    private int? _oxygenTicksLeft;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"oxygenTicksLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oxygenTicksLeft
    {
      get { return _oxygenTicksLeft ?? default(int); }
      set { _oxygenTicksLeft = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool oxygenTicksLeftSpecified
    {
      get { return _oxygenTicksLeft != null; }
      set { if(value == (_oxygenTicksLeft==null)) {_oxygenTicksLeft = value ? this.oxygenTicksLeft : (int?)null; }}
    }
    private bool ShouldSerializeoxygenTicksLeft() { return oxygenTicksLeftSpecified; }
    private void ResetoxygenTicksLeft() { oxygenTicksLeftSpecified = false; }
    
    private double? _absorption;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"absorption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double absorption
    {
      get { return _absorption ?? default(double); }
      set { _absorption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool absorptionSpecified
    {
      get { return _absorption != null; }
      set { if(value == (_absorption==null)) {_absorption = value ? this.absorption : (double?)null; }}
    }
    private bool ShouldSerializeabsorption() { return absorptionSpecified; }
    private void Resetabsorption() { absorptionSpecified = false; }
    
    /// <summary>
    /// Nested message under field 11; like the inventory members, null means absent.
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
    /// The attribute's number, 13, not the declaration order, decides the wire tag; this pInventory
    /// is stored under a tag separate from inventory.
    /// </summary>
    private pInventory _private_chest = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"private_chest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pInventory private_chest
    {
      get { return _private_chest; }
      set { _private_chest = value; }
    }
  
    /// <summary>
    /// Keeps fields from a stream that this class does not declare, so reading and rewriting a
    /// player record does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
