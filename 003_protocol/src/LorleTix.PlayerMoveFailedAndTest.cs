public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Serializes a pPlayerMoveFailedEvent as protobuf fields in a fixed order: field 1 (error_code)
  /// as a varint, then field 2 (rollback_position) as a nested message when present, then any
  /// unknown fields kept from an earlier read. Field 1 has no presence check, so it is emitted for
  /// every object whose code is a listed member. The Read overload below is the counterpart and
  /// accepts these fields in any order.
  /// </summary>
  private static void Write(protocol.pPlayerMoveFailedEvent obj, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact type is handled, and a derived instance is rejected by ThrowUnexpectedSubtype
    // instead of being written with this layout, because the field list here covers only this
    // type's members. A null obj fails earlier, with a NullReferenceException from GetType.
    if (obj.GetType() != typeof(protocol.pPlayerMoveFailedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerMoveFailedEvent), obj.GetType());
    // Every named case does the same two steps, a field-1 varint header and then the enum's
    // underlying integer, so the switch acts as a whitelist: only the enum values it names are
    // written, and anything else reaches the default branch. A new ActionError member needs a case
    // here and a matching integer case in Read, or it cannot be serialized.
    switch (obj.error_code) {
      // The header comes first in each case so that a reader sees field number 1 and wire type
      // Variant before the integer bytes.
      case protocol.ActionError.USER_NOT_LOGGED_IN:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.USER_NOT_LOGGED_IN, writer);
        break;
      case protocol.ActionError.ACTION_UNSUPPORTED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACTION_UNSUPPORTED, writer);
        break;
      case protocol.ActionError.INVALID_NICKNAME:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_NICKNAME, writer);
        break;
      case protocol.ActionError.INVALID_DEVICE_ID:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_DEVICE_ID, writer);
        break;
      case protocol.ActionError.DOUBLE_LOGIN:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DOUBLE_LOGIN, writer);
        break;
      case protocol.ActionError.BAD_CREDENTIALS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.BAD_CREDENTIALS, writer);
        break;
      case protocol.ActionError.MAP_NOT_JOINED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.MAP_NOT_JOINED, writer);
        break;
      case protocol.ActionError.DOUBLE_JOIN_MAP:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DOUBLE_JOIN_MAP, writer);
        break;
      case protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PLAYER_LIMIT_EXCEEDED, writer);
        break;
      // Although this type reports a failed move, the field is not limited to move-related codes:
      // any whitelisted ActionError member, login and purchase codes included, is written the same
      // way.
      case protocol.ActionError.PLAYER_MOVE_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PLAYER_MOVE_FAILED, writer);
        break;
      case protocol.ActionError.NONSUBSCRIBED_CHUNK:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NONSUBSCRIBED_CHUNK, writer);
        break;
      case protocol.ActionError.PUT_BLOCK_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PUT_BLOCK_FAILED, writer);
        break;
      case protocol.ActionError.INTERNAL_SERVER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INTERNAL_SERVER, writer);
        break;
      case protocol.ActionError.INVALID_CHAT_MESSAGE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_CHAT_MESSAGE, writer);
        break;
      case protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED, writer);
        break;
      case protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_HAND_ITEM_CHANGE, writer);
        break;
      case protocol.ActionError.CANT_LOGOUT_ON_MAP:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.CANT_LOGOUT_ON_MAP, writer);
        break;
      case protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK, writer);
        break;
      case protocol.ActionError.MOVE_STEP_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.MOVE_STEP_EXCEEDED, writer);
        break;
      case protocol.ActionError.INVALID_MOVE_TIME:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_MOVE_TIME, writer);
        break;
      case protocol.ActionError.INVALID_PLAYER_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_PLAYER_POSITION, writer);
        break;
      case protocol.ActionError.MOVE_SPEED_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.MOVE_SPEED_EXCEEDED, writer);
        break;
      case protocol.ActionError.PURCHASE_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PURCHASE_LIMIT_REACHED, writer);
        break;
      case protocol.ActionError.BANNED_USER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.BANNED_USER, writer);
        break;
      case protocol.ActionError.PERMANENTLY_BANNED_USER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PERMANENTLY_BANNED_USER, writer);
        break;
      case protocol.ActionError.BAD_WORD:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.BAD_WORD, writer);
        break;
      case protocol.ActionError.SPAWN_ZONE_RESTRICTION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.SPAWN_ZONE_RESTRICTION, writer);
        break;
      case protocol.ActionError.INVALID_BLOCK_INDEX:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_BLOCK_INDEX, writer);
        break;
      case protocol.ActionError.INVALID_BLOCK_TYPE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_BLOCK_TYPE, writer);
        break;
      case protocol.ActionError.INVALID_BLOCK_DATA:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_BLOCK_DATA, writer);
        break;
      case protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED, writer);
        break;
      case protocol.ActionError.BASEMENT_NOT_SPECIFIED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.BASEMENT_NOT_SPECIFIED, writer);
        break;
      case protocol.ActionError.ILLEGAL_BLOCK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ILLEGAL_BLOCK_POSITION, writer);
        break;
      case protocol.ActionError.INVALID_BASEMENT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_BASEMENT, writer);
        break;
      case protocol.ActionError.INVALID_PLACEMENT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_PLACEMENT, writer);
        break;
      case protocol.ActionError.IMMUTABLE_BLOCK:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.IMMUTABLE_BLOCK, writer);
        break;
      case protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.IMMUTABLE_BLOCK_POSITION, writer);
        break;
      case protocol.ActionError.INSUFFICIENT_FUNDS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INSUFFICIENT_FUNDS, writer);
        break;
      case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PRIVATE_CHUNK_RESTRICTION, writer);
        break;
      case protocol.ActionError.DUPLICATE_TRANSACTION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DUPLICATE_TRANSACTION, writer);
        break;
      case protocol.ActionError.USER_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.USER_NOT_FOUND, writer);
        break;
      case protocol.ActionError.DB_TRANSACTION_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DB_TRANSACTION_FAILED, writer);
        break;
      case protocol.ActionError.ILLEGAL_COINS_VALUE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ILLEGAL_COINS_VALUE, writer);
        break;
      case protocol.ActionError.INVALID_TRANSACTION_ID:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_TRANSACTION_ID, writer);
        break;
      case protocol.ActionError.FORBIDDEN_RENT_ZONE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.FORBIDDEN_RENT_ZONE, writer);
        break;
      case protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE, writer);
        break;
      case protocol.ActionError.INVALID_PURCHASE_RECEIPT:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_PURCHASE_RECEIPT, writer);
        break;
      case protocol.ActionError.INVALID_REQUEST:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_REQUEST, writer);
        break;
      case protocol.ActionError.CONNECTION_ERROR:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.CONNECTION_ERROR, writer);
        break;
      case protocol.ActionError.UNKNOWN_USER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_USER, writer);
        break;
      case protocol.ActionError.UNUSABLE_BLOCK_USED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNUSABLE_BLOCK_USED, writer);
        break;
      case protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED, writer);
        break;
      case protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PROTOCOL_SETUP_REQUIRED, writer);
        break;
      case protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DOUBLE_PROTOCOL_SETUP, writer);
        break;
      case protocol.ActionError.UPDATE_REQUIRED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UPDATE_REQUIRED, writer);
        break;
      case protocol.ActionError.FACEBOOK_REMOTE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.FACEBOOK_REMOTE, writer);
        break;
      case protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NEIGHBOUR_NOT_ON_MAP, writer);
        break;
      case protocol.ActionError.INVALID_TELEPORT_POSITION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_TELEPORT_POSITION, writer);
        break;
      case protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE, writer);
        break;
      case protocol.ActionError.TOO_MANY_REQUESTS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.TOO_MANY_REQUESTS, writer);
        break;
      case protocol.ActionError.ENTITY_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ENTITY_NOT_FOUND, writer);
        break;
      case protocol.ActionError.CRAFTING_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.CRAFTING_FAILED, writer);
        break;
      case protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS, writer);
        break;
      case protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE, writer);
        break;
      case protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION, writer);
        break;
      case protocol.ActionError.HIT_DISTANCE_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.HIT_DISTANCE_EXCEEDED, writer);
        break;
      case protocol.ActionError.INVALID_VITAL_STATUS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.INVALID_VITAL_STATUS, writer);
        break;
      case protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE, writer);
        break;
      case protocol.ActionError.PORTAL_IS_UNAVAILABLE:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PORTAL_IS_UNAVAILABLE, writer);
        break;
      case protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.FIGHTING_IS_NOT_ALLOWED, writer);
        break;
      case protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND, writer);
        break;
      case protocol.ActionError.DUPLICATE_NICKNAME:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DUPLICATE_NICKNAME, writer);
        break;
      case protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ITEM_STACK_VALIDATION_FAILED, writer);
        break;
      case protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS, writer);
        break;
      case protocol.ActionError.OUTDATED_USER_INFO:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.OUTDATED_USER_INFO, writer);
        break;
      case protocol.ActionError.ACCOUNT_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.ACCOUNT_LIMIT_REACHED, writer);
        break;
      case protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID, writer);
        break;
      case protocol.ActionError.SKIN_NOT_PURCHASED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.SKIN_NOT_PURCHASED, writer);
        break;
      case protocol.ActionError.CHUNK_TITLE_TOO_LONG:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.CHUNK_TITLE_TOO_LONG, writer);
        break;
      case protocol.ActionError.IS_NOT_CHUNK_RENTER:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.IS_NOT_CHUNK_RENTER, writer);
        break;
      case protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED, writer);
        break;
      case protocol.ActionError.DUPLICATE_TASK_REWARDING:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.DUPLICATE_TASK_REWARDING, writer);
        break;
      // UNKNOWN_ERROR1 through UNKNOWN_ERROR8 go through the same path as the named members. They
      // are ordinary whitelisted values and are written, not rejected.
      case protocol.ActionError.UNKNOWN_ERROR1:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR1, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR2:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR2, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR3:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR3, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR4:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR4, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR5:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR5, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR6:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR6, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR7:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR7, writer);
        break;
      case protocol.ActionError.UNKNOWN_ERROR8:
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32((int)protocol.ActionError.UNKNOWN_ERROR8, writer);
        break;
      // Reached by any ActionError value not named above, such as an integer cast to the enum that
      // matches no member. Such a value cannot be encoded under this whitelist.
      default:
        // The header is written before ThrowEnumException raises, so the field-1 header bytes are
        // already in the writer when the exception propagates, and the output so far is
        // incomplete.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.error_code);
        break;
    }
    // rollback_position is optional. A null reference omits field 2 entirely, and the Read
    // overload then leaves the target's rollback_position as it was.
    if (obj.rollback_position != null) {
      // WireType.String marks a length-delimited payload, which is how protobuf encodes a nested
      // message.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      // StartSubItem opens the length-prefixed frame for the nested message and returns a token
      // that EndSubItem needs to close that same frame. The two calls must stay balanced around
      // the nested Write, or the outer message's framing is corrupted.
      global::ProtoBuf.SubItemToken token_rollback_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.rollback_position, writer);
      // Overload resolution on the static type picks the pMapPosition overload of Write in this
      // class, which writes the position's own fields inside the frame.
      Write(obj.rollback_position, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_rollback_position, writer);
    }
    // Re-emits fields that an earlier Read stored as extension data because their numbers were
    // neither 1 nor 2. Unknown fields therefore survive a read-then-write round trip, placed after
    // the known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Deserializes a pPlayerMoveFailedEvent, either into the obj passed in, merging onto its
  /// existing values, or into a new object when obj is null. It loops over field headers and
  /// handles field 1, field 2 and all other numbers, and it never returns null, even for empty
  /// input.
  /// </summary>
  private static protocol.pPlayerMoveFailedEvent Read(protocol.pPlayerMoveFailedEvent obj, global::ProtoBuf.ProtoReader reader) {
    // num holds the field number of the current header; wire type checks are left to the typed
    // Read calls in each branch.
    int num;
    // Fields may arrive in any order and may repeat, and each occurrence is handled as it comes,
    // so for field 1 the last value read wins. ReadFieldHeader returns 0 at the end of the message
    // or of the current sub-item frame, which ends the loop.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // The object is created lazily, on the first field, so that a caller-supplied instance
          // is reused. The same check is repeated in every branch because any field number can
          // come first.
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            // NoteObject registers the new instance with the reader for protobuf-net's reference
            // tracking. It is called each time this method creates an object, straight after
            // construction.
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // The raw varint is read as a signed 32-bit value and translated through an explicit
          // table, not a cast, so only listed integers become enum values.
          int _error_code = reader.ReadInt32();
          // Maps wire integers to ActionError members; for example, an incoming 11 sets
          // PLAYER_MOVE_FAILED and 23 sets MOVE_SPEED_EXCEEDED. Zero and negative numbers have no
          // case and go to the default branch.
          switch (_error_code) {
            case 1:
              obj.error_code = protocol.ActionError.USER_NOT_LOGGED_IN;
              break;
            case 2:
              obj.error_code = protocol.ActionError.ACTION_UNSUPPORTED;
              break;
            case 3:
              obj.error_code = protocol.ActionError.INVALID_NICKNAME;
              break;
            case 4:
              obj.error_code = protocol.ActionError.INVALID_DEVICE_ID;
              break;
            case 5:
              obj.error_code = protocol.ActionError.DOUBLE_LOGIN;
              break;
            // There is no case for 6, so a wire value of 6 falls to the default branch and throws
            // instead of mapping to a member; the table jumps from 5 to 7 here.
            case 7:
              obj.error_code = protocol.ActionError.BAD_CREDENTIALS;
              break;
            case 8:
              obj.error_code = protocol.ActionError.MAP_NOT_JOINED;
              break;
            case 9:
              obj.error_code = protocol.ActionError.DOUBLE_JOIN_MAP;
              break;
            case 10:
              obj.error_code = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
              break;
            case 11:
              obj.error_code = protocol.ActionError.PLAYER_MOVE_FAILED;
              break;
            case 12:
              obj.error_code = protocol.ActionError.NONSUBSCRIBED_CHUNK;
              break;
            case 13:
              obj.error_code = protocol.ActionError.PUT_BLOCK_FAILED;
              break;
            case 14:
              obj.error_code = protocol.ActionError.INTERNAL_SERVER;
              break;
            case 15:
              obj.error_code = protocol.ActionError.INVALID_CHAT_MESSAGE;
              break;
            case 16:
              obj.error_code = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
              break;
            case 17:
              obj.error_code = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
              break;
            case 18:
              obj.error_code = protocol.ActionError.CANT_LOGOUT_ON_MAP;
              break;
            case 19:
              obj.error_code = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
              break;
            case 20:
              obj.error_code = protocol.ActionError.MOVE_STEP_EXCEEDED;
              break;
            case 21:
              obj.error_code = protocol.ActionError.INVALID_MOVE_TIME;
              break;
            case 22:
              obj.error_code = protocol.ActionError.INVALID_PLAYER_POSITION;
              break;
            case 23:
              obj.error_code = protocol.ActionError.MOVE_SPEED_EXCEEDED;
              break;
            case 24:
              obj.error_code = protocol.ActionError.PURCHASE_LIMIT_REACHED;
              break;
            case 25:
              obj.error_code = protocol.ActionError.BANNED_USER;
              break;
            case 26:
              obj.error_code = protocol.ActionError.PERMANENTLY_BANNED_USER;
              break;
            case 27:
              obj.error_code = protocol.ActionError.BAD_WORD;
              break;
            case 28:
              obj.error_code = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
              break;
            case 29:
              obj.error_code = protocol.ActionError.INVALID_BLOCK_INDEX;
              break;
            case 30:
              obj.error_code = protocol.ActionError.INVALID_BLOCK_TYPE;
              break;
            case 31:
              obj.error_code = protocol.ActionError.INVALID_BLOCK_DATA;
              break;
            case 32:
              obj.error_code = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
              break;
            case 33:
              obj.error_code = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
              break;
            case 34:
              obj.error_code = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
              break;
            case 35:
              obj.error_code = protocol.ActionError.INVALID_BASEMENT;
              break;
            case 36:
              obj.error_code = protocol.ActionError.INVALID_PLACEMENT;
              break;
            case 37:
              obj.error_code = protocol.ActionError.IMMUTABLE_BLOCK;
              break;
            case 38:
              obj.error_code = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
              break;
            case 39:
              obj.error_code = protocol.ActionError.INSUFFICIENT_FUNDS;
              break;
            case 40:
              obj.error_code = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
              break;
            // The table skips from 40 to 42, so an incoming 41 is rejected by the default branch.
            case 42:
              obj.error_code = protocol.ActionError.DUPLICATE_TRANSACTION;
              break;
            case 43:
              obj.error_code = protocol.ActionError.USER_NOT_FOUND;
              break;
            case 44:
              obj.error_code = protocol.ActionError.DB_TRANSACTION_FAILED;
              break;
            case 45:
              obj.error_code = protocol.ActionError.ILLEGAL_COINS_VALUE;
              break;
            case 46:
              obj.error_code = protocol.ActionError.INVALID_TRANSACTION_ID;
              break;
            case 47:
              obj.error_code = protocol.ActionError.FORBIDDEN_RENT_ZONE;
              break;
            case 48:
              obj.error_code = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
              break;
            case 49:
              obj.error_code = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
              break;
            // 50 has no case either; the next accepted value after 49 is 51.
            case 51:
              obj.error_code = protocol.ActionError.INVALID_REQUEST;
              break;
            case 52:
              obj.error_code = protocol.ActionError.CONNECTION_ERROR;
              break;
            case 53:
              obj.error_code = protocol.ActionError.UNKNOWN_USER;
              break;
            case 54:
              obj.error_code = protocol.ActionError.UNUSABLE_BLOCK_USED;
              break;
            case 55:
              obj.error_code = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
              break;
            case 56:
              obj.error_code = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
              break;
            case 57:
              obj.error_code = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
              break;
            case 58:
              obj.error_code = protocol.ActionError.UPDATE_REQUIRED;
              break;
            case 59:
              obj.error_code = protocol.ActionError.FACEBOOK_REMOTE;
              break;
            case 60:
              obj.error_code = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
              break;
            case 61:
              obj.error_code = protocol.ActionError.INVALID_TELEPORT_POSITION;
              break;
            case 62:
              obj.error_code = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
              break;
            case 63:
              obj.error_code = protocol.ActionError.TOO_MANY_REQUESTS;
              break;
            case 64:
              obj.error_code = protocol.ActionError.ENTITY_NOT_FOUND;
              break;
            // 65 is likewise absent, so the sequence resumes at 66 after 64.
            case 66:
              obj.error_code = protocol.ActionError.CRAFTING_FAILED;
              break;
            case 67:
              obj.error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
              break;
            case 68:
              obj.error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
              break;
            case 69:
              obj.error_code = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
              break;
            case 70:
              obj.error_code = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
              break;
            case 71:
              obj.error_code = protocol.ActionError.INVALID_VITAL_STATUS;
              break;
            case 72:
              obj.error_code = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
              break;
            case 73:
              obj.error_code = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
              break;
            case 74:
              obj.error_code = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
              break;
            case 75:
              obj.error_code = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
              break;
            case 76:
              obj.error_code = protocol.ActionError.DUPLICATE_NICKNAME;
              break;
            case 77:
              obj.error_code = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
              break;
            case 78:
              obj.error_code = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
              break;
            case 79:
              obj.error_code = protocol.ActionError.OUTDATED_USER_INFO;
              break;
            case 80:
              obj.error_code = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
              break;
            case 81:
              obj.error_code = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
              break;
            case 82:
              obj.error_code = protocol.ActionError.SKIN_NOT_PURCHASED;
              break;
            case 83:
              obj.error_code = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
              break;
            case 84:
              obj.error_code = protocol.ActionError.IS_NOT_CHUNK_RENTER;
              break;
            case 85:
              obj.error_code = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
              break;
            case 86:
              obj.error_code = protocol.ActionError.DUPLICATE_TASK_REWARDING;
              break;
            // 87 through 94 map in order to UNKNOWN_ERROR1 through UNKNOWN_ERROR8, so these
            // integers are accepted like any other listed code.
            case 87:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR1;
              break;
            case 88:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR2;
              break;
            case 89:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR3;
              break;
            case 90:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR4;
              break;
            case 91:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR5;
              break;
            case 92:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR6;
              break;
            case 93:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR7;
              break;
            // 94 is the highest accepted integer, and any larger value such as 95 reaches the
            // default branch.
            case 94:
              obj.error_code = protocol.ActionError.UNKNOWN_ERROR8;
              break;
            // ThrowEnumException raises an exception naming ActionError and the offending integer,
            // which aborts the whole read; error_code is not assigned for that field.
            default:
              reader.ThrowEnumException(typeof(protocol.ActionError), _error_code);
              break;
          }
          // continue goes back to the header loop for the next field; nothing follows the outer
          // switch inside the loop.
          continue;
        case 2:
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // Opens the length-prefixed frame of the nested message, so the recursive Read sees only
          // the nested bytes and its own header loop ends at the frame boundary.
          global::ProtoBuf.SubItemToken token_rollback_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // The current rollback_position is passed in, so a repeated field 2, or a
          // caller-supplied object that already holds a position, is merged into instead of
          // replaced. When it is null, the pMapPosition overload creates a new instance.
          protocol.pMapPosition _rollback_position = Read(obj.rollback_position, reader);
          // EndSubItem must receive the token from the matching StartSubItem; it closes the nested
          // frame and returns the reader to the outer message.
          global::ProtoBuf.ProtoReader.EndSubItem(token_rollback_position, reader);
          // Only a non-null result is stored, so an existing position is never cleared by this
          // assignment.
          if (_rollback_position != null) obj.rollback_position = _rollback_position;
          continue;
        // Field numbers other than 1 and 2 are not discarded. They are stored as extension data on
        // the object so that the Write overload above can re-emit them.
        default:
          if (obj == null) {
            obj = new protocol.pPlayerMoveFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    // Reached when the input held no fields, for example a zero-length nested message, and no obj
    // was passed in. An empty object is still created and registered, so callers never receive
    // null.
    if (obj == null) {
      obj = new protocol.pPlayerMoveFailedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    // The result is the passed-in instance when one was given, otherwise the object created in
    // this method.
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerRemovedEvent: field 1 carries user_id as a varint, followed by any stored
  /// unknown fields.
  /// </summary>
  private static void Write(protocol.pPlayerRemovedEvent obj, global::ProtoBuf.ProtoWriter writer) {
    // The same exact-type check as above, so derived instances are rejected.
    if (obj.GetType() != typeof(protocol.pPlayerRemovedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerRemovedEvent), obj.GetType());
    // user_id is written unconditionally, so even 0 produces a field-1 entry on the wire.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // As a protobuf int64 varint, a small positive id takes one or two bytes (300 takes two),
    // while any negative id takes the full ten bytes.
    global::ProtoBuf.ProtoWriter.WriteInt64(obj.user_id, writer);
    // Unknown fields captured by Read are appended after user_id, which keeps them across a round
    // trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads a pPlayerRemovedEvent into obj or a new instance, using the same lazy-create header loop
  /// as the move-failed reader and never returning null.
  /// </summary>
  private static protocol.pPlayerRemovedEvent Read(protocol.pPlayerRemovedEvent obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    // The loop stops when ReadFieldHeader returns 0 at the end of the message or of the enclosing
    // frame.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // The instance is created on the first field seen and registered once, whichever field
          // that is.
          if (obj == null) {
            obj = new protocol.pPlayerRemovedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // A repeated field 1 overwrites user_id, so the last value on the wire is kept. If field
          // 1 never appears, user_id keeps whatever the object already held.
          obj.user_id = reader.ReadInt64();
          continue;
        default:
          if (obj == null) {
            obj = new protocol.pPlayerRemovedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // Unrecognized field numbers go to extension data for a later Write.
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    // Empty input still yields a registered, non-null object.
    if (obj == null) {
      obj = new protocol.pPlayerRemovedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerTestAction: field 1 is an optional nested pChunkPosition, field 2 an optional
  /// string, then any stored unknown fields.
  /// </summary>
  private static void Write(protocol.pPlayerTestAction obj, global::ProtoBuf.ProtoWriter writer) {
    // A derived instance is refused here as in the other writers.
    if (obj.GetType() != typeof(protocol.pPlayerTestAction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerTestAction), obj.GetType());
    // A null chunk_position omits field 1. Otherwise the nested message is framed by a
    // StartSubItem/EndSubItem pair, as rollback_position is above, and the pChunkPosition overload
    // of Write fills the frame.
    if (obj.chunk_position != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.chunk_position, writer);
      Write(obj.chunk_position, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_chunk_position, writer);
    }
    // message needs both its Specified flag and a non-null value to be written. A set flag with a
    // null string writes nothing, while an empty string with the flag set writes a zero-length
    // field 2.
    if (obj.messageSpecified && obj.message != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      // The string is written with a length prefix, as the String wire type requires.
      global::ProtoBuf.ProtoWriter.WriteString(obj.message, writer);
    }
    // Extension data goes last, after the known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads a pPlayerTestAction into obj or a new instance. Field 1 nests a pChunkPosition, field 2
  /// carries the message string, and other numbers go to extension data.
  /// </summary>
  private static protocol.pPlayerTestAction Read(protocol.pPlayerTestAction obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        // Field 1 is read as a nested frame even if a chunk position is already set, so repeated
        // entries are handled one at a time.
        case 1:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // The existing chunk_position is handed to the pChunkPosition overload, so repeated
          // field-1 entries merge into one position object instead of replacing it.
          protocol.pChunkPosition _chunk_position = Read(obj.chunk_position, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token_chunk_position, reader);
          // chunk_position is assigned only a non-null result, so an existing value is never
          // cleared here.
          if (_chunk_position != null) obj.chunk_position = _chunk_position;
          continue;
        // Field 2 sets both the string and its presence flag, keeping the pair consistent for the
        // Write overload.
        case 2:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // ReadString reads the length-prefixed bytes of field 2 as text.
          string _message = reader.ReadString();
          // A null result leaves the previous message in place.
          if (_message != null) obj.message = _message;
          // messageSpecified is set whenever field 2 appears, even if no new string was assigned.
          // After a read, the Write overload therefore emits field 2 again whenever message is
          // non-null, which preserves the field's presence across a round trip, including for an
          // empty string.
          obj.messageSpecified = true;
          continue;
        // Any number other than 1 or 2 takes this branch.
        default:
          if (obj == null) {
            obj = new protocol.pPlayerTestAction();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // Unknown field numbers are stored as extension data.
          reader.AppendExtensionData(obj);
          continue;
      }
    }
    // Input with no fields still returns a new registered object, and this method leaves its
    // messageSpecified untouched.
    if (obj == null) {
      obj = new protocol.pPlayerTestAction();
      global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  
  /// <summary>
  /// Writes a pPlayerTestEvent: its only known field is message as field 1, followed by stored
  /// unknown fields.
  /// </summary>
  private static void Write(protocol.pPlayerTestEvent obj, global::ProtoBuf.ProtoWriter writer) {
    // The same exact-type guard as the other writers.
    if (obj.GetType() != typeof(protocol.pPlayerTestEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerTestEvent), obj.GetType());
    // Unlike the test action's message, this one has no Specified flag, so presence depends only
    // on null: any non-null string, including an empty one, is written.
    if (obj.message != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      // The text goes out length-prefixed under field 1.
      global::ProtoBuf.ProtoWriter.WriteString(obj.message, writer);
    }
    // Appends extension data after the message field.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
}
