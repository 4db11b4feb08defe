/*
 * Serializes and deserializes four protocol messages (a pick-item failure event, a ping action, a
 * ping event and a player-activated action) to and from the protobuf wire format, as static
 * Write/Read pairs on the custom TypeModel. Each Write rejects any runtime subtype, emits the
 * known fields with fixed field numbers, and then re-emits any stored extension data. Each Read
 * loops over field headers until the reader reports no more fields, creates the target object only
 * when it is first needed, and sends unrecognised fields to extension storage so they round-trip.
 * The failure event translates its error enum to and from explicit wire integers through two
 * matching switch tables.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes a pick-item failure as field 1 (error code, varint) followed by field 2 (entity id,
    /// varint). Both fields are written on every call, with no presence flags, so a default entity
    /// id still appears on the wire. The value must be non-null, because the first call on it is
    /// GetType.
    /// </summary>
    private static void Write(protocol.pPickItemFailedEvent value, ProtoWriter writer)
    {
        // The exact type is compared rather than tested with "is", so a derived instance is
        // refused instead of being written with only the base fields and silently losing its own.
        if (value.GetType() != typeof (protocol.pPickItemFailedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPickItemFailedEvent), value.GetType());
        }
        // The error code is copied to a local once, so the switch and the exception path both see
        // the same value.
        protocol.ActionError errorCode = value.error_code;
        // The tag goes out before the value is mapped: for field 1 with varint wire type the tag
        // byte is 0x08. If the switch then reaches default, the tag has already been written when
        // the exception is raised.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The wire integer comes from this table, not from the enum's own numeric value, so adding
        // or renumbering an enum member changes nothing on the wire until a case is added here and
        // a matching case is added in Read below. Wire numbers 6, 41, 50 and 65 have no case in
        // either direction.
        switch (errorCode)
        {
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

            // The wire numbers skip 6 here, so BAD_CREDENTIALS is written as 7, giving the two
            // bytes 08 07 for this field.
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

            // The table skips 41, so DUPLICATE_TRANSACTION goes out as 42 directly after
            // PRIVATE_CHUNK_RESTRICTION at 40.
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

            // The table skips 50, so INVALID_REQUEST follows INVALID_PURCHASE_RECEIPT at 49 with
            // wire value 51.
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

            // The table skips 65, so CRAFTING_FAILED follows ENTITY_NOT_FOUND at 64 with wire
            // value 66.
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

            // The eight UNKNOWN_ERROR members take consecutive wire values 87 to 94. Read maps
            // those same numbers back to them, so they survive a round trip like every other
            // mapped member.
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

            // Any enum value without a case, including a value cast from an integer that names no
            // member, reaches this branch and raises protobuf-net's enum exception instead of
            // writing a guessed number.
            default:
                ProtoWriter.ThrowEnumException(writer, errorCode);
                break;
        }
        // The entity id is written even when it is zero. For example, 300 is written as tag 0x10
        // followed by the varint bytes AC 02.
        long entityId = value.entity_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteInt64 under the varint wire type stores the two's-complement value, so a negative
        // id costs the full ten varint bytes rather than being zig-zag encoded.
        ProtoWriter.WriteInt64(entityId, writer);
        // Extension data comes last, after the known fields, so unrecognised fields that Read kept
        // on this object are sent on unchanged.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Deserializes a pick-item failure into the given instance, or into a new one when value is
    /// null, and returns the instance that was filled. Fields may arrive in any order and may
    /// repeat; each occurrence overwrites the earlier one. An input with no fields still yields a
    /// fresh object whose members keep their constructor defaults.
    /// </summary>
    private static protocol.pPickItemFailedEvent Read(protocol.pPickItemFailedEvent value, ProtoReader reader)
    {
        // The local starts at the enum's default, but every mapped case assigns it before it is
        // stored, and an unmapped case throws, so this default is never written into the object.
        protocol.ActionError errorCode = default(protocol.ActionError);
        int fieldNumber;
        // ReadFieldHeader returns zero when the current message ends, which ends the loop. Each
        // branch below consumes its field's payload, so the next header read starts at the
        // following tag.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is created lazily, on the first field that needs it, so a
                    // caller-supplied instance is filled in place and never replaced.
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        // NoteObject registers the new instance with the reader before any of its
                        // fields are set, so reference tracking inside the reader can resolve it
                        // while the rest of the message is still being read.
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The raw varint is read as a 32-bit integer and translated through the table
                    // below, the exact inverse of the table in Write.
                    int rawErrorCode = reader.ReadInt32();
                    // For example, wire value 7 becomes BAD_CREDENTIALS and 42 becomes
                    // DUPLICATE_TRANSACTION. Values 6, 41, 50, 65, zero, negatives and anything
                    // above 94 fall through to default.
                    switch (rawErrorCode)
                    {
                        case 1:
                            errorCode = protocol.ActionError.USER_NOT_LOGGED_IN;
                            break;

                        case 2:
                            errorCode = protocol.ActionError.ACTION_UNSUPPORTED;
                            break;

                        case 3:
                            errorCode = protocol.ActionError.INVALID_NICKNAME;
                            break;

                        case 4:
                            errorCode = protocol.ActionError.INVALID_DEVICE_ID;
                            break;

                        case 5:
                            errorCode = protocol.ActionError.DOUBLE_LOGIN;
                            break;

                        // Wire value 6 has no case, so the mapping jumps from DOUBLE_LOGIN at 5
                        // straight to BAD_CREDENTIALS at 7.
                        case 7:
                            errorCode = protocol.ActionError.BAD_CREDENTIALS;
                            break;

                        case 8:
                            errorCode = protocol.ActionError.MAP_NOT_JOINED;
                            break;

                        case 9:
                            errorCode = protocol.ActionError.DOUBLE_JOIN_MAP;
                            break;

                        case 10:
                            errorCode = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                            break;

                        case 11:
                            errorCode = protocol.ActionError.PLAYER_MOVE_FAILED;
                            break;

                        case 12:
                            errorCode = protocol.ActionError.NONSUBSCRIBED_CHUNK;
                            break;

                        case 13:
                            errorCode = protocol.ActionError.PUT_BLOCK_FAILED;
                            break;

                        case 14:
                            errorCode = protocol.ActionError.INTERNAL_SERVER;
                            break;

                        case 15:
                            errorCode = protocol.ActionError.INVALID_CHAT_MESSAGE;
                            break;

                        case 16:
                            errorCode = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                            break;

                        case 17:
                            errorCode = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                            break;

                        case 18:
                            errorCode = protocol.ActionError.CANT_LOGOUT_ON_MAP;
                            break;

                        case 19:
                            errorCode = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                            break;

                        case 20:
                            errorCode = protocol.ActionError.MOVE_STEP_EXCEEDED;
                            break;

                        case 21:
                            errorCode = protocol.ActionError.INVALID_MOVE_TIME;
                            break;

                        case 22:
                            errorCode = protocol.ActionError.INVALID_PLAYER_POSITION;
                            break;

                        case 23:
                            errorCode = protocol.ActionError.MOVE_SPEED_EXCEEDED;
                            break;

                        case 24:
                            errorCode = protocol.ActionError.PURCHASE_LIMIT_REACHED;
                            break;

                        case 25:
                            errorCode = protocol.ActionError.BANNED_USER;
                            break;

                        case 26:
                            errorCode = protocol.ActionError.PERMANENTLY_BANNED_USER;
                            break;

                        case 27:
                            errorCode = protocol.ActionError.BAD_WORD;
                            break;

                        case 28:
                            errorCode = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                            break;

                        case 29:
                            errorCode = protocol.ActionError.INVALID_BLOCK_INDEX;
                            break;

                        case 30:
                            errorCode = protocol.ActionError.INVALID_BLOCK_TYPE;
                            break;

                        case 31:
                            errorCode = protocol.ActionError.INVALID_BLOCK_DATA;
                            break;

                        case 32:
                            errorCode = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                            break;

                        case 33:
                            errorCode = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                            break;

                        case 34:
                            errorCode = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                            break;

                        case 35:
                            errorCode = protocol.ActionError.INVALID_BASEMENT;
                            break;

                        case 36:
                            errorCode = protocol.ActionError.INVALID_PLACEMENT;
                            break;

                        case 37:
                            errorCode = protocol.ActionError.IMMUTABLE_BLOCK;
                            break;

                        case 38:
                            errorCode = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                            break;

                        case 39:
                            errorCode = protocol.ActionError.INSUFFICIENT_FUNDS;
                            break;

                        case 40:
                            errorCode = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                            break;

                        case 42:
                            errorCode = protocol.ActionError.DUPLICATE_TRANSACTION;
                            break;

                        case 43:
                            errorCode = protocol.ActionError.USER_NOT_FOUND;
                            break;

                        case 44:
                            errorCode = protocol.ActionError.DB_TRANSACTION_FAILED;
                            break;

                        case 45:
                            errorCode = protocol.ActionError.ILLEGAL_COINS_VALUE;
                            break;

                        case 46:
                            errorCode = protocol.ActionError.INVALID_TRANSACTION_ID;
                            break;

                        case 47:
                            errorCode = protocol.ActionError.FORBIDDEN_RENT_ZONE;
                            break;

                        case 48:
                            errorCode = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                            break;

                        case 49:
                            errorCode = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                            break;

                        case 51:
                            errorCode = protocol.ActionError.INVALID_REQUEST;
                            break;

                        case 52:
                            errorCode = protocol.ActionError.CONNECTION_ERROR;
                            break;

                        case 53:
                            errorCode = protocol.ActionError.UNKNOWN_USER;
                            break;

                        case 54:
                            errorCode = protocol.ActionError.UNUSABLE_BLOCK_USED;
                            break;

                        case 55:
                            errorCode = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                            break;

                        case 56:
                            errorCode = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                            break;

                        case 57:
                            errorCode = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                            break;

                        case 58:
                            errorCode = protocol.ActionError.UPDATE_REQUIRED;
                            break;

                        case 59:
                            errorCode = protocol.ActionError.FACEBOOK_REMOTE;
                            break;

                        case 60:
                            errorCode = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                            break;

                        case 61:
                            errorCode = protocol.ActionError.INVALID_TELEPORT_POSITION;
                            break;

                        case 62:
                            errorCode = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                            break;

                        case 63:
                            errorCode = protocol.ActionError.TOO_MANY_REQUESTS;
                            break;

                        case 64:
                            errorCode = protocol.ActionError.ENTITY_NOT_FOUND;
                            break;

                        case 66:
                            errorCode = protocol.ActionError.CRAFTING_FAILED;
                            break;

                        case 67:
                            errorCode = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                            break;

                        case 68:
                            errorCode = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                            break;

                        case 69:
                            errorCode = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                            break;

                        case 70:
                            errorCode = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                            break;

                        case 71:
                            errorCode = protocol.ActionError.INVALID_VITAL_STATUS;
                            break;

                        case 72:
                            errorCode = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                            break;

                        case 73:
                            errorCode = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                            break;

                        case 74:
                            errorCode = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                            break;

                        case 75:
                            errorCode = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                            break;

                        case 76:
                            errorCode = protocol.ActionError.DUPLICATE_NICKNAME;
                            break;

                        case 77:
                            errorCode = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                            break;

                        case 78:
                            errorCode = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                            break;

                        case 79:
                            errorCode = protocol.ActionError.OUTDATED_USER_INFO;
                            break;

                        case 80:
                            errorCode = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                            break;

                        case 81:
                            errorCode = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                            break;

                        case 82:
                            errorCode = protocol.ActionError.SKIN_NOT_PURCHASED;
                            break;

                        case 83:
                            errorCode = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                            break;

                        case 84:
                            errorCode = protocol.ActionError.IS_NOT_CHUNK_RENTER;
                            break;

                        case 85:
                            errorCode = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                            break;

                        case 86:
                            errorCode = protocol.ActionError.DUPLICATE_TASK_REWARDING;
                            break;

                        case 87:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR1;
                            break;

                        case 88:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR2;
                            break;

                        case 89:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR3;
                            break;

                        case 90:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR4;
                            break;

                        case 91:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR5;
                            break;

                        case 92:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR6;
                            break;

                        case 93:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR7;
                            break;

                        case 94:
                            errorCode = protocol.ActionError.UNKNOWN_ERROR8;
                            break;

                        // An unmapped wire number raises the enum exception with the enum type and
                        // the raw number, so value.error_code keeps whatever it held before this
                        // field.
                        default:
                            reader.ThrowEnumException(typeof (protocol.ActionError), rawErrorCode);
                            break;
                    }
                    // The property is set only after a successful mapping. When field 1 appears
                    // more than once, the last occurrence wins.
                    value.error_code = errorCode;
                    continue;

                case 2:
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The varint is read as a signed 64-bit value, matching WriteInt64 in Write,
                    // so negative ids round-trip.
                    long entityId = reader.ReadInt64();
                    value.entity_id = entityId;
                    continue;

                // Any field number other than 1 or 2 is kept rather than dropped, so data sent by
                // a peer with a newer message layout survives a read-then-write cycle.
                default:
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // AppendExtensionData copies the field's tag and payload into the object's
                    // extension storage, which Write later re-emits through
                    // ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        // This check handles an empty message, or an input that held no fields, so the method
        // always returns a non-null object.
        if (value == null)
        {
            protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a ping action whose single known field, is_user_active, is optional. Unlike the
    /// failure event, the field is skipped entirely unless its Specified flag is set.
    /// </summary>
    private static void Write(protocol.pPingAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPingAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPingAction), value.GetType());
        }
        // The Specified flag, not the boolean value, decides whether the field is written, so an
        // explicitly set false still goes out as the bytes 08 00. An unset field goes out as
        // nothing, and Read then leaves the flag false.
        if (value.is_user_activeSpecified)
        {
            bool isUserActive = value.is_user_active;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A true value is written as the varint 1, giving the bytes 08 01 together with the
            // tag.
            ProtoWriter.WriteBoolean(isUserActive, writer);
        }
        // Extension fields follow the optional field, so unknown data from an earlier read is
        // passed on even when is_user_active is absent.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Deserializes a ping action into the given instance, or into a new one, following the same
    /// lazy-creation pattern as the failure event above.
    /// </summary>
    private static protocol.pPingAction Read(protocol.pPingAction value, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        protocol.pPingAction created = new protocol.pPingAction();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // ReadBoolean treats any non-zero varint as true.
                    bool isUserActive = reader.ReadBoolean();
                    value.is_user_active = isUserActive;
                    // Setting the Specified flag alongside the value records that the field was
                    // present, so a later Write sends it again, including when the value read was
                    // false.
                    value.is_user_activeSpecified = true;
                    continue;

                // Every field other than 1 is kept as extension data on the object.
                default:
                    if (value == null)
                    {
                        protocol.pPingAction created = new protocol.pPingAction();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        // When no fields arrived, a new object is returned whose Specified flag has not been set
        // by this method.
        if (value == null)
        {
            protocol.pPingAction created = new protocol.pPingAction();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a ping event, which has no known fields of its own, so only the stored extension data
    /// is emitted. With none stored, the message is empty.
    /// </summary>
    private static void Write(protocol.pPingEvent value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPingEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPingEvent), value.GetType());
        }
        // Without extension data this writes zero bytes, which Read below turns back into a new,
        // empty instance.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Deserializes a ping event. Because the type declares no fields, every incoming field is
    /// stored as extension data instead of being matched against a field number.
    /// </summary>
    private static protocol.pPingEvent Read(protocol.pPingEvent value, ProtoReader reader)
    {
        // The field number returned here is not inspected. Any positive header goes to extension
        // storage, and zero ends the loop.
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                protocol.pPingEvent created = new protocol.pPingEvent();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // This call also consumes the field's payload, which keeps the reader aligned on the
            // next tag; skipping it would make the next header read start in the middle of a
            // value.
            reader.AppendExtensionData(value);
        }
        // An empty message still produces a registered, non-null instance.
        if (value == null)
        {
            protocol.pPingEvent created = new protocol.pPingEvent();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a player-activated action, which, like the ping event, has no known fields and emits
    /// only extension data.
    /// </summary>
    private static void Write(protocol.pPlayerActivatedAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPlayerActivatedAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPlayerActivatedAction), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Deserializes a player-activated action. Every field goes to extension storage, and the
    /// object is created lazily on the first field or at the end.
    /// </summary>
    private static protocol.pPlayerActivatedAction Read(protocol.pPlayerActivatedAction value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                protocol.pPlayerActivatedAction created = new protocol.pPlayerActivatedAction();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // Storing the field keeps its tag and payload so that Write can reproduce it
            // unchanged.
            reader.AppendExtensionData(value);
        }
        // An input with no fields still returns a new object, registered with the reader in the
        // same way as one created inside the loop.
        if (value == null)
        {
            protocol.pPlayerActivatedAction created = new protocol.pPlayerActivatedAction();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
}
