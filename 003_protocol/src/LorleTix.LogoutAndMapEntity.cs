/*
 * Converts four protocol message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter: a logout action, a logout-succeeded event, a map entity and a
 * map-entity-removed event. Each Write checks the exact runtime type and emits known fields in
 * ascending field-number order, guarding optional scalars with their Specified flags and nested
 * messages with null checks, and ends by appending captured extension data. Each Read loops over
 * field headers until the reader reports zero, creates and registers the target object on first
 * need, and stores unrecognised fields as extension data so a later Write re-emits them. Nested
 * messages go through paired StartSubItem and EndSubItem calls that dispatch to the class's other
 * Read and Write overloads. Enum fields travel through explicit switch tables that map each enum
 * member to a fixed integer in both directions.
 */
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel {
  /// <summary>
  /// Reads a logout action, which has no known fields, so every field it meets is kept as extension
  /// data. obj may be null, or an existing instance that the incoming data is merged into and
  /// returned.
  /// </summary>
  private static protocol.pLogoutAction Read(protocol.pLogoutAction obj, ProtoBuf.ProtoReader reader) {
    // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, which
    // ends the loop; a positive value is the field number just read.
    for (int field; (field = reader.ReadFieldHeader()) > 0;) {
      // The instance is created only when a field actually arrives, so a caller-supplied obj is
      // reused rather than replaced.
      if (obj == null) {
        obj = new protocol.pLogoutAction();
        // NoteObject registers the freshly created instance with the reader so the reader knows
        // about the object now being filled.
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      // AppendExtensionData consumes the current field's payload and stores it on obj, which
      // advances the reader past the field and keeps its bytes for a later write.
      reader.AppendExtensionData(obj);
    }
    // A message with no fields at all still yields a non-null, default instance instead of
    // returning the null that was passed in.
    if (obj == null) {
      obj = new protocol.pLogoutAction();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a logout-succeeded event, which has no declared fields, so the only output is any
  /// extension data captured by an earlier Read.
  /// </summary>
  private static void Write(protocol.pLogoutSucceededEvent obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted. A subclass would carry members this method cannot write, so
    // it throws instead of writing a partial message.
    if (obj.GetType() != typeof (protocol.pLogoutSucceededEvent)) {
      ThrowUnexpectedSubtype(typeof (protocol.pLogoutSucceededEvent), obj.GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a logout-succeeded event the same way as the logout action: all fields go to extension
  /// data, and a fresh instance is returned even when the message is empty.
  /// </summary>
  private static protocol.pLogoutSucceededEvent Read(protocol.pLogoutSucceededEvent obj, ProtoBuf.ProtoReader reader) {
    for (int field; (field = reader.ReadFieldHeader()) > 0;) {
      if (obj == null) {
        obj = new protocol.pLogoutSucceededEvent();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    if (obj == null) {
      obj = new protocol.pLogoutSucceededEvent();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a map entity. The type field is always written. Every other field is skipped when its
  /// flag is false or its reference is null. Output follows field numbers 1 to 18, then 21, 27 and
  /// 28, which are the exact numbers the matching Read tests for.
  /// </summary>
  private static void Write(protocol.pMapEntity obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof (protocol.pMapEntity)) {
      ThrowUnexpectedSubtype(typeof (protocol.pMapEntity), obj.GetType());
    }
    // WireType.String marks a length-delimited field, which protobuf uses for nested messages as
    // well as strings.
    if (obj.position != null) {
      var value = obj.position;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      // The token from StartSubItem must be handed back to EndSubItem after the nested Write so
      // the writer can close the length-delimited block around the bytes written in between.
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    {
      // Field 2 has no Specified flag and is written even when type holds its default value, so
      // the value must be one of the members listed in the switch.
      var value = obj.type;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      // This mapping must stay the exact inverse of the switch in Read; reordering either side
      // changes the meaning of stored or sent data. For example, UNKNOWN_MAP_ENTITY5 is sent as 24.
      switch (value) {
      case protocol.pMapEntityType.ITEM_ENTITY: {
        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      }

      case protocol.pMapEntityType.PIG: {
        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      }

      case protocol.pMapEntityType.SHEEP: {
        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      }

      case protocol.pMapEntityType.COW: {
        ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      }

      case protocol.pMapEntityType.ZOMBIE: {
        ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      }

      case protocol.pMapEntityType.SPIDER: {
        ProtoBuf.ProtoWriter.WriteInt32(6, writer);
        break;
      }

      case protocol.pMapEntityType.ARROW: {
        ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      }

      case protocol.pMapEntityType.CREEPER: {
        ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      }

      case protocol.pMapEntityType.CHICKEN: {
        ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      }

      case protocol.pMapEntityType.SNOWBALL: {
        ProtoBuf.ProtoWriter.WriteInt32(10, writer);
        break;
      }

      case protocol.pMapEntityType.RABBIT: {
        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      }

      case protocol.pMapEntityType.SLIME: {
        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      }

      case protocol.pMapEntityType.PRIMED_TNT: {
        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      }

      case protocol.pMapEntityType.SKELETON: {
        ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      }

      case protocol.pMapEntityType.SPLASH_POTION: {
        ProtoBuf.ProtoWriter.WriteInt32(15, writer);
        break;
      }

      case protocol.pMapEntityType.EGG: {
        ProtoBuf.ProtoWriter.WriteInt32(16, writer);
        break;
      }

      case protocol.pMapEntityType.LIGHTNING: {
        ProtoBuf.ProtoWriter.WriteInt32(17, writer);
        break;
      }

      case protocol.pMapEntityType.FALLING_BLOCK: {
        ProtoBuf.ProtoWriter.WriteInt32(18, writer);
        break;
      }

      case protocol.pMapEntityType.WITCH: {
        ProtoBuf.ProtoWriter.WriteInt32(19, writer);
        break;
      }

      case protocol.pMapEntityType.OCELOT: {
        ProtoBuf.ProtoWriter.WriteInt32(20, writer);
        break;
      }

      case protocol.pMapEntityType.WOLF: {
        ProtoBuf.ProtoWriter.WriteInt32(21, writer);
        break;
      }

      case protocol.pMapEntityType.UNKNOWN_MAP_ENTITY3: {
        ProtoBuf.ProtoWriter.WriteInt32(22, writer);
        break;
      }

      case protocol.pMapEntityType.UNKNOWN_MAP_ENTITY4: {
        ProtoBuf.ProtoWriter.WriteInt32(23, writer);
        break;
      }

      case protocol.pMapEntityType.UNKNOWN_MAP_ENTITY5: {
        ProtoBuf.ProtoWriter.WriteInt32(24, writer);
        break;
      }

      case protocol.pMapEntityType.UNKNOWN_MAP_ENTITY6: {
        ProtoBuf.ProtoWriter.WriteInt32(25, writer);
        break;
      }

      // A value outside the listed members, such as an integer cast to the enum type, throws here
      // rather than being written as a raw number.
      default: {
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
      }
      }
    }
    // Only the flag decides whether the field is written: an entity_id set without setting
    // entity_idSpecified is left out of the output.
    if (obj.entity_idSpecified) {
      var value = obj.entity_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    if (obj.born_atSpecified) {
      var value = obj.born_at;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    if (obj.colorSpecified) {
      var value = obj.color;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      // color is written as a plain Int32 varint, so a negative value still encodes and decodes
      // but takes the full ten-byte varint form.
      ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
    if (obj.is_burningSpecified) {
      var value = obj.is_burning;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    if (obj.status_effects != null) {
      var value = obj.status_effects;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // mob_animation is written only when flagged, and then through a second enum table,
    // NO_ANIMATION as 1 through UNKNOWN_MOB_ANIMATION3 as 13, that must stay the exact inverse of
    // the matching switch in Read.
    if (obj.mob_animationSpecified) {
      {
        var value = obj.mob_animation;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        switch (value) {
        case protocol.pMobAnimation.NO_ANIMATION: {
          ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        }

        case protocol.pMobAnimation.RUNNING: {
          ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        }

        case protocol.pMobAnimation.IDLE1: {
          ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        }

        case protocol.pMobAnimation.IDLE2: {
          ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        }

        case protocol.pMobAnimation.EATING: {
          ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        }

        case protocol.pMobAnimation.JUMP: {
          ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        }

        case protocol.pMobAnimation.AIMING: {
          ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        }

        case protocol.pMobAnimation.SWELLING: {
          ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        }

        case protocol.pMobAnimation.IN_LOVE: {
          ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        }

        case protocol.pMobAnimation.SITTING: {
          ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        }

        case protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION1: {
          ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        }

        case protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION2: {
          ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        }

        case protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION3: {
          ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        }

        // Unlisted animation values throw in the same way as unlisted entity types.
        default: {
          ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
          break;
        }
        }
      }
    }
    if (obj.mature_atSpecified) {
      var value = obj.mature_at;
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    if (obj.is_hungrySpecified) {
      var value = obj.is_hungry;
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    if (obj.maturitySpecified) {
      var value = obj.maturity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
    if (obj.is_shearedSpecified) {
      var value = obj.is_sheared;
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    if (obj.metadataSpecified) {
      var value = obj.metadata;
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
    if (obj.inventory != null) {
      var value = obj.inventory;
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // health is a double sent as Fixed64, always eight bytes. The reader must use ReadDouble on
    // the same field number to get the value back unchanged.
    if (obj.healthSpecified) {
      var value = obj.health;
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Fixed64, writer);
      ProtoBuf.ProtoWriter.WriteDouble(value, writer);
    }
    if (obj.is_newSpecified) {
      var value = obj.is_new;
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    if (obj.should_sitSpecified) {
      var value = obj.should_sit;
      ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    if (obj.owner_idSpecified) {
      var value = obj.owner_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    // Field numbers jump from 18 to 21, 27 and 28. These gaps are intended, and Read sends any
    // field numbered in them to extension data.
    if (obj.item_entity != null) {
      var value = obj.item_entity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.projectile_entity != null) {
      var value = obj.projectile_entity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.lightning != null) {
      var value = obj.lightning;
      ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
      var token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
      Write(value, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Extension data goes last, after all known fields, so unknown fields captured on read come
    // back out when the entity is written again.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a map entity field by field, merging into obj when it is non-null. Repeated scalar
  /// fields keep their last value, nested messages merge into the current sub-object, and unknown
  /// field numbers are kept as extension data.
  /// </summary>
  private static protocol.pMapEntity Read(protocol.pMapEntity obj, ProtoBuf.ProtoReader reader) {
    // These locals hold the decoded enum between the switch and the assignment to obj. They are
    // declared outside the loop, so a later occurrence of the same field overwrites them.
    protocol.pMapEntityType entityType = default (protocol.pMapEntityType);
    protocol.pMobAnimation animation = default (protocol.pMobAnimation);
    // raw keeps the wire integer so that the default branch can report the exact unrecognised
    // value.
    int raw;
    for (int field; (field = reader.ReadFieldHeader()) > 0;) {
      if (field == 1) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          // The current position is passed down so the nested Read can merge into it. If field 1
          // appears twice, the second occurrence updates the same instance instead of replacing
          // it.
          protocol.pMapPosition existing = obj.position;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pMapPosition read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          // The field is assigned only when the nested Read returns an instance, so a position
          // that is already set is never overwritten with null.
          if (result != null) {
            obj.position = result;
          }
        }
        continue;
      }
      if (field == 2) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // Example: a raw value of 24 maps to UNKNOWN_MAP_ENTITY5, the inverse of Write. A value of
        // 0 or 26 falls to the default branch, which throws.
        switch (raw = reader.ReadInt32()) {
        case 1: {
          entityType = protocol.pMapEntityType.ITEM_ENTITY;
          break;
        }

        case 2: {
          entityType = protocol.pMapEntityType.PIG;
          break;
        }

        case 3: {
          entityType = protocol.pMapEntityType.SHEEP;
          break;
        }

        case 4: {
          entityType = protocol.pMapEntityType.COW;
          break;
        }

        case 5: {
          entityType = protocol.pMapEntityType.ZOMBIE;
          break;
        }

        case 6: {
          entityType = protocol.pMapEntityType.SPIDER;
          break;
        }

        case 7: {
          entityType = protocol.pMapEntityType.ARROW;
          break;
        }

        case 8: {
          entityType = protocol.pMapEntityType.CREEPER;
          break;
        }

        case 9: {
          entityType = protocol.pMapEntityType.CHICKEN;
          break;
        }

        case 10: {
          entityType = protocol.pMapEntityType.SNOWBALL;
          break;
        }

        case 11: {
          entityType = protocol.pMapEntityType.RABBIT;
          break;
        }

        case 12: {
          entityType = protocol.pMapEntityType.SLIME;
          break;
        }

        case 13: {
          entityType = protocol.pMapEntityType.PRIMED_TNT;
          break;
        }

        case 14: {
          entityType = protocol.pMapEntityType.SKELETON;
          break;
        }

        case 15: {
          entityType = protocol.pMapEntityType.SPLASH_POTION;
          break;
        }

        case 16: {
          entityType = protocol.pMapEntityType.EGG;
          break;
        }

        case 17: {
          entityType = protocol.pMapEntityType.LIGHTNING;
          break;
        }

        case 18: {
          entityType = protocol.pMapEntityType.FALLING_BLOCK;
          break;
        }

        case 19: {
          entityType = protocol.pMapEntityType.WITCH;
          break;
        }

        case 20: {
          entityType = protocol.pMapEntityType.OCELOT;
          break;
        }

        case 21: {
          entityType = protocol.pMapEntityType.WOLF;
          break;
        }

        case 22: {
          entityType = protocol.pMapEntityType.UNKNOWN_MAP_ENTITY3;
          break;
        }

        case 23: {
          entityType = protocol.pMapEntityType.UNKNOWN_MAP_ENTITY4;
          break;
        }

        case 24: {
          entityType = protocol.pMapEntityType.UNKNOWN_MAP_ENTITY5;
          break;
        }

        case 25: {
          entityType = protocol.pMapEntityType.UNKNOWN_MAP_ENTITY6;
          break;
        }

        default: {
          reader.ThrowEnumException(typeof (protocol.pMapEntityType), raw);
          break;
        }
        }
        {
          var value = entityType;
          // type carries no Specified flag, so reading field 2 only assigns the value. Compare
          // field 8, which also sets its flag.
          obj.type = value;
        }
        continue;
      }
      if (field == 3) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // Setting the flag beside the value makes Write emit field 3 again. Without it, a round
        // trip would silently drop the id.
        obj.entity_id = reader.ReadInt64();
        obj.entity_idSpecified = true;
        continue;
      }
      if (field == 4) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.born_at = reader.ReadInt64();
        obj.born_atSpecified = true;
        continue;
      }
      if (field == 5) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // color is read as a plain Int32, the counterpart of WriteInt32 in Write.
        obj.color = reader.ReadInt32();
        obj.colorSpecified = true;
        continue;
      }
      if (field == 6) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.is_burning = reader.ReadBoolean();
        obj.is_burningSpecified = true;
        continue;
      }
      if (field == 7) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          // Same merge pattern as position: the existing status_effects object is passed to the
          // nested Read, and a null result leaves the field untouched.
          protocol.pStatusEffects existing = obj.status_effects;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pStatusEffects read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          if (result != null) {
            obj.status_effects = result;
          }
        }
        continue;
      }
      if (field == 8) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // Example: a raw value of 9 decodes to IN_LOVE and 13 decodes to UNKNOWN_MOB_ANIMATION3.
        // Anything outside 1 to 13 throws.
        switch (raw = reader.ReadInt32()) {
        case 1: {
          animation = protocol.pMobAnimation.NO_ANIMATION;
          break;
        }

        case 2: {
          animation = protocol.pMobAnimation.RUNNING;
          break;
        }

        case 3: {
          animation = protocol.pMobAnimation.IDLE1;
          break;
        }

        case 4: {
          animation = protocol.pMobAnimation.IDLE2;
          break;
        }

        case 5: {
          animation = protocol.pMobAnimation.EATING;
          break;
        }

        case 6: {
          animation = protocol.pMobAnimation.JUMP;
          break;
        }

        case 7: {
          animation = protocol.pMobAnimation.AIMING;
          break;
        }

        case 8: {
          animation = protocol.pMobAnimation.SWELLING;
          break;
        }

        case 9: {
          animation = protocol.pMobAnimation.IN_LOVE;
          break;
        }

        case 10: {
          animation = protocol.pMobAnimation.SITTING;
          break;
        }

        case 11: {
          animation = protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION1;
          break;
        }

        case 12: {
          animation = protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION2;
          break;
        }

        case 13: {
          animation = protocol.pMobAnimation.UNKNOWN_MOB_ANIMATION3;
          break;
        }

        default: {
          reader.ThrowEnumException(typeof (protocol.pMobAnimation), raw);
          break;
        }
        }
        {
          var value = animation;
          obj.mob_animation = value;
        }
        // The flag is set after the value is stored so that Write includes field 8 when the entity
        // is sent on.
        obj.mob_animationSpecified = true;
        continue;
      }
      if (field == 9) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.mature_at = reader.ReadInt64();
        obj.mature_atSpecified = true;
        continue;
      }
      if (field == 10) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.is_hungry = reader.ReadBoolean();
        obj.is_hungrySpecified = true;
        continue;
      }
      if (field == 11) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.maturity = reader.ReadInt32();
        obj.maturitySpecified = true;
        continue;
      }
      if (field == 12) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.is_sheared = reader.ReadBoolean();
        obj.is_shearedSpecified = true;
        continue;
      }
      if (field == 13) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.metadata = reader.ReadInt32();
        obj.metadataSpecified = true;
        continue;
      }
      if (field == 14) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          // Inventory merges into the existing object in the same way, with the nested Read
          // consuming exactly the sub-item's bytes between the token pair.
          protocol.pInventory existing = obj.inventory;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pInventory read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          if (result != null) {
            obj.inventory = result;
          }
        }
        continue;
      }
      if (field == 15) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // ReadDouble consumes the eight Fixed64 bytes written by WriteDouble in Write.
        obj.health = reader.ReadDouble();
        obj.healthSpecified = true;
        continue;
      }
      if (field == 16) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.is_new = reader.ReadBoolean();
        obj.is_newSpecified = true;
        continue;
      }
      if (field == 17) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.should_sit = reader.ReadBoolean();
        obj.should_sitSpecified = true;
        continue;
      }
      if (field == 18) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        obj.owner_id = reader.ReadInt64();
        obj.owner_idSpecified = true;
        continue;
      }
      if (field == 21) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          // Item, projectile and lightning sub-messages all follow the same merge pattern. Only
          // the field number and the nested type differ.
          protocol.pItemEntity existing = obj.item_entity;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pItemEntity read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          if (result != null) {
            obj.item_entity = result;
          }
        }
        continue;
      }
      if (field == 27) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          protocol.pProjectileEntity existing = obj.projectile_entity;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pProjectileEntity read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          if (result != null) {
            obj.projectile_entity = result;
          }
        }
        continue;
      }
      if (field == 28) {
        if (obj == null) {
          obj = new protocol.pMapEntity();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          protocol.pLightning existing = obj.lightning;
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          protocol.pLightning read = Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          var result = read;
          if (result != null) {
            obj.lightning = result;
          }
        }
        continue;
      }
      // Any other field number, such as 19, 20, 22 to 26 or anything above 28, lands here. It is
      // stored as extension data rather than skipped, so it survives a later Write.
      if (obj == null) {
        obj = new protocol.pMapEntity();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    // A message with no fields still returns a default map entity rather than null.
    if (obj == null) {
      obj = new protocol.pMapEntity();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a map-entity-removed event. id is always written, consumer_id only when its flag is
  /// set, and extension data goes last.
  /// </summary>
  private static void Write(protocol.pMapEntityRemovedEvent obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof (protocol.pMapEntityRemovedEvent)) {
      ThrowUnexpectedSubtype(typeof (protocol.pMapEntityRemovedEvent), obj.GetType());
    }
    {
      // id has no Specified flag, so it is written even when it is zero.
      var value = obj.id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    if (obj.consumer_idSpecified) {
      var value = obj.consumer_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a map-entity-removed event. Field 1 fills id without any flag, field 2 fills consumer_id
  /// and sets its flag, and any other field is kept as extension data.
  /// </summary>
  private static protocol.pMapEntityRemovedEvent Read(protocol.pMapEntityRemovedEvent obj, ProtoBuf.ProtoReader reader) {
    for (int field; (field = reader.ReadFieldHeader()) > 0;) {
      if (field == 1) {
        if (obj == null) {
          obj = new protocol.pMapEntityRemovedEvent();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          var value = reader.ReadInt64();
          obj.id = value;
        }
        continue;
      }
      if (field == 2) {
        if (obj == null) {
          obj = new protocol.pMapEntityRemovedEvent();
          ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        {
          var value = reader.ReadInt64();
          obj.consumer_id = value;
        }
        // Setting consumer_idSpecified makes the matching Write emit field 2 again when the event
        // is sent on.
        obj.consumer_idSpecified = true;
        continue;
      }
      // Unknown field numbers are preserved here, in the same way as in the map entity reader.
      if (obj == null) {
        obj = new protocol.pMapEntityRemovedEvent();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    // An empty message returns a default instance whose id stays zero and whose consumer_id flag
    // stays unset.
    if (obj == null) {
      obj = new protocol.pMapEntityRemovedEvent();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
}
