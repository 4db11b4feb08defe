public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes a pPlayerMoveFailedEvent as a protobuf message. error_code goes out as field 1 and
  /// rollback_position as field 2, followed by any unknown fields kept from an earlier read.
  /// </summary>
  private static void Write(protocol.pPlayerMoveFailedEvent obj, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact type is supported. A derived instance would silently lose its extra members,
    // so it is rejected here before anything is written.
    if (obj.GetType() != typeof(protocol.pPlayerMoveFailedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerMoveFailedEvent), obj.GetType());
    // error_code is written on every call, even when it holds the enum's default value, so a
    // reader always sees field 1. Each case writes the enum's own numeric value as a varint. The
    // wire number is therefore tied to the ActionError declaration, and renumbering a member
    // changes the bytes on the wire.
    switch (obj.error_code) {
      case protocol.ActionError.ACTION_PASS_WALLS_NOT_ALLOWED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_PASS_WALLS_NOT_ALLOWED, writer);
        break;
      case protocol.ActionError.ACTION_PASS_OBJECTS_NOT_ALLOWED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_PASS_OBJECTS_NOT_ALLOWED, writer);
        break;
      case protocol.ActionError.ACTION_PASS_WRONG_STATE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_PASS_WRONG_STATE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_SPAWN_RADIUS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_SPAWN_RADIUS, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_REMOVE_RADIUS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_REMOVE_RADIUS, writer);
        break;
      case protocol.ActionError.ACTION_POSITION_INVALID:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_POSITION_INVALID, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_MAP_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_MAP_POSITION, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_CHUNK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_CHUNK_POSITION, writer);
        break;
      case protocol.ActionError.ACTION_UNAVAILABLE_CHUNK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_UNAVAILABLE_CHUNK_POSITION, writer);
        break;
      case protocol.ActionError.ACTION_HERD_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_HERD_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_CREATURE_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_CREATURE_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_ENTITY_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_ENTITY_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_PROJECTILE_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_PROJECTILE_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_MAP_OBJECT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MAP_OBJECT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_PAYLOAD:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_PAYLOAD, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_MATERIALS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_MATERIALS, writer);
        break;
      case protocol.ActionError.ACTION_UNKNOWN_CRAFT_ITEM:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_UNKNOWN_CRAFT_ITEM, writer);
        break;
      case protocol.ActionError.ACTION_EARLY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EARLY, writer);
        break;
      case protocol.ActionError.ACTION_LATE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_LATE, writer);
        break;
      case protocol.ActionError.ACTION_UNKNOWN_USER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_UNKNOWN_USER, writer);
        break;
      case protocol.ActionError.ACTION_USER_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_USER_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_OBJECTIVE_ALREADY_STARTED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_OBJECTIVE_ALREADY_STARTED, writer);
        break;
      case protocol.ActionError.ACTION_OBJECTIVE_ALREADY_COMPLETED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_OBJECTIVE_ALREADY_COMPLETED, writer);
        break;
      case protocol.ActionError.ACTION_CONSUME_IN_PROGRESS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_CONSUME_IN_PROGRESS, writer);
        break;
      case protocol.ActionError.ACTION_MINING_IN_PROGRESS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINING_IN_PROGRESS, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_STAMINA:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_STAMINA, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_SATIETY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_SATIETY, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_ENERGY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_ENERGY, writer);
        break;
      case protocol.ActionError.ACTION_INSUFFICIENT_BULK:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INSUFFICIENT_BULK, writer);
        break;
      case protocol.ActionError.ACTION_NO_CARRYING_CAPACITY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_NO_CARRYING_CAPACITY, writer);
        break;
      case protocol.ActionError.ACTION_CURRENTLY_CARRYING_TOO_MUCH:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_CURRENTLY_CARRYING_TOO_MUCH, writer);
        break;
      case protocol.ActionError.ACTION_EQUIPPED_ITEM_TOO_HEAVY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EQUIPPED_ITEM_TOO_HEAVY, writer);
        break;
      case protocol.ActionError.ACTION_INVENTORY_ITEM_REGEN_TOO_EARLY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVENTORY_ITEM_REGEN_TOO_EARLY, writer);
        break;
      case protocol.ActionError.ACTION_EQUIPPABLE_ITEM_HP_TOO_LOW:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EQUIPPABLE_ITEM_HP_TOO_LOW, writer);
        break;
      case protocol.ActionError.ACTION_MEDICAL_TOOL_DOESNT_HAVE_USES_LEFT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MEDICAL_TOOL_DOESNT_HAVE_USES_LEFT, writer);
        break;
      case protocol.ActionError.ACTION_EQUIPMENT_SLOT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EQUIPMENT_SLOT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_EQUIPMENT_ITEM_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EQUIPMENT_ITEM_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_EQUIPMENT_ITEM_TYPE_INVALID:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_EQUIPMENT_ITEM_TYPE_INVALID, writer);
        break;
      case protocol.ActionError.ACTION_INVENTORY_SLOT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVENTORY_SLOT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_INVENTORY_ITEM_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVENTORY_ITEM_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_MOVE_SLOT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MOVE_SLOT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_MOVE_ITEM_IN_TRANSIT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MOVE_ITEM_IN_TRANSIT, writer);
        break;
      case protocol.ActionError.ACTION_MOVE_ITEM_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MOVE_ITEM_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_MOVE_ITEM_ON_COOLDOWN:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MOVE_ITEM_ON_COOLDOWN, writer);
        break;
      case protocol.ActionError.ACTION_DELETE_SLOT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DELETE_SLOT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_DELETE_ITEM_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DELETE_ITEM_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_DELETE_ITEM_ON_COOLDOWN:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DELETE_ITEM_ON_COOLDOWN, writer);
        break;
      case protocol.ActionError.ACTION_DROP_SLOT_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DROP_SLOT_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_DROP_ITEM_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DROP_ITEM_NOT_FOUND, writer);
        break;
      case protocol.ActionError.ACTION_DROP_ITEM_ON_COOLDOWN:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DROP_ITEM_ON_COOLDOWN, writer);
        break;
      case protocol.ActionError.ACTION_DROP_INSUFFICIENT_STAMINA:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_DROP_INSUFFICIENT_STAMINA, writer);
        break;
      case protocol.ActionError.ACTION_INVENTORY_IS_FULL:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVENTORY_IS_FULL, writer);
        break;
      case protocol.ActionError.ACTION_CRAFT_NO_ITEM:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_CRAFT_NO_ITEM, writer);
        break;
      case protocol.ActionError.ACTION_CRAFT_NO_RECIPE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_CRAFT_NO_RECIPE, writer);
        break;
      case protocol.ActionError.ACTION_RECIPE_MISSING_INPUT_ITEM:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_RECIPE_MISSING_INPUT_ITEM, writer);
        break;
      case protocol.ActionError.ACTION_RECIPE_MISSING_OUTPUT_ITEM:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_RECIPE_MISSING_OUTPUT_ITEM, writer);
        break;
      case protocol.ActionError.ACTION_NO_ITEM_HERE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_NO_ITEM_HERE, writer);
        break;
      case protocol.ActionError.ACTION_PUBLISH_EFFECT_FAIL:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_PUBLISH_EFFECT_FAIL, writer);
        break;
      case protocol.ActionError.ACTION_UNKNOWN_MOVEMENT_TYPE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_UNKNOWN_MOVEMENT_TYPE, writer);
        break;
      case protocol.ActionError.ACTION_MOVE_BLOCKED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MOVE_BLOCKED, writer);
        break;
      case protocol.ActionError.ACTION_SPEED_TOO_HIGH:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_SPEED_TOO_HIGH, writer);
        break;
      case protocol.ActionError.ACTION_SPEED_TOO_LOW:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_SPEED_TOO_LOW, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_WANDER_DISTANCE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_WANDER_DISTANCE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_WANDER_SPEED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_WANDER_SPEED, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_AGGRO_RANGE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_AGGRO_RANGE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_ATTACK_SPEED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_ATTACK_SPEED, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_ATTACK_DMG:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_ATTACK_DMG, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_ATTACK_CHANCE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_ATTACK_CHANCE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_ATTACK_DAMAGERATE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_ATTACK_DAMAGERATE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_PROJECTILE_SPEED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_PROJECTILE_SPEED, writer);
        break;
      case protocol.ActionError.ACTION_COWARDLY:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_COWARDLY, writer);
        break;
      case protocol.ActionError.ACTION_AI_STATE_UPDATE_TOO_RECENT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_AI_STATE_UPDATE_TOO_RECENT, writer);
        break;
      case protocol.ActionError.ACTION_ENTITY_BLINDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_ENTITY_BLINDED, writer);
        break;
      case protocol.ActionError.ACTION_TOO_TIRED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_TOO_TIRED, writer);
        break;
      case protocol.ActionError.ACTION_KEEP_DISTANCE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_KEEP_DISTANCE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_FLEE_DISTANCE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_FLEE_DISTANCE, writer);
        break;
      case protocol.ActionError.ACTION_MINE_NO_TOOL:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINE_NO_TOOL, writer);
        break;
      case protocol.ActionError.ACTION_MINE_NO_VALUED_TARGET:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINE_NO_VALUED_TARGET, writer);
        break;
      case protocol.ActionError.ACTION_MINING_NOT_ALLOWED_ON_TARGET:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINING_NOT_ALLOWED_ON_TARGET, writer);
        break;
      case protocol.ActionError.ACTION_MINING_NOT_ALLOWED_WITH_TOOL:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINING_NOT_ALLOWED_WITH_TOOL, writer);
        break;
      case protocol.ActionError.ACTION_NO_RESOURCE_HERE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_NO_RESOURCE_HERE, writer);
        break;
      case protocol.ActionError.ACTION_MINE_TOOL_HAS_NO_POWER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_MINE_TOOL_HAS_NO_POWER, writer);
        break;
      case protocol.ActionError.ACTION_TOOL_TOO_WEAK:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_TOOL_TOO_WEAK, writer);
        break;
      case protocol.ActionError.ACTION_NO_VALID_TARGET:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_NO_VALID_TARGET, writer);
        break;
      case protocol.ActionError.ACTION_TARGET_NOT_IN_RANGE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_TARGET_NOT_IN_RANGE, writer);
        break;
      case protocol.ActionError.ACTION_INVALID_CHUNK_RELOAD:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_INVALID_CHUNK_RELOAD, writer);
        break;
      case protocol.ActionError.ACTION_BLOCKING_ENTITY_OBJECT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_BLOCKING_ENTITY_OBJECT, writer);
        break;
      case protocol.ActionError.ACTION_BLOCKING_MAP_OBJECT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_BLOCKING_MAP_OBJECT, writer);
        break;
      case protocol.ActionError.ACTION_SPAWN_CHUNK_FULL:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_SPAWN_CHUNK_FULL, writer);
        break;
      case protocol.ActionError.ACTION_SPAWN_ITEM_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_SPAWN_ITEM_FAILED, writer);
        break;
      // A value outside the named members, such as an integer cast to ActionError, reaches this
      // branch. The field header has already gone to the writer when the exception is thrown, so
      // the output stream is left partial and must be discarded.
      default:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.error_code);
        break;
    }
    // A null rollback_position is left off the wire entirely. Read then leaves the property
    // untouched, so null survives a round trip.
    if (obj.rollback_position != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      // The nested position is length-prefixed. StartSubItem and EndSubItem must bracket the
      // nested Write exactly, because the token carries the bookkeeping that closes the length.
      global::ProtoBuf.SubItemToken token_rollback_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.rollback_position, writer);
      Write(obj.rollback_position, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_rollback_position, writer);
    }
    // Unknown fields captured by an earlier Read are emitted last. This lets a message from a
    // newer peer pass through this code without losing data.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads one pPlayerMoveFailedEvent from the current message or sub-message. When obj is passed
  /// in, fields from the stream are merged into it rather than into a fresh instance. A field that
  /// appears twice follows the usual protobuf rule: the later error_code replaces the earlier one,
  /// and a second rollback_position is merged into the first. An empty input still returns a new
  /// object with default values, never null.
  /// </summary>
  private static protocol.pPlayerMoveFailedEvent Read(protocol.pPlayerMoveFailedEvent obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    // A field header of zero marks the end of this message or sub-message, so the loop stops
    // there.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // The object is created lazily, on the first field seen, and registered with NoteObject
          // so the reader's reference tracking knows it. The same guard repeats in every branch
          // because any field may arrive first.
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // The value is read as a plain Int32 and only then mapped to a name. A negative or
          // unknown number is rejected by the switch below rather than by the reader.
          int _error_code = reader.ReadInt32();
          // The wire numbers accepted here must stay in step with the enum values that Write casts
          // to int. Only the listed numbers are known. Any other value, including 6, 41, 50, 65
          // and anything above 94, goes to the default branch and throws instead of being stored.
          // Adding an ActionError member therefore needs a new case here and a new case in Write,
          // or round trips fail.
          switch (_error_code) {
            case 1:
              obj.error_code = protocol.ActionError.ACTION_PASS_WALLS_NOT_ALLOWED;
              break;
            case 2:
              obj.error_code = protocol.ActionError.ACTION_PASS_OBJECTS_NOT_ALLOWED;
              break;
            case 3:
              obj.error_code = protocol.ActionError.ACTION_PASS_WRONG_STATE;
              break;
            case 4:
              obj.error_code = protocol.ActionError.ACTION_INVALID_SPAWN_RADIUS;
              break;
            case 5:
              obj.error_code = protocol.ActionError.ACTION_INVALID_REMOVE_RADIUS;
              break;
            case 7:
              obj.error_code = protocol.ActionError.ACTION_POSITION_INVALID;
              break;
            case 8:
              obj.error_code = protocol.ActionError.ACTION_INVALID_MAP_POSITION;
              break;
            case 9:
              obj.error_code = protocol.ActionError.ACTION_INVALID_CHUNK_POSITION;
              break;
            case 10:
              obj.error_code = protocol.ActionError.ACTION_UNAVAILABLE_CHUNK_POSITION;
              break;
            case 11:
              obj.error_code = protocol.ActionError.ACTION_HERD_NOT_FOUND;
              break;
            case 12:
              obj.error_code = protocol.ActionError.ACTION_CREATURE_NOT_FOUND;
              break;
            case 13:
              obj.error_code = protocol.ActionError.ACTION_ENTITY_NOT_FOUND;
              break;
            case 14:
              obj.error_code = protocol.ActionError.ACTION_PROJECTILE_NOT_FOUND;
              break;
            case 15:
              obj.error_code = protocol.ActionError.ACTION_MAP_OBJECT_NOT_FOUND;
              break;
            case 16:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_PAYLOAD;
              break;
            case 17:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_MATERIALS;
              break;
            case 18:
              obj.error_code = protocol.ActionError.ACTION_UNKNOWN_CRAFT_ITEM;
              break;
            case 19:
              obj.error_code = protocol.ActionError.ACTION_EARLY;
              break;
            case 20:
              obj.error_code = protocol.ActionError.ACTION_LATE;
              break;
            case 21:
              obj.error_code = protocol.ActionError.ACTION_UNKNOWN_USER;
              break;
            case 22:
              obj.error_code = protocol.ActionError.ACTION_USER_NOT_FOUND;
              break;
            case 23:
              obj.error_code = protocol.ActionError.ACTION_OBJECTIVE_ALREADY_STARTED;
              break;
            case 24:
              obj.error_code = protocol.ActionError.ACTION_OBJECTIVE_ALREADY_COMPLETED;
              break;
            case 25:
              obj.error_code = protocol.ActionError.ACTION_CONSUME_IN_PROGRESS;
              break;
            case 26:
              obj.error_code = protocol.ActionError.ACTION_MINING_IN_PROGRESS;
              break;
            case 27:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_STAMINA;
              break;
            case 28:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_SATIETY;
              break;
            case 29:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_ENERGY;
              break;
            case 30:
              obj.error_code = protocol.ActionError.ACTION_INSUFFICIENT_BULK;
              break;
            case 31:
              obj.error_code = protocol.ActionError.ACTION_NO_CARRYING_CAPACITY;
              break;
            case 32:
              obj.error_code = protocol.ActionError.ACTION_CURRENTLY_CARRYING_TOO_MUCH;
              break;
            case 33:
              obj.error_code = protocol.ActionError.ACTION_EQUIPPED_ITEM_TOO_HEAVY;
              break;
            case 34:
              obj.error_code = protocol.ActionError.ACTION_INVENTORY_ITEM_REGEN_TOO_EARLY;
              break;
            case 35:
              obj.error_code = protocol.ActionError.ACTION_EQUIPPABLE_ITEM_HP_TOO_LOW;
              break;
            case 36:
              obj.error_code = protocol.ActionError.ACTION_MEDICAL_TOOL_DOESNT_HAVE_USES_LEFT;
              break;
            case 37:
              obj.error_code = protocol.ActionError.ACTION_EQUIPMENT_SLOT_NOT_FOUND;
              break;
            case 38:
              obj.error_code = protocol.ActionError.ACTION_EQUIPMENT_ITEM_NOT_FOUND;
              break;
            case 39:
              obj.error_code = protocol.ActionError.ACTION_EQUIPMENT_ITEM_TYPE_INVALID;
              break;
            case 40:
              obj.error_code = protocol.ActionError.ACTION_INVENTORY_SLOT_NOT_FOUND;
              break;
            case 42:
              obj.error_code = protocol.ActionError.ACTION_INVENTORY_ITEM_NOT_FOUND;
              break;
            case 43:
              obj.error_code = protocol.ActionError.ACTION_MOVE_SLOT_NOT_FOUND;
              break;
            case 44:
              obj.error_code = protocol.ActionError.ACTION_MOVE_ITEM_IN_TRANSIT;
              break;
            case 45:
              obj.error_code = protocol.ActionError.ACTION_MOVE_ITEM_NOT_FOUND;
              break;
            case 46:
              obj.error_code = protocol.ActionError.ACTION_MOVE_ITEM_ON_COOLDOWN;
              break;
            case 47:
              obj.error_code = protocol.ActionError.ACTION_DELETE_SLOT_NOT_FOUND;
              break;
            case 48:
              obj.error_code = protocol.ActionError.ACTION_DELETE_ITEM_NOT_FOUND;
              break;
            case 49:
              obj.error_code = protocol.ActionError.ACTION_DELETE_ITEM_ON_COOLDOWN;
              break;
            case 51:
              obj.error_code = protocol.ActionError.ACTION_DROP_SLOT_NOT_FOUND;
              break;
            case 52:
              obj.error_code = protocol.ActionError.ACTION_DROP_ITEM_NOT_FOUND;
              break;
            case 53:
              obj.error_code = protocol.ActionError.ACTION_DROP_ITEM_ON_COOLDOWN;
              break;
            case 54:
              obj.error_code = protocol.ActionError.ACTION_DROP_INSUFFICIENT_STAMINA;
              break;
            case 55:
              obj.error_code = protocol.ActionError.ACTION_INVENTORY_IS_FULL;
              break;
            case 56:
              obj.error_code = protocol.ActionError.ACTION_CRAFT_NO_ITEM;
              break;
            case 57:
              obj.error_code = protocol.ActionError.ACTION_CRAFT_NO_RECIPE;
              break;
            case 58:
              obj.error_code = protocol.ActionError.ACTION_RECIPE_MISSING_INPUT_ITEM;
              break;
            case 59:
              obj.error_code = protocol.ActionError.ACTION_RECIPE_MISSING_OUTPUT_ITEM;
              break;
            case 60:
              obj.error_code = protocol.ActionError.ACTION_NO_ITEM_HERE;
              break;
            case 61:
              obj.error_code = protocol.ActionError.ACTION_PUBLISH_EFFECT_FAIL;
              break;
            case 62:
              obj.error_code = protocol.ActionError.ACTION_UNKNOWN_MOVEMENT_TYPE;
              break;
            case 63:
              obj.error_code = protocol.ActionError.ACTION_MOVE_BLOCKED;
              break;
            case 64:
              obj.error_code = protocol.ActionError.ACTION_SPEED_TOO_HIGH;
              break;
            case 66:
              obj.error_code = protocol.ActionError.ACTION_SPEED_TOO_LOW;
              break;
            case 67:
              obj.error_code = protocol.ActionError.ACTION_INVALID_WANDER_DISTANCE;
              break;
            case 68:
              obj.error_code = protocol.ActionError.ACTION_INVALID_WANDER_SPEED;
              break;
            case 69:
              obj.error_code = protocol.ActionError.ACTION_INVALID_AGGRO_RANGE;
              break;
            case 70:
              obj.error_code = protocol.ActionError.ACTION_INVALID_ATTACK_SPEED;
              break;
            case 71:
              obj.error_code = protocol.ActionError.ACTION_INVALID_ATTACK_DMG;
              break;
            case 72:
              obj.error_code = protocol.ActionError.ACTION_INVALID_ATTACK_CHANCE;
              break;
            case 73:
              obj.error_code = protocol.ActionError.ACTION_INVALID_ATTACK_DAMAGERATE;
              break;
            case 74:
              obj.error_code = protocol.ActionError.ACTION_INVALID_PROJECTILE_SPEED;
              break;
            case 75:
              obj.error_code = protocol.ActionError.ACTION_COWARDLY;
              break;
            case 76:
              obj.error_code = protocol.ActionError.ACTION_AI_STATE_UPDATE_TOO_RECENT;
              break;
            case 77:
              obj.error_code = protocol.ActionError.ACTION_ENTITY_BLINDED;
              break;
            case 78:
              obj.error_code = protocol.ActionError.ACTION_TOO_TIRED;
              break;
            case 79:
              obj.error_code = protocol.ActionError.ACTION_KEEP_DISTANCE;
              break;
            case 80:
              obj.error_code = protocol.ActionError.ACTION_INVALID_FLEE_DISTANCE;
              break;
            case 81:
              obj.error_code = protocol.ActionError.ACTION_MINE_NO_TOOL;
              break;
            case 82:
              obj.error_code = protocol.ActionError.ACTION_MINE_NO_VALUED_TARGET;
              break;
            case 83:
              obj.error_code = protocol.ActionError.ACTION_MINING_NOT_ALLOWED_ON_TARGET;
              break;
            case 84:
              obj.error_code = protocol.ActionError.ACTION_MINING_NOT_ALLOWED_WITH_TOOL;
              break;
            case 85:
              obj.error_code = protocol.ActionError.ACTION_NO_RESOURCE_HERE;
              break;
            case 86:
              obj.error_code = protocol.ActionError.ACTION_MINE_TOOL_HAS_NO_POWER;
              break;
            case 87:
              obj.error_code = protocol.ActionError.ACTION_TOOL_TOO_WEAK;
              break;
            case 88:
              obj.error_code = protocol.ActionError.ACTION_NO_VALID_TARGET;
              break;
            case 89:
              obj.error_code = protocol.ActionError.ACTION_TARGET_NOT_IN_RANGE;
              break;
            case 90:
              obj.error_code = protocol.ActionError.ACTION_INVALID_CHUNK_RELOAD;
              break;
            case 91:
              obj.error_code = protocol.ActionError.ACTION_BLOCKING_ENTITY_OBJECT;
              break;
            case 92:
              obj.error_code = protocol.ActionError.ACTION_BLOCKING_MAP_OBJECT;
              break;
            case 93:
              obj.error_code = protocol.ActionError.ACTION_SPAWN_CHUNK_FULL;
              break;
            case 94:
              obj.error_code = protocol.ActionError.ACTION_SPAWN_ITEM_FAILED;
              break;
            default:
              reader.ThrowEnumException(typeof(protocol.ActionError), _error_code);
              break;
          }
          // continue moves on to the next field header. Field order on the wire is not assumed.
          continue;
        case 2:
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // The nested position is read inside its own length-limited window. EndSubItem checks
          // that exactly that many bytes were consumed.
          global::ProtoBuf.SubItemToken token_rollback_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // Passing the current value lets a repeated field 2 merge into the position already
          // read, instead of replacing it.
          protocol.pMapPosition _rollback_position = Read(obj.rollback_position, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token_rollback_position, reader);
          // A null result keeps whatever position was already present.
          if (_rollback_position != null) obj.rollback_position = _rollback_position;
          continue;
        // Any field number other than 1 or 2 is kept as extension data, not dropped, so Write can
        // emit it again.
        default:
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    // Covers an input with no fields at all. The caller still gets an object with error_code at
    // its default value and no rollback position.
    if (obj == null) {
      obj = new protocol.pPlayerMoveFailedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerRemovedEvent. user_id is always written as field 1, even when it is zero, so
  /// the reader never has to infer it.
  /// </summary>
  private static void Write(protocol.pPlayerRemovedEvent obj, global::ProtoBuf.ProtoWriter writer) {
    // Rejects derived types for the same reason as the other writers: members the serializer does
    // not know would be lost.
    if (obj.GetType() != typeof(protocol.pPlayerRemovedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerRemovedEvent), obj.GetType());
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // A signed Int64 varint is used. A negative id is still valid here but takes the full ten
    // bytes on the wire.
    global::ProtoBuf.ProtoWriter.WriteInt64(obj.user_id, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads a pPlayerRemovedEvent, merging into obj when one is supplied. If user_id appears more
  /// than once, the last value wins. If it is absent, the property keeps its existing or default
  /// value.
  /// </summary>
  private static protocol.pPlayerRemovedEvent Read(protocol.pPlayerRemovedEvent obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (obj == null) {
            obj = new protocol.pPlayerRemovedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.user_id = reader.ReadInt64();
          continue;
        default:
          if (obj == null) {
            obj = new protocol.pPlayerRemovedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    // An empty message still yields an object, with user_id at zero unless a supplied obj already
    // held a value.
    if (obj == null) {
      obj = new protocol.pPlayerRemovedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerTestAction. chunk_position goes out as field 1 and message as field 2, and
  /// both are optional on the wire.
  /// </summary>
  private static void Write(protocol.pPlayerTestAction obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(protocol.pPlayerTestAction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerTestAction), obj.GetType());
    // A null chunk_position is omitted, and the reader then leaves that property as it was.
    if (obj.chunk_position != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.chunk_position, writer);
      Write(obj.chunk_position, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_chunk_position, writer);
    }
    // message is written only when messageSpecified is set and the text is non-null. Setting
    // message without messageSpecified means nothing is sent for it. An empty but specified string
    // is still written, which keeps "set to empty" distinct from "not set".
    if (obj.messageSpecified && obj.message != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(obj.message, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads a pPlayerTestAction, merging into obj when it is supplied. An empty input returns a new
  /// instance with no chunk position and messageSpecified left false.
  /// </summary>
  private static protocol.pPlayerTestAction Read(protocol.pPlayerTestAction obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // The existing chunk_position is passed in, so a repeated field 1 merges into it rather
          // than replacing it.
          protocol.pChunkPosition _chunk_position = Read(obj.chunk_position, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token_chunk_position, reader);
          if (_chunk_position != null) obj.chunk_position = _chunk_position;
          continue;
        case 2:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // A repeated field 2 overwrites the earlier text, so only the last message is kept.
          string _message = reader.ReadString();
          if (_message != null) obj.message = _message;
          // messageSpecified is set whenever field 2 is present, including for an empty string. A
          // later Write then sends the field back out.
          obj.messageSpecified = true;
          continue;
        // Unrecognised fields are kept for round-tripping rather than rejected.
        default:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    if (obj == null) {
      obj = new protocol.pPlayerTestAction();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerTestEvent. Unlike pPlayerTestAction, message has no specified flag, so the
  /// only thing that decides whether field 1 is written is whether it is null.
  /// </summary>
  private static void Write(protocol.pPlayerTestEvent obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(protocol.pPlayerTestEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerTestEvent), obj.GetType());
    // Null is omitted from the output. An empty string is still written as a zero-length field 1.
    if (obj.message != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(obj.message, writer);
    }
    // Unknown fields from an earlier read are emitted after the known one.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
}
