/*
 * Serializes and deserializes protocol types with protobuf-net's low-level ProtoWriter and
 * ProtoReader: an inventory move failure event that carries one ActionError code, the
 * pMovementType enum, and the write side of a private chest move action. Enum members are turned
 * into wire integers one case at a time and back again, so these switch tables fix the numbers on
 * the wire, whatever numeric values the enums themselves hold. Each writer emits a field header
 * before its value and finishes with any stored extension data. The reader walks field headers
 * until none remain, creates the object the first time it needs one, and keeps unknown fields as
 * extension data so a read followed by a write carries them through. A value with no case throws
 * an enum exception in either direction.
 */
using ProtoBuf;
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Encodes the event as a single varint field 1 holding the mapped error code, followed by any
    /// extension data kept from an earlier read.
    /// </summary>
    private static void Write(protocol.pMoveInventoryItemFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact event type is accepted; a derived instance throws here, before anything
        // is written, because this method encodes only the base type's fields.
        if((object)(obj.GetType()) != (object)(typeof(protocol.pMoveInventoryItemFailedEvent))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMoveInventoryItemFailedEvent), obj.GetType());
        // The error code is always written, with no check for a default value, so every encoded
        // event carries field 1.
        protocol.ActionError val = obj.error_code;
        // Field 1 uses the varint wire type; for field 1 the header byte is (1 << 3) | 0 = 0x08.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The wire number comes from this table, not from the enum's own value; the decoder in
        // Read must use the same table, case for case, or codes come back as the wrong member.
        switch(val)
        {
            // The table starts at 1; no case in this switch writes 0.
            case protocol.ActionError.USER_NOT_LOGGED_IN:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.ActionError.ACTION_UNSUPPORTED:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.ActionError.INVALID_NICKNAME:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.ActionError.INVALID_DEVICE_ID:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.ActionError.DOUBLE_LOGIN:
                ProtoWriter.WriteInt32(5, writer);
                break;
            // The numbering skips 6: DOUBLE_LOGIN is 5 and BAD_CREDENTIALS is 7. Read has no case
            // for 6, so an incoming 6 throws there. Example: BAD_CREDENTIALS goes out as the bytes
            // 08 07.
            case protocol.ActionError.BAD_CREDENTIALS:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.ActionError.MAP_NOT_JOINED:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.ActionError.DOUBLE_JOIN_MAP:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case protocol.ActionError.PLAYER_MOVE_FAILED:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case protocol.ActionError.NONSUBSCRIBED_CHUNK:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case protocol.ActionError.PUT_BLOCK_FAILED:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case protocol.ActionError.INTERNAL_SERVER:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case protocol.ActionError.INVALID_CHAT_MESSAGE:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case protocol.ActionError.CANT_LOGOUT_ON_MAP:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case protocol.ActionError.MOVE_STEP_EXCEEDED:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case protocol.ActionError.INVALID_MOVE_TIME:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case protocol.ActionError.INVALID_PLAYER_POSITION:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case protocol.ActionError.MOVE_SPEED_EXCEEDED:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case protocol.ActionError.PURCHASE_LIMIT_REACHED:
                ProtoWriter.WriteInt32(24, writer);
                break;
            case protocol.ActionError.BANNED_USER:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case protocol.ActionError.PERMANENTLY_BANNED_USER:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case protocol.ActionError.BAD_WORD:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case protocol.ActionError.SPAWN_ZONE_RESTRICTION:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_INDEX:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_TYPE:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_DATA:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case protocol.ActionError.BASEMENT_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case protocol.ActionError.ILLEGAL_BLOCK_POSITION:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case protocol.ActionError.INVALID_BASEMENT:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case protocol.ActionError.INVALID_PLACEMENT:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case protocol.ActionError.INSUFFICIENT_FUNDS:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
                ProtoWriter.WriteInt32(40, writer);
                break;
            // 41 is skipped as well: PRIVATE_CHUNK_RESTRICTION is 40 and DUPLICATE_TRANSACTION is
            // 42.
            case protocol.ActionError.DUPLICATE_TRANSACTION:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case protocol.ActionError.USER_NOT_FOUND:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case protocol.ActionError.DB_TRANSACTION_FAILED:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case protocol.ActionError.ILLEGAL_COINS_VALUE:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case protocol.ActionError.INVALID_TRANSACTION_ID:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case protocol.ActionError.FORBIDDEN_RENT_ZONE:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case protocol.ActionError.INVALID_PURCHASE_RECEIPT:
                ProtoWriter.WriteInt32(49, writer);
                break;
            // 50 is also absent from the table, so INVALID_PURCHASE_RECEIPT at 49 is followed
            // directly by INVALID_REQUEST at 51.
            case protocol.ActionError.INVALID_REQUEST:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case protocol.ActionError.CONNECTION_ERROR:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case protocol.ActionError.UNKNOWN_USER:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case protocol.ActionError.UNUSABLE_BLOCK_USED:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case protocol.ActionError.UPDATE_REQUIRED:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case protocol.ActionError.FACEBOOK_REMOTE:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case protocol.ActionError.INVALID_TELEPORT_POSITION:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case protocol.ActionError.TOO_MANY_REQUESTS:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoWriter.WriteInt32(64, writer);
                break;
            // 65 is absent, so ENTITY_NOT_FOUND at 64 is followed by CRAFTING_FAILED at 66.
            case protocol.ActionError.CRAFTING_FAILED:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case protocol.ActionError.HIT_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case protocol.ActionError.INVALID_VITAL_STATUS:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case protocol.ActionError.PORTAL_IS_UNAVAILABLE:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case protocol.ActionError.DUPLICATE_NICKNAME:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case protocol.ActionError.OUTDATED_USER_INFO:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case protocol.ActionError.ACCOUNT_LIMIT_REACHED:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case protocol.ActionError.SKIN_NOT_PURCHASED:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case protocol.ActionError.CHUNK_TITLE_TOO_LONG:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case protocol.ActionError.IS_NOT_CHUNK_RENTER:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                ProtoWriter.WriteInt32(85, writer);
                break;
            case protocol.ActionError.DUPLICATE_TASK_REWARDING:
                ProtoWriter.WriteInt32(86, writer);
                break;
            // The eight UNKNOWN_ERROR members take the consecutive numbers 87 through 94, the
            // highest value this table writes.
            case protocol.ActionError.UNKNOWN_ERROR1:
                ProtoWriter.WriteInt32(87, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR2:
                ProtoWriter.WriteInt32(88, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR3:
                ProtoWriter.WriteInt32(89, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR4:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR5:
                ProtoWriter.WriteInt32(91, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR6:
                ProtoWriter.WriteInt32(92, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR7:
                ProtoWriter.WriteInt32(93, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR8:
                ProtoWriter.WriteInt32(94, writer);
                break;
            // Any ActionError value with no case above ends here and throws. The field header has
            // already gone to the writer at that point.
            default:
                ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
        // Writes out unknown fields that Read stored on this object, after the known field, so
        // data this code does not model is passed on unchanged.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields into obj, or into a new event if obj is null, and returns the instance it
    /// filled. If field 1 appears more than once, the last value wins because each one overwrites
    /// error_code.
    /// </summary>
    private static protocol.pMoveInventoryItemFailedEvent Read(protocol.pMoveInventoryItemFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns 0 when the current message has no more fields, which ends the
        // loop; each pass handles exactly one field.
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                // Field 1 is read as an int32 varint and mapped back to an ActionError with the
                // inverse of the table in Write.
                case 1:
                {
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader so that reference tracking sees the same
                    // instance that gets filled.
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
                    protocol.ActionError newref;
                    // The raw integer is read before the lookup. Example: the bytes 08 05 give the
                    // header for field 1 and then the value 5, which maps to DOUBLE_LOGIN.
                    int value = reader.ReadInt32();
                    switch(value)
                    {
                        case 1: newref = protocol.ActionError.USER_NOT_LOGGED_IN;
                            break;
                        case 2: newref = protocol.ActionError.ACTION_UNSUPPORTED;
                            break;
                        case 3: newref = protocol.ActionError.INVALID_NICKNAME;
                            break;
                        case 4: newref = protocol.ActionError.INVALID_DEVICE_ID;
                            break;
                        case 5: newref = protocol.ActionError.DOUBLE_LOGIN;
                            break;
                        // The case for 7 follows the case for 5 because Write never sends 6; a 6
                        // falls through to the default case and throws.
                        case 7: newref = protocol.ActionError.BAD_CREDENTIALS;
                            break;
                        case 8: newref = protocol.ActionError.MAP_NOT_JOINED;
                            break;
                        case 9: newref = protocol.ActionError.DOUBLE_JOIN_MAP;
                            break;
                        case 10: newref = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                            break;
                        case 11: newref = protocol.ActionError.PLAYER_MOVE_FAILED;
                            break;
                        case 12: newref = protocol.ActionError.NONSUBSCRIBED_CHUNK;
                            break;
                        case 13: newref = protocol.ActionError.PUT_BLOCK_FAILED;
                            break;
                        case 14: newref = protocol.ActionError.INTERNAL_SERVER;
                            break;
                        case 15: newref = protocol.ActionError.INVALID_CHAT_MESSAGE;
                            break;
                        case 16: newref = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                            break;
                        case 17: newref = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                            break;
                        case 18: newref = protocol.ActionError.CANT_LOGOUT_ON_MAP;
                            break;
                        case 19: newref = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                            break;
                        case 20: newref = protocol.ActionError.MOVE_STEP_EXCEEDED;
                            break;
                        case 21: newref = protocol.ActionError.INVALID_MOVE_TIME;
                            break;
                        case 22: newref = protocol.ActionError.INVALID_PLAYER_POSITION;
                            break;
                        case 23: newref = protocol.ActionError.MOVE_SPEED_EXCEEDED;
                            break;
                        case 24: newref = protocol.ActionError.PURCHASE_LIMIT_REACHED;
                            break;
                        case 25: newref = protocol.ActionError.BANNED_USER;
                            break;
                        case 26: newref = protocol.ActionError.PERMANENTLY_BANNED_USER;
                            break;
                        case 27: newref = protocol.ActionError.BAD_WORD;
                            break;
                        case 28: newref = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                            break;
                        case 29: newref = protocol.ActionError.INVALID_BLOCK_INDEX;
                            break;
                        case 30: newref = protocol.ActionError.INVALID_BLOCK_TYPE;
                            break;
                        case 31: newref = protocol.ActionError.INVALID_BLOCK_DATA;
                            break;
                        case 32: newref = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                            break;
                        case 33: newref = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                            break;
                        case 34: newref = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                            break;
                        case 35: newref = protocol.ActionError.INVALID_BASEMENT;
                            break;
                        case 36: newref = protocol.ActionError.INVALID_PLACEMENT;
                            break;
                        case 37: newref = protocol.ActionError.IMMUTABLE_BLOCK;
                            break;
                        case 38: newref = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                            break;
                        case 39: newref = protocol.ActionError.INSUFFICIENT_FUNDS;
                            break;
                        case 40: newref = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                            break;
                        case 42: newref = protocol.ActionError.DUPLICATE_TRANSACTION;
                            break;
                        case 43: newref = protocol.ActionError.USER_NOT_FOUND;
                            break;
                        case 44: newref = protocol.ActionError.DB_TRANSACTION_FAILED;
                            break;
                        case 45: newref = protocol.ActionError.ILLEGAL_COINS_VALUE;
                            break;
                        case 46: newref = protocol.ActionError.INVALID_TRANSACTION_ID;
                            break;
                        case 47: newref = protocol.ActionError.FORBIDDEN_RENT_ZONE;
                            break;
                        case 48: newref = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                            break;
                        case 49: newref = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                            break;
                        case 51: newref = protocol.ActionError.INVALID_REQUEST;
                            break;
                        case 52: newref = protocol.ActionError.CONNECTION_ERROR;
                            break;
                        case 53: newref = protocol.ActionError.UNKNOWN_USER;
                            break;
                        case 54: newref = protocol.ActionError.UNUSABLE_BLOCK_USED;
                            break;
                        case 55: newref = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                            break;
                        case 56: newref = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                            break;
                        case 57: newref = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                            break;
                        case 58: newref = protocol.ActionError.UPDATE_REQUIRED;
                            break;
                        case 59: newref = protocol.ActionError.FACEBOOK_REMOTE;
                            break;
                        case 60: newref = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                            break;
                        case 61: newref = protocol.ActionError.INVALID_TELEPORT_POSITION;
                            break;
                        case 62: newref = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                            break;
                        case 63: newref = protocol.ActionError.TOO_MANY_REQUESTS;
                            break;
                        case 64: newref = protocol.ActionError.ENTITY_NOT_FOUND;
                            break;
                        case 66: newref = protocol.ActionError.CRAFTING_FAILED;
                            break;
                        case 67: newref = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                            break;
                        case 68: newref = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                            break;
                        case 69: newref = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                            break;
                        case 70: newref = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                            break;
                        case 71: newref = protocol.ActionError.INVALID_VITAL_STATUS;
                            break;
                        case 72: newref = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                            break;
                        case 73: newref = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                            break;
                        case 74: newref = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                            break;
                        case 75: newref = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                            break;
                        case 76: newref = protocol.ActionError.DUPLICATE_NICKNAME;
                            break;
                        case 77: newref = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                            break;
                        case 78: newref = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                            break;
                        case 79: newref = protocol.ActionError.OUTDATED_USER_INFO;
                            break;
                        case 80: newref = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                            break;
                        case 81: newref = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                            break;
                        case 82: newref = protocol.ActionError.SKIN_NOT_PURCHASED;
                            break;
                        case 83: newref = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                            break;
                        case 84: newref = protocol.ActionError.IS_NOT_CHUNK_RENTER;
                            break;
                        case 85: newref = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                            break;
                        case 86: newref = protocol.ActionError.DUPLICATE_TASK_REWARDING;
                            break;
                        case 87: newref = protocol.ActionError.UNKNOWN_ERROR1;
                            break;
                        case 88: newref = protocol.ActionError.UNKNOWN_ERROR2;
                            break;
                        case 89: newref = protocol.ActionError.UNKNOWN_ERROR3;
                            break;
                        case 90: newref = protocol.ActionError.UNKNOWN_ERROR4;
                            break;
                        case 91: newref = protocol.ActionError.UNKNOWN_ERROR5;
                            break;
                        case 92: newref = protocol.ActionError.UNKNOWN_ERROR6;
                            break;
                        case 93: newref = protocol.ActionError.UNKNOWN_ERROR7;
                            break;
                        case 94: newref = protocol.ActionError.UNKNOWN_ERROR8;
                            break;
                        // A number outside the table throws. The assignment after the throw only
                        // satisfies C# definite assignment, because newref is read after the
                        // switch.
                        default: reader.ThrowEnumException(typeof(protocol.ActionError), value); newref = default(protocol.ActionError);
                            break;
                    }
                    // The field value is stored only after the lookup succeeds, so a failed lookup
                    // never leaves a partly decoded code in error_code.
                    obj.error_code = newref;
                    break;
                }
                // Any field number other than 1 is kept instead of dropped, and Write puts it back
                // on the wire through AppendExtensionData.
                default:
                    // The object may not exist yet if an unknown field comes before field 1, so it
                    // is created and registered here too.
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
                    // The reader copies the raw bytes of the current field into obj's extension
                    // storage and moves past them.
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An empty message, one whose first ReadFieldHeader already returns 0, still yields a new
        // event rather than null; error_code then keeps whatever value a new instance holds.
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
        return obj;
    }
    /// <summary>
    /// Each member goes on the wire as its own number; NONE is 0, so a zero on the wire means no
    /// movement.
    /// </summary>
    private static void Write(protocol.pMovementType obj, ProtoBuf.ProtoWriter writer)
    {
        // This writer emits its own header for field 1 before the value, and the value follows on
        // the same line as each case below.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The wire numbers run from 0 to 9 in the order the cases are listed, with no gaps, so
        // JUMPING goes out as 5 and SPRINT_JUMPING as 6.
        switch(obj)
        {
            case protocol.pMovementType.NONE: ProtoWriter.WriteInt32(0, writer);
                break;
            case protocol.pMovementType.WALKING: ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.pMovementType.SNEAKING: ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.pMovementType.SWIMMING: ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.pMovementType.SPRINTING: ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.pMovementType.JUMPING: ProtoWriter.WriteInt32(5, writer);
                break;
            case protocol.pMovementType.SPRINT_JUMPING: ProtoWriter.WriteInt32(6, writer);
                break;
            case protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE1: ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE2: ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE3: ProtoWriter.WriteInt32(9, writer);
                break;
            // A pMovementType value outside the ten listed members throws here, after the field
            // header has already been written.
            default: ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads one int32 varint and maps it to a pMovementType. The result depends only on that
    /// integer, and this method reads no field header of its own.
    /// </summary>
    private static protocol.pMovementType Read(protocol.pMovementType obj, ProtoBuf.ProtoReader reader)
    {
        protocol.pMovementType newref;
        // The reader has to be positioned at the value itself; the integer is taken as it comes,
        // and its range is checked by the switch below.
        int value = reader.ReadInt32();
        switch(value)
        {
            // Zero maps to NONE, so a zero value decodes without error, unlike ActionError, where
            // 0 has no case.
            case 0: newref = protocol.pMovementType.NONE;
                break;
            case 1: newref = protocol.pMovementType.WALKING;
                break;
            case 2: newref = protocol.pMovementType.SNEAKING;
                break;
            case 3: newref = protocol.pMovementType.SWIMMING;
                break;
            case 4: newref = protocol.pMovementType.SPRINTING;
                break;
            case 5: newref = protocol.pMovementType.JUMPING;
                break;
            case 6: newref = protocol.pMovementType.SPRINT_JUMPING;
                break;
            case 7: newref = protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE1;
                break;
            case 8: newref = protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE2;
                break;
            case 9: newref = protocol.pMovementType.UNKNOWN_MOVEMENT_TYPE3;
                break;
            // Values below 0 or above 9 throw; newref is assigned after the throw only to satisfy
            // definite assignment.
            default: reader.ThrowEnumException(typeof(protocol.pMovementType), value); newref = default(protocol.pMovementType);
                break;
        }
        // The mapped member is returned, and it does not depend on the obj argument.
        return newref;
    }
    /// <summary>
    /// Encodes the chest move action as four required-style varint fields, 1 to 4, and an optional
    /// field 5, then any stored extension data.
    /// </summary>
    private static void Write(protocol.pMovePrivateChestItemAction obj, ProtoBuf.ProtoWriter writer)
    {
        // As with the event, a subclass instance throws here before any bytes are written.
        if((object)(obj.GetType()) != (object)(typeof(protocol.pMovePrivateChestItemAction))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMovePrivateChestItemAction), obj.GetType());
        // Fields 1 to 4 are written unconditionally, even when they are zero or false, so a
        // decoder always finds them on the wire. A negative int32 is sent as a varint ten bytes
        // long.
        int val = obj.source_slot;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        // Example: source_slot 3, item_type 10, count 2, to_player_inventory true and no target
        // slot encode as 08 03 10 0A 18 02 20 01.
        int val0 = obj.item_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val0, writer);
        int val1 = obj.count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val1, writer);
        // The boolean goes out as a varint of 1 for true and 0 for false under the header for
        // field 4, which is 0x20.
        bool val2 = obj.to_player_inventory;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(val2, writer);
        // target_slot is written only when target_slotSpecified is set, which lets a receiver tell
        // "no target" apart from a target slot of 0. When set, field 5 follows with the header
        // 0x28.
        if(obj.target_slotSpecified)
        {
            int val3 = obj.target_slot;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
        }
        // Stored unknown fields follow every known field, so they come after field 5 when it is
        // present.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
