#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using global::System.Collections.Generic;

public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a pRestoreUserSessionFailedEvent as a single varint field 1 holding the mapped
    /// error code, followed by any extension data. The caller must already have opened whatever
    /// message or sub-item frame dest is writing into; this method writes only field headers and
    /// values, never a length prefix of its own. obj must be non-null, because the type check below
    /// calls GetType on it before anything else.
    /// </summary>
    private static void Write(global::protocol.pRestoreUserSessionFailedEvent obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The match is exact: a class derived from pRestoreUserSessionFailedEvent fails it even
        // though it is assignable. ThrowUnexpectedSubtype runs before any bytes are written, so
        // the stream holds no partial field when the type is wrong.
        if(((object)obj).GetType() != typeof(global::protocol.pRestoreUserSessionFailedEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionFailedEvent), ((object)obj).GetType());
        // error_code is read once into a local, and the switch maps that copy. It is written on
        // every call with no Specified flag, so the field is always present on the wire, even when
        // it holds the enum's default value.
        global::protocol.ActionError errorCode = obj.error_code;
        // The header goes out before the switch has picked a number. If the default branch is
        // reached, field 1's header is already in dest with no value after it, so the caller
        // should discard that output instead of sending it.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each case writes a fixed wire integer for one ActionError member. The Read method below
        // holds the inverse table, so adding, removing or renumbering a member means editing both
        // switches in step. Otherwise a value written here will either be rejected or decoded as a
        // different member when read back.
        switch (errorCode)
        {
            // The numbering starts at 1; no member is written as 0. For example,
            // USER_NOT_LOGGED_IN goes out as header byte 0x08 (field 1, varint) followed by the
            // value byte 0x01.
            case global::protocol.ActionError.USER_NOT_LOGGED_IN:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.ActionError.ACTION_UNSUPPORTED:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.ActionError.INVALID_NICKNAME:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.ActionError.INVALID_DEVICE_ID:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.ActionError.DOUBLE_LOGIN:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            // The numbering skips 6 here: DOUBLE_LOGIN is written as 5 and BAD_CREDENTIALS as 7.
            // Read therefore has no case for 6, and an incoming 6 falls through to its default
            // branch.
            case global::protocol.ActionError.BAD_CREDENTIALS:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.ActionError.MAP_NOT_JOINED:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.ActionError.DOUBLE_JOIN_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
                global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                break;
            case global::protocol.ActionError.PLAYER_MOVE_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                break;
            case global::protocol.ActionError.NONSUBSCRIBED_CHUNK:
                global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                break;
            case global::protocol.ActionError.PUT_BLOCK_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                break;
            case global::protocol.ActionError.INTERNAL_SERVER:
                global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                break;
            case global::protocol.ActionError.INVALID_CHAT_MESSAGE:
                global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                break;
            case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                break;
            case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
                global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                break;
            case global::protocol.ActionError.CANT_LOGOUT_ON_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                break;
            case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                break;
            case global::protocol.ActionError.MOVE_STEP_EXCEEDED:
                global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                break;
            case global::protocol.ActionError.INVALID_MOVE_TIME:
                global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                break;
            case global::protocol.ActionError.INVALID_PLAYER_POSITION:
                global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                break;
            case global::protocol.ActionError.MOVE_SPEED_EXCEEDED:
                global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                break;
            case global::protocol.ActionError.PURCHASE_LIMIT_REACHED:
                global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                break;
            case global::protocol.ActionError.BANNED_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                break;
            case global::protocol.ActionError.PERMANENTLY_BANNED_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                break;
            case global::protocol.ActionError.BAD_WORD:
                global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                break;
            case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION:
                global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_INDEX:
                global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_TYPE:
                global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                break;
            case global::protocol.ActionError.INVALID_BLOCK_DATA:
                global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                break;
            case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                global::ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                break;
            case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED:
                global::ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                break;
            case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION:
                global::ProtoBuf.ProtoWriter.WriteInt32(34, dest);
                break;
            case global::protocol.ActionError.INVALID_BASEMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(35, dest);
                break;
            case global::protocol.ActionError.INVALID_PLACEMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(36, dest);
                break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK:
                global::ProtoBuf.ProtoWriter.WriteInt32(37, dest);
                break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
                global::ProtoBuf.ProtoWriter.WriteInt32(38, dest);
                break;
            case global::protocol.ActionError.INSUFFICIENT_FUNDS:
                global::ProtoBuf.ProtoWriter.WriteInt32(39, dest);
                break;
            case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
                global::ProtoBuf.ProtoWriter.WriteInt32(40, dest);
                break;
            // 41 is skipped between PRIVATE_CHUNK_RESTRICTION (40) and DUPLICATE_TRANSACTION (42).
            // The same gap appears in Read's table.
            case global::protocol.ActionError.DUPLICATE_TRANSACTION:
                global::ProtoBuf.ProtoWriter.WriteInt32(42, dest);
                break;
            case global::protocol.ActionError.USER_NOT_FOUND:
                global::ProtoBuf.ProtoWriter.WriteInt32(43, dest);
                break;
            case global::protocol.ActionError.DB_TRANSACTION_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(44, dest);
                break;
            case global::protocol.ActionError.ILLEGAL_COINS_VALUE:
                global::ProtoBuf.ProtoWriter.WriteInt32(45, dest);
                break;
            case global::protocol.ActionError.INVALID_TRANSACTION_ID:
                global::ProtoBuf.ProtoWriter.WriteInt32(46, dest);
                break;
            case global::protocol.ActionError.FORBIDDEN_RENT_ZONE:
                global::ProtoBuf.ProtoWriter.WriteInt32(47, dest);
                break;
            case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                global::ProtoBuf.ProtoWriter.WriteInt32(48, dest);
                break;
            case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT:
                global::ProtoBuf.ProtoWriter.WriteInt32(49, dest);
                break;
            // 50 is skipped between INVALID_PURCHASE_RECEIPT (49) and INVALID_REQUEST (51), so the
            // wire integer 50 is not mapped in either direction.
            case global::protocol.ActionError.INVALID_REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                break;
            case global::protocol.ActionError.CONNECTION_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                break;
            case global::protocol.ActionError.UNUSABLE_BLOCK_USED:
                global::ProtoBuf.ProtoWriter.WriteInt32(54, dest);
                break;
            case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                global::ProtoBuf.ProtoWriter.WriteInt32(55, dest);
                break;
            case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
                global::ProtoBuf.ProtoWriter.WriteInt32(56, dest);
                break;
            case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
                global::ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                break;
            case global::protocol.ActionError.UPDATE_REQUIRED:
                global::ProtoBuf.ProtoWriter.WriteInt32(58, dest);
                break;
            case global::protocol.ActionError.FACEBOOK_REMOTE:
                global::ProtoBuf.ProtoWriter.WriteInt32(59, dest);
                break;
            case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                break;
            case global::protocol.ActionError.INVALID_TELEPORT_POSITION:
                global::ProtoBuf.ProtoWriter.WriteInt32(61, dest);
                break;
            case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(62, dest);
                break;
            case global::protocol.ActionError.TOO_MANY_REQUESTS:
                global::ProtoBuf.ProtoWriter.WriteInt32(63, dest);
                break;
            case global::protocol.ActionError.ENTITY_NOT_FOUND:
                global::ProtoBuf.ProtoWriter.WriteInt32(64, dest);
                break;
            // 65 is skipped between ENTITY_NOT_FOUND (64) and CRAFTING_FAILED (66). Together with
            // 6, 41 and 50, that makes four unused integers in the range 1 to 94.
            case global::protocol.ActionError.CRAFTING_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(66, dest);
                break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                global::ProtoBuf.ProtoWriter.WriteInt32(67, dest);
                break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                global::ProtoBuf.ProtoWriter.WriteInt32(68, dest);
                break;
            case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                global::ProtoBuf.ProtoWriter.WriteInt32(69, dest);
                break;
            case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED:
                global::ProtoBuf.ProtoWriter.WriteInt32(70, dest);
                break;
            case global::protocol.ActionError.INVALID_VITAL_STATUS:
                global::ProtoBuf.ProtoWriter.WriteInt32(71, dest);
                break;
            case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(72, dest);
                break;
            case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(73, dest);
                break;
            case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
                global::ProtoBuf.ProtoWriter.WriteInt32(74, dest);
                break;
            case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                global::ProtoBuf.ProtoWriter.WriteInt32(75, dest);
                break;
            case global::protocol.ActionError.DUPLICATE_NICKNAME:
                global::ProtoBuf.ProtoWriter.WriteInt32(76, dest);
                break;
            case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(77, dest);
                break;
            case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                global::ProtoBuf.ProtoWriter.WriteInt32(78, dest);
                break;
            case global::protocol.ActionError.OUTDATED_USER_INFO:
                global::ProtoBuf.ProtoWriter.WriteInt32(79, dest);
                break;
            case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED:
                global::ProtoBuf.ProtoWriter.WriteInt32(80, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
                global::ProtoBuf.ProtoWriter.WriteInt32(81, dest);
                break;
            case global::protocol.ActionError.SKIN_NOT_PURCHASED:
                global::ProtoBuf.ProtoWriter.WriteInt32(82, dest);
                break;
            case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG:
                global::ProtoBuf.ProtoWriter.WriteInt32(83, dest);
                break;
            case global::protocol.ActionError.IS_NOT_CHUNK_RENTER:
                global::ProtoBuf.ProtoWriter.WriteInt32(84, dest);
                break;
            case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                break;
            case global::protocol.ActionError.DUPLICATE_TASK_REWARDING:
                global::ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                break;
            // The UNKNOWN_ERROR1 to UNKNOWN_ERROR8 members take the consecutive values 87 to 94.
            // 94 is the highest value either table handles, so any value above it is rejected on
            // both the write and the read side.
            case global::protocol.ActionError.UNKNOWN_ERROR1:
                global::ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR2:
                global::ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR3:
                global::ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR4:
                global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR5:
                global::ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR6:
                global::ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR7:
                global::ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                break;
            case global::protocol.ActionError.UNKNOWN_ERROR8:
                global::ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                break;
            // Reached for any ActionError value that has no case above, including the enum's
            // default value if that is not one of the listed members. ThrowEnumException receives
            // the writer and the unmapped value. Because field 1's header is already written, dest
            // holds a field with no value at this point.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, errorCode);
                break;
        }
        // Writes back extension data stored on obj, such as unrecognised fields that Read kept
        // through source.AppendExtensionData. This lets fields this code does not know survive a
        // read-then-write round trip. They come after field 1 in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a pRestoreUserSessionFailedEvent from the current message or sub-item. obj may
    /// be null, or an existing instance to merge into. Whichever instance ends up filled is
    /// returned. An empty message still produces a new instance: error_code keeps its default value
    /// and no enum check is made.
    /// </summary>
    private static global::protocol.pRestoreUserSessionFailedEvent Read(global::protocol.pRestoreUserSessionFailedEvent obj, global::ProtoBuf.ProtoReader source)
    {
        // pending is declared outside the loop and starts at default(ActionError). It is assigned
        // only by a matched case, and then copied into obj.error_code, so it carries no value
        // between occurrences of field 1 except through that assignment.
        global::protocol.ActionError pending = default(global::protocol.ActionError);
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the message or sub-item ends,
        // which stops the loop. Fields are handled in the order they arrive. If field 1 appears
        // twice, the second value overwrites the first, as protobuf merging requires for a scalar.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is read as a 32-bit integer regardless of the wire type in the header.
                // The switch that follows turns it back into an ActionError member.
                case 1:
                    {
                        // obj is created only when a field actually arrives, or after the loop.
                        // NoteObject registers the new instance with the reader so protobuf-net's
                        // reference tracking can resolve it. The same null check is repeated in
                        // every branch because any of them may see the first field.
                        if(obj == null) { obj = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // Reading a value advances the reader past the field. Every branch of the
                        // outer switch must consume its field's value, either here or through
                        // AppendExtensionData, or the next ReadFieldHeader would misread the
                        // stream.
                        int errorCode = source.ReadInt32();
                        // This is the inverse of the table in Write: each wire integer selects one
                        // ActionError member. For example, an incoming 7 gives BAD_CREDENTIALS,
                        // and an incoming 45 gives ILLEGAL_COINS_VALUE.
                        switch (errorCode)
                        {
                            case 1:
                                pending = global::protocol.ActionError.USER_NOT_LOGGED_IN;
                                break;
                            case 2:
                                pending = global::protocol.ActionError.ACTION_UNSUPPORTED;
                                break;
                            case 3:
                                pending = global::protocol.ActionError.INVALID_NICKNAME;
                                break;
                            case 4:
                                pending = global::protocol.ActionError.INVALID_DEVICE_ID;
                                break;
                            case 5:
                                pending = global::protocol.ActionError.DOUBLE_LOGIN;
                                break;
                            // There is no case for 6. The same applies to 41, 50 and 65 further
                            // down, and to 0, to negative numbers and to anything above 94. All of
                            // these reach the default branch.
                            case 7:
                                pending = global::protocol.ActionError.BAD_CREDENTIALS;
                                break;
                            case 8:
                                pending = global::protocol.ActionError.MAP_NOT_JOINED;
                                break;
                            case 9:
                                pending = global::protocol.ActionError.DOUBLE_JOIN_MAP;
                                break;
                            case 10:
                                pending = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                                break;
                            case 11:
                                pending = global::protocol.ActionError.PLAYER_MOVE_FAILED;
                                break;
                            case 12:
                                pending = global::protocol.ActionError.NONSUBSCRIBED_CHUNK;
                                break;
                            case 13:
                                pending = global::protocol.ActionError.PUT_BLOCK_FAILED;
                                break;
                            case 14:
                                pending = global::protocol.ActionError.INTERNAL_SERVER;
                                break;
                            case 15:
                                pending = global::protocol.ActionError.INVALID_CHAT_MESSAGE;
                                break;
                            case 16:
                                pending = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                                break;
                            case 17:
                                pending = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                                break;
                            case 18:
                                pending = global::protocol.ActionError.CANT_LOGOUT_ON_MAP;
                                break;
                            case 19:
                                pending = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                                break;
                            case 20:
                                pending = global::protocol.ActionError.MOVE_STEP_EXCEEDED;
                                break;
                            case 21:
                                pending = global::protocol.ActionError.INVALID_MOVE_TIME;
                                break;
                            case 22:
                                pending = global::protocol.ActionError.INVALID_PLAYER_POSITION;
                                break;
                            case 23:
                                pending = global::protocol.ActionError.MOVE_SPEED_EXCEEDED;
                                break;
                            case 24:
                                pending = global::protocol.ActionError.PURCHASE_LIMIT_REACHED;
                                break;
                            case 25:
                                pending = global::protocol.ActionError.BANNED_USER;
                                break;
                            case 26:
                                pending = global::protocol.ActionError.PERMANENTLY_BANNED_USER;
                                break;
                            case 27:
                                pending = global::protocol.ActionError.BAD_WORD;
                                break;
                            case 28:
                                pending = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                                break;
                            case 29:
                                pending = global::protocol.ActionError.INVALID_BLOCK_INDEX;
                                break;
                            case 30:
                                pending = global::protocol.ActionError.INVALID_BLOCK_TYPE;
                                break;
                            case 31:
                                pending = global::protocol.ActionError.INVALID_BLOCK_DATA;
                                break;
                            case 32:
                                pending = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                                break;
                            case 33:
                                pending = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                                break;
                            case 34:
                                pending = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                                break;
                            case 35:
                                pending = global::protocol.ActionError.INVALID_BASEMENT;
                                break;
                            case 36:
                                pending = global::protocol.ActionError.INVALID_PLACEMENT;
                                break;
                            case 37:
                                pending = global::protocol.ActionError.IMMUTABLE_BLOCK;
                                break;
                            case 38:
                                pending = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                                break;
                            case 39:
                                pending = global::protocol.ActionError.INSUFFICIENT_FUNDS;
                                break;
                            case 40:
                                pending = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                                break;
                            case 42:
                                pending = global::protocol.ActionError.DUPLICATE_TRANSACTION;
                                break;
                            case 43:
                                pending = global::protocol.ActionError.USER_NOT_FOUND;
                                break;
                            case 44:
                                pending = global::protocol.ActionError.DB_TRANSACTION_FAILED;
                                break;
                            case 45:
                                pending = global::protocol.ActionError.ILLEGAL_COINS_VALUE;
                                break;
                            case 46:
                                pending = global::protocol.ActionError.INVALID_TRANSACTION_ID;
                                break;
                            case 47:
                                pending = global::protocol.ActionError.FORBIDDEN_RENT_ZONE;
                                break;
                            case 48:
                                pending = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                                break;
                            case 49:
                                pending = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                                break;
                            case 51:
                                pending = global::protocol.ActionError.INVALID_REQUEST;
                                break;
                            case 52:
                                pending = global::protocol.ActionError.CONNECTION_ERROR;
                                break;
                            case 53:
                                pending = global::protocol.ActionError.UNKNOWN_USER;
                                break;
                            case 54:
                                pending = global::protocol.ActionError.UNUSABLE_BLOCK_USED;
                                break;
                            case 55:
                                pending = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                                break;
                            case 56:
                                pending = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                                break;
                            case 57:
                                pending = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                                break;
                            case 58:
                                pending = global::protocol.ActionError.UPDATE_REQUIRED;
                                break;
                            case 59:
                                pending = global::protocol.ActionError.FACEBOOK_REMOTE;
                                break;
                            case 60:
                                pending = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                                break;
                            case 61:
                                pending = global::protocol.ActionError.INVALID_TELEPORT_POSITION;
                                break;
                            case 62:
                                pending = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                                break;
                            case 63:
                                pending = global::protocol.ActionError.TOO_MANY_REQUESTS;
                                break;
                            case 64:
                                pending = global::protocol.ActionError.ENTITY_NOT_FOUND;
                                break;
                            case 66:
                                pending = global::protocol.ActionError.CRAFTING_FAILED;
                                break;
                            case 67:
                                pending = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                                break;
                            case 68:
                                pending = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                                break;
                            case 69:
                                pending = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                                break;
                            case 70:
                                pending = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                                break;
                            case 71:
                                pending = global::protocol.ActionError.INVALID_VITAL_STATUS;
                                break;
                            case 72:
                                pending = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                                break;
                            case 73:
                                pending = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                                break;
                            case 74:
                                pending = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                                break;
                            case 75:
                                pending = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                                break;
                            case 76:
                                pending = global::protocol.ActionError.DUPLICATE_NICKNAME;
                                break;
                            case 77:
                                pending = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                                break;
                            case 78:
                                pending = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                                break;
                            case 79:
                                pending = global::protocol.ActionError.OUTDATED_USER_INFO;
                                break;
                            case 80:
                                pending = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                                break;
                            case 81:
                                pending = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                                break;
                            case 82:
                                pending = global::protocol.ActionError.SKIN_NOT_PURCHASED;
                                break;
                            case 83:
                                pending = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                                break;
                            case 84:
                                pending = global::protocol.ActionError.IS_NOT_CHUNK_RENTER;
                                break;
                            case 85:
                                pending = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                                break;
                            case 86:
                                pending = global::protocol.ActionError.DUPLICATE_TASK_REWARDING;
                                break;
                            case 87:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR1;
                                break;
                            case 88:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR2;
                                break;
                            case 89:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR3;
                                break;
                            case 90:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR4;
                                break;
                            case 91:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR5;
                                break;
                            case 92:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR6;
                                break;
                            case 93:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR7;
                                break;
                            case 94:
                                pending = global::protocol.ActionError.UNKNOWN_ERROR8;
                                break;
                            // ThrowEnumException reports the enum type and the raw integer that
                            // could not be mapped. In that case pending is not changed by this
                            // occurrence, and obj.error_code is left as it was when the reader
                            // raises the error.
                            default:
                                source.ThrowEnumException(typeof(global::protocol.ActionError), errorCode);
                                break;
                        }
                        // The assignment happens only after the mapping switch, so obj.error_code
                        // never holds a raw unmapped integer cast to the enum.
                        obj.error_code = pending;
                        break;
                    }
                // Any field number other than 1 is not discarded. It is kept as extension data on
                // obj, so Write's AppendExtensionData can emit it again.
                default:
                    if(obj == null) { obj = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // AppendExtensionData consumes the unknown field's value from the reader and
                    // stores it on obj. This is why it needs obj to exist, which the line above
                    // ensures.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // This covers a message with no fields at all. Without it the method would return the
        // caller's null, and the caller would get no instance for an empty failed event.
        if(obj == null) { obj = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Serializes a pRestoreUserSessionSucceededEvent. Field 1 is the nested user account info,
    /// written only when non-null. Fields 2 and 3 are written only when their Specified flags are
    /// set, and extension data follows. obj must be non-null for the type check to run.
    /// </summary>
    private static void Write(global::protocol.pRestoreUserSessionSucceededEvent obj, global::ProtoBuf.ProtoWriter dest)
    {
        // As in the failed event, only the exact type passes. A derived class is rejected before
        // anything is written.
        if(((object)obj).GetType() != typeof(global::protocol.pRestoreUserSessionSucceededEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionSucceededEvent), ((object)obj).GetType());
        global::protocol.pUserAccountInfo userAccountInfo = obj.user_account_info;
        // The account info is a length-delimited sub-message. StartSubItem opens a frame and
        // returns a token, the pUserAccountInfo overload of Write fills it, and EndSubItem with
        // the same token closes it and settles the length. The three calls must stay paired in
        // this order. A null value writes nothing, not even the header, so the field is absent on
        // the wire.
        if(userAccountInfo != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); var tok = global::ProtoBuf.ProtoWriter.StartSubItem(userAccountInfo, dest); Write(userAccountInfo, dest); global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest); }
        // is_on_map is written only when is_on_mapSpecified is true. A false value with the flag
        // set is still written, as field 2 with value 0, while a cleared flag leaves the field out
        // entirely.
        if(obj.is_on_mapSpecified)
        {
            bool val1 = obj.is_on_map;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // A boolean on the wire is a one-byte varint, 0 or 1, after the header byte 0x10
            // (field 2, varint).
            global::ProtoBuf.ProtoWriter.WriteBoolean(val1, dest);
        }
        // session_secret follows the same rule: it is emitted only when session_secretSpecified is
        // set, regardless of whether its value is zero.
        if (obj.session_secretSpecified)
        {
            long val2 = obj.session_secret;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // WriteInt64 with the Variant wire type uses plain varint encoding, not zigzag. Small
            // non-negative values are short: 300 takes two bytes. Any negative value, such as -1,
            // takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
        }
        // Unknown fields kept on obj during reading are written after fields 1 to 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a pRestoreUserSessionSucceededEvent, merging into obj if one is supplied. Each
    /// known field sets its value, and for the scalars also its Specified flag, so a later Write
    /// reproduces exactly the fields that were read. Unknown fields become extension data.
    /// </summary>
    private static global::protocol.pRestoreUserSessionSucceededEvent Read(global::protocol.pRestoreUserSessionSucceededEvent obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends when ReadFieldHeader returns 0. Fields can arrive in any order, and a
        // repeated scalar field keeps the last value read.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created lazily and registered with NoteObject before the
                        // nested read, so reference tracking already knows the outer object while
                        // the sub-message is decoded.
                        if (obj == null) { obj = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // The current user_account_info is passed to the nested Read. A second
                        // occurrence of field 1 therefore merges into the existing object rather
                        // than starting from nothing, matching protobuf's merge rule for
                        // sub-messages.
                        global::protocol.pUserAccountInfo ckey = obj.user_account_info;
                        // StartSubItem limits the reader to the sub-message's length. The token
                        // must be handed to EndSubItem after the nested Read, so the outer loop
                        // resumes at the right position.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::protocol.pUserAccountInfo cval = Read(ckey, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        global::protocol.pUserAccountInfo userAccountInfo = cval;
                        // The result is stored only when non-null. A null result therefore leaves
                        // any value already on obj in place.
                        if (userAccountInfo != null) obj.user_account_info = userAccountInfo;
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // The bool is decoded from the varint that follows the header. The
                        // header's wire type is not checked here.
                        bool val244 = source.ReadBoolean();
                        obj.is_on_map = val244;
                        // Setting the flag is what makes Write emit field 2 again. For example,
                        // reading field 2 with value 0 gives is_on_map false with
                        // is_on_mapSpecified true, which Write sends back as field 2 value 0.
                        obj.is_on_mapSpecified = true;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) { obj = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // Decoded as a plain varint to match WriteInt64, so a ten-byte encoding of
                        // a negative number comes back as that same negative long.
                        long val245 = source.ReadInt64();
                        obj.session_secret = val245;
                        // As with is_on_map, a session_secret of 0 that was present on the wire is
                        // kept as present and is written again.
                        obj.session_secretSpecified = true;
                        break;
                    }
                // Any field number other than 1, 2 or 3 is consumed and stored on obj as extension
                // data, so it is not lost on re-serialization.
                default:
                    if (obj == null) { obj = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still returns a new instance. Its user_account_info is unset, and both
        // Specified flags stay false, so Write would emit only extension data for it.
        if (obj == null) { obj = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Serializes a pRewardTaskAction as a single varint field 1 carrying the mapped task type,
    /// then any extension data. The field is written unconditionally, and obj must be non-null and
    /// of exactly this type.
    /// </summary>
    private static void Write(global::protocol.pRewardTaskAction obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. The check fails before any output, so nothing is
        // written for a derived instance.
        if(((object)obj).GetType() != typeof(global::protocol.pRewardTaskAction)) ThrowUnexpectedSubtype(typeof(global::protocol.pRewardTaskAction), ((object)obj).GetType());
        // task_type has no Specified flag and is always encoded, so every pRewardTaskAction on the
        // wire carries field 1.
        global::protocol.pPayableTaskType taskType = obj.task_type;
        // The header for field 1 (byte 0x08) goes out before the switch chooses a value. An
        // unmapped task type therefore leaves a header with no value behind it.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The eleven members map to the consecutive integers 1 to 11 with no gaps. For example,
        // SPONSORED_VIDEO is written as 1 and UNKNOWN_PAYABLE_TASK3 as 11. Whatever code reads
        // this message must use the same table to decode it.
        switch (taskType)
        {
            case global::protocol.pPayableTaskType.SPONSORED_VIDEO:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.pPayableTaskType.TWITTER_POST:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.pPayableTaskType.TWITTER_FOLLOW:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.pPayableTaskType.FACEBOOK_POST:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.pPayableTaskType.FACEBOOK_LIKE:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case global::protocol.pPayableTaskType.YOUTUBE:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case global::protocol.pPayableTaskType.COMMUNITY:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.pPayableTaskType.GOOGLE_PLUS:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK1:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK2:
                global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                break;
            case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK3:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                break;
            // Any pPayableTaskType value without a case, including one outside 1 to 11 once
            // mapped, is passed to ThrowEnumException together with the writer.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, taskType);
                break;
        }
        // Unknown fields attached to obj are appended after field 1, so they are carried through
        // unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021
