/*
 * Defines the protobuf-net message contracts for a player's state, which can be written to and
 * read from the protobuf wire format and also through XmlSerializer. pPlayerInfo is the aggregate:
 * it holds a map position and two inventories, numeric stats and flags, a hotbar list, and a
 * pStatusEffects wrapper whose list holds pStatusEffect entries; pArmor and pBodyContacts are
 * separate messages that no other class in this file references. Every optional scalar is kept in
 * a nullable backing field, so "never set" can be told apart from zero or false. protobuf-net
 * finds the private ShouldSerializeX and ResetX methods by name to decide whether that field goes
 * on the wire. Each class also implements IExtensible and keeps an extension object, so that
 * unknown fields survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    // ========================== pPlayerInfo =====================
    [Serializable, ProtoContract(Name = @"pPlayerInfo")]
    public class pPlayerInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A nested message that starts null; DefaultValue(null) tells the serializer a null
        /// reference is the default and is not written, so after reading a message without field 1
        /// it stays null and callers must check for null before using it.
        /// </summary>
        private pMapPosition _position = null;
        /// <summary>
        /// Field numbers (1 through 18 in this class) are the wire identity of each member;
        /// renumbering or reusing one makes data written before the change decode into the wrong
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public pMapPosition position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// The same pInventory type is used again for private_chest under field 18; the two are
        /// told apart only by field number.
        /// </summary>
        private pInventory _inventory = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inventory", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public pInventory inventory
        {
            get { return _inventory; }
            set { _inventory = value; }
        }
        /// <summary>
        /// A null backing value means "not present". The public getter hides this by returning 0,
        /// so a reader cannot tell an unset health from an explicit 0 without checking
        /// healthSpecified.
        /// </summary>
        private int? _health;
        /// <summary>
        /// TwosComplement writes a plain varint, so small positives are short while any negative
        /// value costs ten bytes; for example -1 encodes as ten bytes instead of the one byte a
        /// ZigZag format would use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int health
        {
            // Unset reads as 0 and never throws.
            get { return _health ?? default(int); }
            // Any assignment, including 0, marks the field present, so it will be written out
            // afterwards.
            set { _health = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool healthSpecified
        {
            // True exactly when a value has been assigned or read from the wire.
            get { return _health != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true
                // while null stores the current getter result, 0, which makes an explicit zero.
                // Setting false clears the value to null. Setting true on an existing 5 leaves the
                // 5 untouched. Setting false when already null does nothing.
                if (value == (_health == null)) _health = value ? this.health : (int?)null;
            }
        }
        /// <summary>
        /// Found by name through reflection, so renaming the property or this method stops the
        /// serializer from skipping unset health and changes what is written.
        /// </summary>
        private bool ShouldSerializehealth() { return healthSpecified; }
        /// <summary>
        /// Follows the ResetX naming convention; it drops presence rather than storing 0, so the
        /// field is omitted on the next write.
        /// </summary>
        private void Resethealth() { healthSpecified = false; }
        /// <summary>
        /// Same presence-tracked optional int as health, on field 4; the getter yields 0 when
        /// unset.
        /// </summary>
        private int? _hand_slot;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"hand_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hand_slot
        {
            get { return _hand_slot ?? default(int); }
            set { _hand_slot = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hand_slotSpecified
        {
            get { return _hand_slot != null; }
            set
            {
                // The same toggle rule as the other presence flags: true on an unset slot
                // materializes 0, and false discards the stored value.
                if (value == (_hand_slot == null)) _hand_slot = value ? this.hand_slot : (int?)null;
            }
        }
        private bool ShouldSerializehand_slot() { return hand_slotSpecified; }
        private void Resethand_slot() { hand_slotSpecified = false; }
        /// <summary>
        /// An optional bool with presence tracking. DataFormat.Default encodes it as a varint 0 or
        /// 1, and when unset the getter reports false.
        /// </summary>
        private bool? _in_battle;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"in_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_battle
        {
            get { return _in_battle ?? default(bool); }
            set { _in_battle = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_battleSpecified
        {
            get { return _in_battle != null; }
            set
            {
                // Setting in_battleSpecified true on an unset field stores false explicitly, so a
                // false value is then written rather than omitted.
                if (value == (_in_battle == null)) _in_battle = value ? this.in_battle : (bool?)null;
            }
        }
        private bool ShouldSerializein_battle() { return in_battleSpecified; }
        private void Resetin_battle() { in_battleSpecified = false; }
        /// <summary>
        /// The list is created once and never replaced. There is no setter, so deserialization adds
        /// decoded elements into this same instance, and reading into an object that already holds
        /// items keeps the old items and appends after them.
        /// </summary>
        private readonly List<int> _hotbar = new List<int>();
        /// <summary>
        /// Without IsPacked, each element is written as its own field-6 entry; an empty list writes
        /// nothing and reads back as empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"hotbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> hotbar
        {
            // Returns the live list, so callers change the hotbar in place with Add, Clear and
            // similar calls instead of assigning a new list.
            get { return _hotbar; }
        }
        /// <summary>
        /// Optional int on field 7 with the same null-means-unset rule; armor_pointsSpecified
        /// reports whether it will be serialized.
        /// </summary>
        private int? _armor_points;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"armor_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int armor_points
        {
            get { return _armor_points ?? default(int); }
            set { _armor_points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool armor_pointsSpecified
        {
            get { return _armor_points != null; }
            set
            {
                if (value == (_armor_points == null)) _armor_points = value ? this.armor_points : (int?)null;
            }
        }
        private bool ShouldSerializearmor_points() { return armor_pointsSpecified; }
        private void Resetarmor_points() { armor_pointsSpecified = false; }
        /// <summary>
        /// Optional int on field 8 that follows the same presence pattern as health.
        /// </summary>
        private int? _food_points;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"food_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_food_points == null)) _food_points = value ? this.food_points : (int?)null;
            }
        }
        private bool ShouldSerializefood_points() { return food_pointsSpecified; }
        private void Resetfood_points() { food_pointsSpecified = false; }
        /// <summary>
        /// Optional int on field 9 that follows the same presence pattern; the getter gives 0 when
        /// nothing was set.
        /// </summary>
        private int? _oxygen_points;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"oxygen_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int oxygen_points
        {
            get { return _oxygen_points ?? default(int); }
            set { _oxygen_points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool oxygen_pointsSpecified
        {
            get { return _oxygen_points != null; }
            set
            {
                if (value == (_oxygen_points == null)) _oxygen_points = value ? this.oxygen_points : (int?)null;
            }
        }
        private bool ShouldSerializeoxygen_points() { return oxygen_pointsSpecified; }
        private void Resetoxygen_points() { oxygen_pointsSpecified = false; }
        /// <summary>
        /// Optional bool on field 10; unset and explicit false both read as false through the
        /// getter.
        /// </summary>
        private bool? _is_burning;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"is_burning", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            set
            {
                if (value == (_is_burning == null)) _is_burning = value ? this.is_burning : (bool?)null;
            }
        }
        private bool ShouldSerializeis_burning() { return is_burningSpecified; }
        private void Resetis_burning() { is_burningSpecified = false; }
        /// <summary>
        /// Optional int on field 11 that follows the same presence pattern.
        /// </summary>
        private int? _absorption;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"absorption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int absorption
        {
            get { return _absorption ?? default(int); }
            set { _absorption = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool absorptionSpecified
        {
            get { return _absorption != null; }
            set
            {
                if (value == (_absorption == null)) _absorption = value ? this.absorption : (int?)null;
            }
        }
        private bool ShouldSerializeabsorption() { return absorptionSpecified; }
        private void Resetabsorption() { absorptionSpecified = false; }
        /// <summary>
        /// Nullable double with the same presence logic; the getter yields 0.0 when unset, so a
        /// real speed of 0.0 is only distinguishable through movement_speedSpecified.
        /// </summary>
        private double? _movement_speed;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"movement_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double movement_speed
        {
            get { return _movement_speed ?? default(double); }
            set { _movement_speed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool movement_speedSpecified
        {
            get { return _movement_speed != null; }
            set
            {
                // Setting movement_speedSpecified true on an unset field stores 0.0 explicitly,
                // and setting it false forgets any stored speed.
                if (value == (_movement_speed == null)) _movement_speed = value ? this.movement_speed : (double?)null;
            }
        }
        private bool ShouldSerializemovement_speed() { return movement_speedSpecified; }
        private void Resetmovement_speed() { movement_speedSpecified = false; }
        /// <summary>
        /// Optional double on field 13, tracked by presence like movement_speed.
        /// </summary>
        private double? _dig_speed;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"dig_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double dig_speed
        {
            get { return _dig_speed ?? default(double); }
            set { _dig_speed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dig_speedSpecified
        {
            get { return _dig_speed != null; }
            set
            {
                if (value == (_dig_speed == null)) _dig_speed = value ? this.dig_speed : (double?)null;
            }
        }
        private bool ShouldSerializedig_speed() { return dig_speedSpecified; }
        private void Resetdig_speed() { dig_speedSpecified = false; }
        /// <summary>
        /// Optional double on field 14, tracked by presence in the same way.
        /// </summary>
        private double? _hit_speed;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"hit_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double hit_speed
        {
            get { return _hit_speed ?? default(double); }
            set { _hit_speed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hit_speedSpecified
        {
            get { return _hit_speed != null; }
            set
            {
                if (value == (_hit_speed == null)) _hit_speed = value ? this.hit_speed : (double?)null;
            }
        }
        private bool ShouldSerializehit_speed() { return hit_speedSpecified; }
        private void Resethit_speed() { hit_speedSpecified = false; }
        /// <summary>
        /// A nested wrapper message; while null, field 15 is omitted. Once it is assigned, even an
        /// empty pStatusEffects is written as a present, empty message.
        /// </summary>
        private pStatusEffects _status_effects = null;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"status_effects", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public pStatusEffects status_effects
        {
            get { return _status_effects; }
            set { _status_effects = value; }
        }
        /// <summary>
        /// Optional double on field 16 with the same presence handling as the other speeds.
        /// </summary>
        private double? _jump_velocity;
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"jump_velocity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double jump_velocity
        {
            get { return _jump_velocity ?? default(double); }
            set { _jump_velocity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool jump_velocitySpecified
        {
            get { return _jump_velocity != null; }
            set
            {
                if (value == (_jump_velocity == null)) _jump_velocity = value ? this.jump_velocity : (double?)null;
            }
        }
        private bool ShouldSerializejump_velocity() { return jump_velocitySpecified; }
        private void Resetjump_velocity() { jump_velocitySpecified = false; }
        /// <summary>
        /// A nullable 64-bit value, so tick counts beyond the int range fit. Like the ints, it is
        /// encoded as a plain varint.
        /// </summary>
        private long? _in_battle_till_tick;
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"in_battle_till_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long in_battle_till_tick
        {
            get { return _in_battle_till_tick ?? default(long); }
            set { _in_battle_till_tick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_battle_till_tickSpecified
        {
            get { return _in_battle_till_tick != null; }
            set
            {
                // Setting in_battle_till_tickSpecified true on an unset field stores 0L
                // explicitly, and setting it false drops the stored tick.
                if (value == (_in_battle_till_tick == null)) _in_battle_till_tick = value ? this.in_battle_till_tick : (long?)null;
            }
        }
        private bool ShouldSerializein_battle_till_tick() { return in_battle_till_tickSpecified; }
        private void Resetin_battle_till_tick() { in_battle_till_tickSpecified = false; }
        /// <summary>
        /// A second inventory on field 18; it is null unless assigned or read, and null is not
        /// written.
        /// </summary>
        private pInventory _private_chest = null;
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"private_chest", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public pInventory private_chest
        {
            get { return _private_chest; }
            set { _private_chest = value; }
        }
        /// <summary>
        /// Holds fields the contract does not know about, so they can be written back unchanged.
        /// Extensible.GetExtensionObject creates the store lazily only when createIfMissing is
        /// true, and returns null when it is false and nothing was stored yet.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference and not as a public member of the class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // ========================== pStatusEffects =====================

    [Serializable, ProtoContract(Name = @"pStatusEffects")]
    public class pStatusEffects : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The repeated field of the wrapper. It is readonly and has no setter, so decoding appends
        /// into this list, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly List<pStatusEffect> _status_effects = new List<pStatusEffect>();
        [global::ProtoBuf.ProtoMember(1, Name = @"status_effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<pStatusEffect> status_effects
        {
            // Callers add, remove and reorder effects through this live list; element order is the
            // order written to and read from the wire.
            get { return _status_effects; }
        }

        /// <summary>
        /// Keeps unknown fields of this wrapper for round-tripping, in the same way as in
        /// pPlayerInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // ========================== pStatusEffect =====================

    [Serializable, ProtoContract(Name = @"pStatusEffect")]
    public class pStatusEffect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not nullable, so there is no presence tracking. IsRequired = true makes the serializer
        /// write the field on every save, even when it holds the enum's zero value. The enum goes
        /// out as a varint of its underlying number.
        /// </summary>
        private pStatusEffectType _type;
        /// <summary>
        /// Required fields have no ShouldSerialize or Specified companion; their value is always
        /// considered set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public pStatusEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Required, so it is always written; a plain int encoded as a varint, where a negative
        /// count would cost ten bytes.
        /// </summary>
        private int _ticks_left;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ticks_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ticks_left
        {
            get { return _ticks_left; }
            set { _ticks_left = value; }
        }
        /// <summary>
        /// Required and always written. A new pStatusEffect starts at 0 until assigned.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Keeps unknown fields for round-tripping, as in the other messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // ========================== pArmor =====================

    [Serializable, ProtoContract(Name = @"pArmor")]
    public class pArmor : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional int on field 1, tracked by presence. helmet reads as 0 when unset, so check
        /// helmetSpecified to tell an empty slot from an explicit 0.
        /// </summary>
        private int? _helmet;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"helmet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int helmet
        {
            get { return _helmet ?? default(int); }
            set { _helmet = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool helmetSpecified
        {
            get { return _helmet != null; }
            set
            {
                // Setting helmetSpecified true on an unset slot writes an explicit 0, and setting
                // it false clears the slot back to unset.
                if (value == (_helmet == null)) _helmet = value ? this.helmet : (int?)null;
            }
        }
        private bool ShouldSerializehelmet() { return helmetSpecified; }
        private void Resethelmet() { helmetSpecified = false; }
        /// <summary>
        /// Optional int on field 2, handled exactly like helmet.
        /// </summary>
        private int? _chest;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"chest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chest
        {
            get { return _chest ?? default(int); }
            set { _chest = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chestSpecified
        {
            get { return _chest != null; }
            set
            {
                if (value == (_chest == null)) _chest = value ? this.chest : (int?)null;
            }
        }
        private bool ShouldSerializechest() { return chestSpecified; }
        private void Resetchest() { chestSpecified = false; }
        /// <summary>
        /// Optional int on field 3, handled exactly like helmet.
        /// </summary>
        private int? _legging;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"legging", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int legging
        {
            get { return _legging ?? default(int); }
            set { _legging = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leggingSpecified
        {
            get { return _legging != null; }
            set
            {
                if (value == (_legging == null)) _legging = value ? this.legging : (int?)null;
            }
        }
        private bool ShouldSerializelegging() { return leggingSpecified; }
        private void Resetlegging() { leggingSpecified = false; }
        /// <summary>
        /// Optional int on field 4, handled exactly like helmet.
        /// </summary>
        private int? _boot;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"boot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int boot
        {
            get { return _boot ?? default(int); }
            set { _boot = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bootSpecified
        {
            get { return _boot != null; }
            set
            {
                if (value == (_boot == null)) _boot = value ? this.boot : (int?)null;
            }
        }
        private bool ShouldSerializeboot() { return bootSpecified; }
        private void Resetboot() { bootSpecified = false; }

        /// <summary>
        /// Keeps unknown fields of pArmor for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // ========================== pBodyContacts =====================

    [Serializable, ProtoContract(Name = @"pBodyContacts")]
    public class pBodyContacts : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional bool on field 1. Unlike most pPlayerInfo members it uses ProtoMember rather
        /// than ProtoMemberAttribute, which is the same attribute in shortened form.
        /// </summary>
        private bool? _in_lava;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"in_lava", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_lava
        {
            get { return _in_lava ?? default(bool); }
            set { _in_lava = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_lavaSpecified
        {
            get { return _in_lava != null; }
            set
            {
                // Example: with _in_lava null, setting in_lavaSpecified true stores false, so a
                // "not in lava" value is then written explicitly. With _in_lava true, setting it
                // false erases the value.
                if (value == (_in_lava == null)) _in_lava = value ? this.in_lava : (bool?)null;
            }
        }
        private bool ShouldSerializein_lava() { return in_lavaSpecified; }
        private void Resetin_lava() { in_lavaSpecified = false; }
        /// <summary>
        /// Optional bool on field 2 with the same presence handling.
        /// </summary>
        private bool? _in_water;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"in_water", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_water
        {
            get { return _in_water ?? default(bool); }
            set { _in_water = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_waterSpecified
        {
            get { return _in_water != null; }
            set
            {
                if (value == (_in_water == null)) _in_water = value ? this.in_water : (bool?)null;
            }
        }
        private bool ShouldSerializein_water() { return in_waterSpecified; }
        private void Resetin_water() { in_waterSpecified = false; }
        /// <summary>
        /// Optional bool on field 3 with the same presence handling.
        /// </summary>
        private bool? _head_in_water;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"head_in_water", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool head_in_water
        {
            get { return _head_in_water ?? default(bool); }
            set { _head_in_water = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool head_in_waterSpecified
        {
            get { return _head_in_water != null; }
            set
            {
                if (value == (_head_in_water == null)) _head_in_water = value ? this.head_in_water : (bool?)null;
            }
        }
        private bool ShouldSerializehead_in_water() { return head_in_waterSpecified; }
        private void Resethead_in_water() { head_in_waterSpecified = false; }
        /// <summary>
        /// Optional bool on field 4; false from the getter can mean either unset or explicitly
        /// false.
        /// </summary>
        private bool? _walled;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"walled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool walled
        {
            get { return _walled ?? default(bool); }
            set { _walled = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool walledSpecified
        {
            get { return _walled != null; }
            set
            {
                if (value == (_walled == null)) _walled = value ? this.walled : (bool?)null;
            }
        }
        private bool ShouldSerializewalled() { return walledSpecified; }
        private void Resetwalled() { walledSpecified = false; }
        /// <summary>
        /// Optional bool on field 5 with the same presence handling.
        /// </summary>
        private bool? _in_fire;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"in_fire", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_fire
        {
            get { return _in_fire ?? default(bool); }
            set { _in_fire = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_fireSpecified
        {
            get { return _in_fire != null; }
            set
            {
                if (value == (_in_fire == null)) _in_fire = value ? this.in_fire : (bool?)null;
            }
        }
        private bool ShouldSerializein_fire() { return in_fireSpecified; }
        private void Resetin_fire() { in_fireSpecified = false; }
        /// <summary>
        /// Optional bool on field 6 with the same presence handling.
        /// </summary>
        private bool? _touches_cactus;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"touches_cactus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool touches_cactus
        {
            get { return _touches_cactus ?? default(bool); }
            set { _touches_cactus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool touches_cactusSpecified
        {
            get { return _touches_cactus != null; }
            set
            {
                if (value == (_touches_cactus == null)) _touches_cactus = value ? this.touches_cactus : (bool?)null;
            }
        }
        /// <summary>
        /// Found by name like the other ShouldSerialize methods; it omits touches_cactus from the
        /// output unless a value was set.
        /// </summary>
        private bool ShouldSerializetouches_cactus() { return touches_cactusSpecified; }
        private void Resettouches_cactus() { touches_cactusSpecified = false; }

        /// <summary>
        /// Keeps unknown fields of pBodyContacts so a read-then-write cycle does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
