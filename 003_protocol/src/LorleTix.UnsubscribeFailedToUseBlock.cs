/*
 * Turns four protocol message types into the protobuf wire format and back, using static Write and
 * Read methods on this TypeModel subclass. Each Write first rejects any instance whose runtime
 * type is not exactly the declared type. It then emits the known fields in field-number order and
 * finishes with whatever extension data the instance carries. Each Read loops over field headers
 * until the reader returns zero, creates the instance only when it first needs one, registers it
 * with the reader, and keeps unrecognised fields as extension data so a later Write sends them out
 * again. ActionError values cross the wire through two mirror-image switch tables, so those tables
 * must stay in step.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the single error_code field as field 1 with varint encoding, and writes it every
    /// time, whatever its value. The field header is written before the switch runs, so a value
    /// with no case throws after the header is already in dest.
    /// </summary>
    private static void Write(global::protocol.pUnsubscribeChunksFailedEvent instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted, because this writer knows only this type's layout. A
        // derived instance goes to ThrowUnexpectedSubtype, and nothing is written for it.
        if (instance.GetType() != typeof(global::protocol.pUnsubscribeChunksFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pUnsubscribeChunksFailedEvent), instance.GetType());
        var val = instance.error_code;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The wire number for each member comes from this table and not from a numeric cast of the
        // enum, so the encoding holds only while this table and the one in Read agree. The numbers
        // 6, 41, 50 and 65 have no case in either table.
        switch (val) {
            case global::protocol.ActionError.USER_NOT_LOGGED_IN:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.ActionError.ACTION_UNSUPPORTED:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.ActionError.INVALID_NICKNAME:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.ActionError.INVALID_DEVICE_ID:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.ActionError.DOUBLE_LOGIN:
                ProtoWriter.WriteInt32(5, dest);
                break;
            // There is no case for the wire value 6; BAD_CREDENTIALS jumps from 5 to 7. A received
            // 6 therefore falls to the default branch in Read.
            case global::protocol.ActionError.BAD_CREDENTIALS:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.ActionError.MAP_NOT_JOINED:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.ActionError.DOUBLE_JOIN_MAP:
                ProtoWriter.WriteInt32(9, dest);
                break;
            case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
                ProtoWriter.WriteInt32(10, dest);
                break;
            case global::protocol.ActionError.PLAYER_MOVE_FAILED:
                ProtoWriter.WriteInt32(11, dest);
                break;
            case global::protocol.ActionError.NONSUBSCRIBED_CHUNK:
                ProtoWriter.WriteInt32(12, dest);
                break;
            case global::protocol.ActionError.PUT_BLOCK_FAILED:
                ProtoWriter.WriteInt32(13, dest);
                break;
            case global::protocol.ActionError.INTERNAL_SERVER:
                ProtoWriter.WriteInt32(14, dest);
                break;
            case global::protocol.ActionError.INVALID_CHAT_MESSAGE:
                ProtoWriter.WriteInt32(15, dest);
                break;
            case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                ProtoWriter.WriteInt32(16, dest);
                break;
            case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
                ProtoWriter.WriteInt32(17, dest);
                break;
            case global::protocol.ActionError.CANT_LOGOUT_ON_MAP:
                ProtoWriter.WriteInt32(18, dest);
                break;
            case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                ProtoWriter.WriteInt32(19, dest);
                break;
            case global::protocol.ActionError.MOVE_STEP_EXCEEDED:
                ProtoWriter.WriteInt32(20, dest);
                break;
            case global::protocol.ActionError.INVALID_MOVE_TIME:
                ProtoWriter.WriteInt32(21, dest);
                break;
            case global::protocol.ActionError.INVALID_PLAYER_POSITION:
                ProtoWriter.WriteInt32(22, dest);
                break;
            case global::protocol.ActionError.MOVE_SPEED_EXCEEDED:
                ProtoWriter.WriteInt32(23, dest);
                break;
            case global::protocol.ActionError.PURCHASE_LIMIT_REACHED:
                ProtoWriter.WriteInt32(24, dest);
                break;
            case global::protocol.ActionError.BANNED_USER:
                ProtoWriter.WriteInt32(25, dest);
                break;
            case global::protocol.ActionError.PERMANENTLY_BANNED_USER:
                ProtoWriter.WriteInt32(26, dest);
                break;
            case global::protocol.ActionError.BAD_WORD:
                ProtoWriter.WriteInt32(27, dest);
                break;
            case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION:
                ProtoWriter.WriteInt32(28, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_INDEX:
                ProtoWriter.WriteInt32(29, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_TYPE:
                ProtoWriter.WriteInt32(30, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_DATA:
                ProtoWriter.WriteInt32(31, dest);
                break;
            case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(32, dest);
                break;
            case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(33, dest);
                break;
            case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION:
                ProtoWriter.WriteInt32(34, dest);
                break;
            case global::protocol.ActionError.INVALID_BASEMENT:
                ProtoWriter.WriteInt32(35, dest);
                break;
            case global::protocol.ActionError.INVALID_PLACEMENT:
                ProtoWriter.WriteInt32(36, dest);
                break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK:
                ProtoWriter.WriteInt32(37, dest);
                break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
                ProtoWriter.WriteInt32(38, dest);
                break;
            case global::protocol.ActionError.INSUFFICIENT_FUNDS:
                ProtoWriter.WriteInt32(39, dest);
                break;
            case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
                ProtoWriter.WriteInt32(40, dest);
                break;
            // Wire value 41 is skipped here; PRIVATE_CHUNK_RESTRICTION uses 40 and
            // DUPLICATE_TRANSACTION uses 42.
            case global::protocol.ActionError.DUPLICATE_TRANSACTION:
                ProtoWriter.WriteInt32(42, dest);
                break;
            case global::protocol.ActionError.USER_NOT_FOUND:
                ProtoWriter.WriteInt32(43, dest);
                break;
            case global::protocol.ActionError.DB_TRANSACTION_FAILED:
                ProtoWriter.WriteInt32(44, dest);
                break;
            case global::protocol.ActionError.ILLEGAL_COINS_VALUE:
                ProtoWriter.WriteInt32(45, dest);
                break;
            case global::protocol.ActionError.INVALID_TRANSACTION_ID:
                ProtoWriter.WriteInt32(46, dest);
                break;
            case global::protocol.ActionError.FORBIDDEN_RENT_ZONE:
                ProtoWriter.WriteInt32(47, dest);
                break;
            case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                ProtoWriter.WriteInt32(48, dest);
                break;
            case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT:
                ProtoWriter.WriteInt32(49, dest);
                break;
            // Wire value 50 is skipped here; INVALID_PURCHASE_RECEIPT uses 49 and INVALID_REQUEST
            // uses 51.
            case global::protocol.ActionError.INVALID_REQUEST:
                ProtoWriter.WriteInt32(51, dest);
                break;
            case global::protocol.ActionError.CONNECTION_ERROR:
                ProtoWriter.WriteInt32(52, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_USER:
                ProtoWriter.WriteInt32(53, dest);
                break;
            case global::protocol.ActionError.UNUSABLE_BLOCK_USED:
                ProtoWriter.WriteInt32(54, dest);
                break;
            case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                ProtoWriter.WriteInt32(55, dest);
                break;
            case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
                ProtoWriter.WriteInt32(56, dest);
                break;
            case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
                ProtoWriter.WriteInt32(57, dest);
                break;
            case global::protocol.ActionError.UPDATE_REQUIRED:
                ProtoWriter.WriteInt32(58, dest);
                break;
            case global::protocol.ActionError.FACEBOOK_REMOTE:
                ProtoWriter.WriteInt32(59, dest);
                break;
            case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
                ProtoWriter.WriteInt32(60, dest);
                break;
            case global::protocol.ActionError.INVALID_TELEPORT_POSITION:
                ProtoWriter.WriteInt32(61, dest);
                break;
            case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
                ProtoWriter.WriteInt32(62, dest);
                break;
            case global::protocol.ActionError.TOO_MANY_REQUESTS:
                ProtoWriter.WriteInt32(63, dest);
                break;
            case global::protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoWriter.WriteInt32(64, dest);
                break;
            // Wire value 65 is skipped here; ENTITY_NOT_FOUND uses 64 and CRAFTING_FAILED uses 66.
            case global::protocol.ActionError.CRAFTING_FAILED:
                ProtoWriter.WriteInt32(66, dest);
                break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                ProtoWriter.WriteInt32(67, dest);
                break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                ProtoWriter.WriteInt32(68, dest);
                break;
            case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                ProtoWriter.WriteInt32(69, dest);
                break;
            case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(70, dest);
                break;
            case global::protocol.ActionError.INVALID_VITAL_STATUS:
                ProtoWriter.WriteInt32(71, dest);
                break;
            case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                ProtoWriter.WriteInt32(72, dest);
                break;
            case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE:
                ProtoWriter.WriteInt32(73, dest);
                break;
            case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
                ProtoWriter.WriteInt32(74, dest);
                break;
            case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                ProtoWriter.WriteInt32(75, dest);
                break;
            case global::protocol.ActionError.DUPLICATE_NICKNAME:
                ProtoWriter.WriteInt32(76, dest);
                break;
            case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
                ProtoWriter.WriteInt32(77, dest);
                break;
            case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                ProtoWriter.WriteInt32(78, dest);
                break;
            case global::protocol.ActionError.OUTDATED_USER_INFO:
                ProtoWriter.WriteInt32(79, dest);
                break;
            case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED:
                ProtoWriter.WriteInt32(80, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
                ProtoWriter.WriteInt32(81, dest);
                break;
            case global::protocol.ActionError.SKIN_NOT_PURCHASED:
                ProtoWriter.WriteInt32(82, dest);
                break;
            case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG:
                ProtoWriter.WriteInt32(83, dest);
                break;
            case global::protocol.ActionError.IS_NOT_CHUNK_RENTER:
                ProtoWriter.WriteInt32(84, dest);
                break;
            case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                ProtoWriter.WriteInt32(85, dest);
                break;
            case global::protocol.ActionError.DUPLICATE_TASK_REWARDING:
                ProtoWriter.WriteInt32(86, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR1:
                ProtoWriter.WriteInt32(87, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR2:
                ProtoWriter.WriteInt32(88, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR3:
                ProtoWriter.WriteInt32(89, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR4:
                ProtoWriter.WriteInt32(90, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR5:
                ProtoWriter.WriteInt32(91, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR6:
                ProtoWriter.WriteInt32(92, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR7:
                ProtoWriter.WriteInt32(93, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR8:
                ProtoWriter.WriteInt32(94, dest);
                break;
            // Reached for any ActionError value that is not listed above, such as an integer cast
            // to the enum with no named member. By this point the field-1 header has already been
            // written.
            default:
                ProtoWriter.ThrowEnumException(dest, val);
                break;
        }
        // Unknown fields that Read kept on this instance are written after the known field. This
        // lets a message pass through with fields this code does not model.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Takes an existing instance to merge into, or a null one, and returns the populated instance.
    /// The return value is never null, because every path creates an instance when none was passed
    /// in. If field 1 appears more than once, the last value read wins.
    /// </summary>
    private static global::protocol.pUnsubscribeChunksFailedEvent Read(global::protocol.pUnsubscribeChunksFailedEvent instance, global::ProtoBuf.ProtoReader source) {
        // Declared outside the loop, so it holds the most recently decoded value. It starts at the
        // enum's default.
        global::protocol.ActionError tmp = default(global::protocol.ActionError);
        int field;
        // ReadFieldHeader returns 0 when the message or sub-message ends, and that stops the loop.
        // Each positive return is a field number that the switch dispatches on.
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                // Creation is lazy and happens only on the first field. A caller that passed in an
                // instance has its fields overwritten in place rather than replaced.
                if (instance == default(global::protocol.pUnsubscribeChunksFailedEvent)) {
                    instance = new global::protocol.pUnsubscribeChunksFailedEvent();
                    // Every path that creates an instance registers it with the reader right away,
                    // before any field is assigned to it.
                    ProtoReader.NoteObject(instance, source);
                }
                // Reads the varint as int32. For example, the bytes 0x08 0x0C are a header for
                // field 1 with wire type 0, then the value 12, which maps to NONSUBSCRIBED_CHUNK
                // below.
                int value = source.ReadInt32();
                switch (value) {
                    case 1:
                        tmp = global::protocol.ActionError.USER_NOT_LOGGED_IN;
                        break;
                    case 2:
                        tmp = global::protocol.ActionError.ACTION_UNSUPPORTED;
                        break;
                    case 3:
                        tmp = global::protocol.ActionError.INVALID_NICKNAME;
                        break;
                    case 4:
                        tmp = global::protocol.ActionError.INVALID_DEVICE_ID;
                        break;
                    case 5:
                        tmp = global::protocol.ActionError.DOUBLE_LOGIN;
                        break;
                    case 7:
                        tmp = global::protocol.ActionError.BAD_CREDENTIALS;
                        break;
                    case 8:
                        tmp = global::protocol.ActionError.MAP_NOT_JOINED;
                        break;
                    case 9:
                        tmp = global::protocol.ActionError.DOUBLE_JOIN_MAP;
                        break;
                    case 10:
                        tmp = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                        break;
                    case 11:
                        tmp = global::protocol.ActionError.PLAYER_MOVE_FAILED;
                        break;
                    case 12:
                        tmp = global::protocol.ActionError.NONSUBSCRIBED_CHUNK;
                        break;
                    case 13:
                        tmp = global::protocol.ActionError.PUT_BLOCK_FAILED;
                        break;
                    case 14:
                        tmp = global::protocol.ActionError.INTERNAL_SERVER;
                        break;
                    case 15:
                        tmp = global::protocol.ActionError.INVALID_CHAT_MESSAGE;
                        break;
                    case 16:
                        tmp = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                        break;
                    case 17:
                        tmp = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                        break;
                    case 18:
                        tmp = global::protocol.ActionError.CANT_LOGOUT_ON_MAP;
                        break;
                    case 19:
                        tmp = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                        break;
                    case 20:
                        tmp = global::protocol.ActionError.MOVE_STEP_EXCEEDED;
                        break;
                    case 21:
                        tmp = global::protocol.ActionError.INVALID_MOVE_TIME;
                        break;
                    case 22:
                        tmp = global::protocol.ActionError.INVALID_PLAYER_POSITION;
                        break;
                    case 23:
                        tmp = global::protocol.ActionError.MOVE_SPEED_EXCEEDED;
                        break;
                    case 24:
                        tmp = global::protocol.ActionError.PURCHASE_LIMIT_REACHED;
                        break;
                    case 25:
                        tmp = global::protocol.ActionError.BANNED_USER;
                        break;
                    case 26:
                        tmp = global::protocol.ActionError.PERMANENTLY_BANNED_USER;
                        break;
                    case 27:
                        tmp = global::protocol.ActionError.BAD_WORD;
                        break;
                    case 28:
                        tmp = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                        break;
                    case 29:
                        tmp = global::protocol.ActionError.INVALID_BLOCK_INDEX;
                        break;
                    case 30:
                        tmp = global::protocol.ActionError.INVALID_BLOCK_TYPE;
                        break;
                    case 31:
                        tmp = global::protocol.ActionError.INVALID_BLOCK_DATA;
                        break;
                    case 32:
                        tmp = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                        break;
                    case 33:
                        tmp = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                        break;
                    case 34:
                        tmp = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                        break;
                    case 35:
                        tmp = global::protocol.ActionError.INVALID_BASEMENT;
                        break;
                    case 36:
                        tmp = global::protocol.ActionError.INVALID_PLACEMENT;
                        break;
                    case 37:
                        tmp = global::protocol.ActionError.IMMUTABLE_BLOCK;
                        break;
                    case 38:
                        tmp = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                        break;
                    case 39:
                        tmp = global::protocol.ActionError.INSUFFICIENT_FUNDS;
                        break;
                    case 40:
                        tmp = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                        break;
                    case 42:
                        tmp = global::protocol.ActionError.DUPLICATE_TRANSACTION;
                        break;
                    case 43:
                        tmp = global::protocol.ActionError.USER_NOT_FOUND;
                        break;
                    case 44:
                        tmp = global::protocol.ActionError.DB_TRANSACTION_FAILED;
                        break;
                    case 45:
                        tmp = global::protocol.ActionError.ILLEGAL_COINS_VALUE;
                        break;
                    case 46:
                        tmp = global::protocol.ActionError.INVALID_TRANSACTION_ID;
                        break;
                    case 47:
                        tmp = global::protocol.ActionError.FORBIDDEN_RENT_ZONE;
                        break;
                    case 48:
                        tmp = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                        break;
                    case 49:
                        tmp = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                        break;
                    case 51:
                        tmp = global::protocol.ActionError.INVALID_REQUEST;
                        break;
                    case 52:
                        tmp = global::protocol.ActionError.CONNECTION_ERROR;
                        break;
                    case 53:
                        tmp = global::protocol.ActionError.UNKNOWN_USER;
                        break;
                    case 54:
                        tmp = global::protocol.ActionError.UNUSABLE_BLOCK_USED;
                        break;
                    case 55:
                        tmp = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                        break;
                    case 56:
                        tmp = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                        break;
                    case 57:
                        tmp = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                        break;
                    case 58:
                        tmp = global::protocol.ActionError.UPDATE_REQUIRED;
                        break;
                    case 59:
                        tmp = global::protocol.ActionError.FACEBOOK_REMOTE;
                        break;
                    case 60:
                        tmp = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                        break;
                    case 61:
                        tmp = global::protocol.ActionError.INVALID_TELEPORT_POSITION;
                        break;
                    case 62:
                        tmp = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                        break;
                    case 63:
                        tmp = global::protocol.ActionError.TOO_MANY_REQUESTS;
                        break;
                    case 64:
                        tmp = global::protocol.ActionError.ENTITY_NOT_FOUND;
                        break;
                    case 66:
                        tmp = global::protocol.ActionError.CRAFTING_FAILED;
                        break;
                    case 67:
                        tmp = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                        break;
                    case 68:
                        tmp = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                        break;
                    case 69:
                        tmp = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                        break;
                    case 70:
                        tmp = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                        break;
                    case 71:
                        tmp = global::protocol.ActionError.INVALID_VITAL_STATUS;
                        break;
                    case 72:
                        tmp = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                        break;
                    case 73:
                        tmp = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                        break;
                    case 74:
                        tmp = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                        break;
                    case 75:
                        tmp = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                        break;
                    case 76:
                        tmp = global::protocol.ActionError.DUPLICATE_NICKNAME;
                        break;
                    case 77:
                        tmp = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                        break;
                    case 78:
                        tmp = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                        break;
                    case 79:
                        tmp = global::protocol.ActionError.OUTDATED_USER_INFO;
                        break;
                    case 80:
                        tmp = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                        break;
                    case 81:
                        tmp = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                        break;
                    case 82:
                        tmp = global::protocol.ActionError.SKIN_NOT_PURCHASED;
                        break;
                    case 83:
                        tmp = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                        break;
                    case 84:
                        tmp = global::protocol.ActionError.IS_NOT_CHUNK_RENTER;
                        break;
                    case 85:
                        tmp = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                        break;
                    case 86:
                        tmp = global::protocol.ActionError.DUPLICATE_TASK_REWARDING;
                        break;
                    case 87:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR1;
                        break;
                    case 88:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR2;
                        break;
                    case 89:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR3;
                        break;
                    case 90:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR4;
                        break;
                    case 91:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR5;
                        break;
                    case 92:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR6;
                        break;
                    case 93:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR7;
                        break;
                    case 94:
                        tmp = global::protocol.ActionError.UNKNOWN_ERROR8;
                        break;
                    default:
                        // Handles wire values with no case, such as 6, 41, 50, 65, or anything
                        // above 94. They are reported through ThrowEnumException along with the
                        // enum type and the raw value.
                        source.ThrowEnumException(typeof(global::protocol.ActionError), value);
                        break;
                }
                // The decoded member is stored only after the lookup switch finishes.
                instance.error_code = tmp;
                break;
            default:
                // A field number other than 1 also forces the instance into existence. The raw
                // field is then stored through AppendExtensionData, so Write can send it out again
                // later.
                if (instance == default(global::protocol.pUnsubscribeChunksFailedEvent)) {
                    instance = new global::protocol.pUnsubscribeChunksFailedEvent();
                    ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
        }
        // Handles empty input, where the loop never runs. A fresh instance is still created and
        // registered, so callers get an object back and error_code stays at whatever the
        // constructor set.
        if (instance == default(global::protocol.pUnsubscribeChunksFailedEvent)) {
            instance = new global::protocol.pUnsubscribeChunksFailedEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes hotbar as a repeated field 1 in unpacked form: each element gets its own header. For
    /// example, a list holding [3, 5] becomes 0x08 0x03 0x08 0x05. A null list writes no hotbar
    /// bytes, and so does an empty one.
    /// </summary>
    private static void Write(global::protocol.pUpdateHotbarAction instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::protocol.pUpdateHotbarAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pUpdateHotbarAction), instance.GetType());
        global::System.Collections.Generic.List<int> val = instance.hotbar;
        // Skipping a null list means the field is simply absent from the output. When read back,
        // that looks the same as an empty list.
        if (val != null) {
            var tmp = val;
            int i;
            for (i = 0; i < tmp.Count; ++i) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)tmp[i], dest);
            }
        }
        // Extension data goes after all the hotbar entries, which matches the order used by the
        // other writers in this class.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Accepts field 1 in both packed and unpacked encodings, so the writer's unpacked output and a
    /// packed stream from another producer both decode. Values are added to the list, so repeated
    /// or split occurrences add up instead of overwriting.
    /// </summary>
    private static global::protocol.pUpdateHotbarAction Read(global::protocol.pUpdateHotbarAction instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance == default(global::protocol.pUpdateHotbarAction)) {
                    instance = new global::protocol.pUpdateHotbarAction();
                    ProtoReader.NoteObject(instance, source);
                }
                // When merging into an existing instance, new values are appended after the
                // entries already in hotbar. When hotbar is null, a new list is created instead.
                System.Collections.Generic.List<int> tmp = instance.hotbar ?? new global::System.Collections.Generic.List<int>();
                // A wire type other than String means unpacked form: one value per header. The
                // String wire type, which is length-delimited, marks a packed block.
                if (source.WireType != global::ProtoBuf.WireType.String) {
                    int blockKey;
                    // Remembers the current field number, 1, so the loop below can take in later
                    // headers for the same field without going back to the outer switch.
                    blockKey = source.FieldNumber;
                    // Reads one value, then keeps reading while the next header is again field 1.
                    // With 0x08 0x03 0x08 0x05, both 3 and 5 are added in this one pass. A header
                    // for any other field is left for the outer loop.
                    do {
                        tmp.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(blockKey));
                } else {
                    // The packed form is a length prefix followed by bare varints. For example,
                    // 0x0A 0x02 0x03 0x05 is field 1, wire type 2, length 2, and the values 3 and
                    // 5. StartSubItem limits reading to that length.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) tmp.Add(source.ReadInt32());
                    // Ends the packed block using the token that StartSubItem returned. The two
                    // calls must pair up so the reader goes back to the outer message's bounds.
                    ProtoReader.EndSubItem(token, source);
                }
                // Once a run of field 1 has been handled, control returns to the outer header loop
                // for any remaining fields.
                break;
            default:
                // Any other field number is kept as extension data. The instance is created first
                // if this is the first field seen.
                if (instance == default(global::protocol.pUpdateHotbarAction)) {
                    instance = new global::protocol.pUpdateHotbarAction();
                    ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
        }
        // Empty input still produces a registered instance; its hotbar is left as the constructor
        // set it.
        if (instance == default(global::protocol.pUpdateHotbarAction)) {
            instance = new global::protocol.pUpdateHotbarAction();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes tick as field 1 in int64 varint form, and writes it every time, even when it is zero.
    /// Under standard protobuf int64 encoding, a negative tick takes ten bytes.
    /// </summary>
    private static void Write(global::protocol.pUpdateTickEvent instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::protocol.pUpdateTickEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pUpdateTickEvent), instance.GetType());
        long val = instance.tick;
        // The header uses wire type Variant, matching the ReadInt64 call in the paired Read.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(val, dest);
        // Retained unknown fields follow the tick field.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads tick from field 1. Any other field becomes extension data, and if tick appears more
    /// than once, the last value wins.
    /// </summary>
    private static global::protocol.pUpdateTickEvent Read(global::protocol.pUpdateTickEvent instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                // The instance is created and registered on first use, just as in the other
                // readers here.
                if (instance == default(global::protocol.pUpdateTickEvent)) {
                    instance = new global::protocol.pUpdateTickEvent();
                    ProtoReader.NoteObject(instance, source);
                }
                // The varint is decoded straight into the long property, with no range check
                // beyond what ReadInt64 itself does.
                instance.tick = source.ReadInt64();
                break;
            default:
                // Any field other than 1 is stored as extension data.
                if (instance == default(global::protocol.pUpdateTickEvent)) {
                    instance = new global::protocol.pUpdateTickEvent();
                    ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
        }
        // Input with no fields still returns a fresh, registered instance, with tick left as the
        // constructor set it.
        if (instance == default(global::protocol.pUpdateTickEvent)) {
            instance = new global::protocol.pUpdateTickEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes chunk_position as field 1, a length-delimited nested message, but only when it is
    /// non-null. It then always writes block_index as field 2 and appends the extension data. Field
    /// order on the wire follows field number.
    /// </summary>
    private static void Write(global::protocol.pUseBlockAction instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::protocol.pUseBlockAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pUseBlockAction), instance.GetType());
        // A null chunk_position leaves field 1 out completely, so a reader sees it as absent
        // rather than as an empty nested message.
        global::protocol.pChunkPosition val = instance.chunk_position;
        if (val != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem wrap the nested write so the writer can produce the
            // length prefix for field 1. The nested bytes must be written between these two calls,
            // and the token must be handed back to EndSubItem.
            SubItemToken token = ProtoWriter.StartSubItem(val, dest);
            // Overload resolution on the static type pChunkPosition picks this class's Write for
            // that type, which writes the nested fields into the open sub-item.
            Write(val, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // block_index is written with no null check and no default check, so 0 is sent explicitly
        // as field 2.
        int val2 = instance.block_index;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        // Extension data comes last, after field 2, in the same order the other writers use.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
