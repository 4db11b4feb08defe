/*
 * Reads and writes the login-related protocol messages for a protobuf-net TypeModel, with one Read
 * or Write overload per message type, picked by the static type of its first argument. Each Read
 * loops over field headers until the reader reports the end of the current message. It creates its
 * target object on the first field it meets, sends unknown field numbers to the object's extension
 * data, and reads nested messages between StartSubItem and EndSubItem. Each Write first rejects
 * subclasses, then emits known fields in field-number order, and ends with any stored extension
 * data so unknown fields survive a round trip. Enum fields go through explicit switch tables, so
 * the wire numbers come from these tables, not from the enum's C# values.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    
    /// <summary>
    /// Fills or creates a pLoginAction from the reader's current message. When obj is non-null,
    /// fields read here overwrite or merge into that instance instead of a new one. The result is
    /// never null: an empty message still yields a fresh instance.
    /// </summary>
    private static protocol.pLoginAction Read(protocol.pLoginAction obj, ProtoReader reader)
    {
        // Holds the decoded enum between the switch and the assignment below. It is reassigned
        // only by a recognised wire value, because any other value throws first.
        protocol.pCredentialsType type = default(protocol.pCredentialsType);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order, and a repeated field is handled again, so for scalars
        // the last occurrence wins.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    // An unrecognised field number is not an error. The object is created if
                    // needed, so the extension data has a target, and the field is kept on it
                    // instead of being dropped.
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // After this break leaves the inner switch, the while loop goes on to the next
                    // header, just as the continue statements in the other cases do.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // Field 1 is a varint enum. Its raw wire number is read as Int32 and
                    // translated by name below.
                    int value = reader.ReadInt32();
                    // Only wire values 1 and 2 are accepted: 1 maps to GUEST and 2 to the other
                    // member. Example: bytes 0x08 0x01 decode as field 1, varint, value 1, giving
                    // GUEST.
                    switch (value)
                    {
                        case 1:
                            type = protocol.pCredentialsType.GUEST;
                            break;
                        case 2:
                            type = protocol.pCredentialsType.FACEBOOK;
                            break;
                        default:
                            // Any other wire value, such as 0 or 3, makes ThrowEnumException
                            // throw, so the read stops and obj.type is never given a value outside
                            // this table.
                            reader.ThrowEnumException(typeof (protocol.pCredentialsType), value);
                            break;
                    }
                    // Stored on every occurrence of field 1, so if the field appears twice the
                    // later value replaces the earlier one.
                    obj.type = type;
                    continue;
                case 2:
                {
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pGuestLoginCredentials credentials;
                    // Field 2 is a length-delimited nested message. StartSubItem limits the reader
                    // to its bytes, so the nested Read sees end-of-message at the sub-item's end.
                    // Passing the current guest_login_credentials lets a second occurrence merge
                    // into the first instead of replacing it. EndSubItem must follow, or the outer
                    // loop would resume at the wrong position.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pGuestLoginCredentials readCredentials; readCredentials = Read(obj.guest_login_credentials, reader); ProtoReader.EndSubItem(token, reader); credentials = readCredentials;
                    // The assignment is made only when the nested read returned an instance. Both
                    // branches continue the loop either way.
                    if (credentials != null)
                    {
                        obj.guest_login_credentials = credentials;
                        continue;
                    }
                    continue;
                }
                case 3:
                {
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pFacebookLoginCredentials credentials;
                    // Field 3 follows the same sub-item and merge pattern as field 2, but for the
                    // other credential type. Nothing here stops both fields 2 and 3 from being
                    // present, so a message carrying both leaves both properties set.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pFacebookLoginCredentials readCredentials; readCredentials = Read(obj.facebook_login_credentials, reader); ProtoReader.EndSubItem(token, reader); credentials = readCredentials;
                    if (credentials != null)
                    {
                        obj.facebook_login_credentials = credentials;
                        continue;
                    }
                    continue;
                }
            }
        }
        // Reached when the message had no fields at all, such as a zero-length sub-item. It makes
        // the method return an instance rather than null.
        if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// Encodes a pLoginFailedEvent. Field 1 (error_code) is always written, and field 2
    /// (ban_time_left) only when it is flagged as specified. The output is a plain field sequence.
    /// Any length prefix comes from the caller's StartSubItem.
    /// </summary>
    private static void Write(protocol.pLoginFailedEvent obj, ProtoWriter writer)
    {
        // The check compares exact runtime types, so an instance of a derived class is rejected
        // with an exception instead of being written with only its base-class fields.
        if ((object)obj.GetType() != (object) typeof (protocol.pLoginFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLoginFailedEvent), obj.GetType());
        protocol.ActionError error_code = obj.error_code;
        // The header is written before the value is known to be valid. For field 1 as a varint the
        // tag byte is (1 << 3) | 0 = 0x08. The header is also written when error_code holds a
        // default value, so this field is never left out.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Maps each ActionError member to a fixed wire number by name. The numbers run from 1 to
        // 94 but skip 6, 41, 50 and 65, which no member uses. Example: BAD_CREDENTIALS writes 0x08
        // then 0x07. A new enum member must be added here and to the matching table in Read below,
        // with the same number, or one side will throw on it.
        switch (error_code)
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
            default:
                // Reached for any ActionError value that is not listed above, such as a number
                // cast to the enum. The writer throws, leaving the field header written without a
                // value.
                ProtoWriter.ThrowEnumException(writer, (object) error_code);
                break;
        }
        // The ban_time_leftSpecified flag, not the value, decides presence. A ban_time_left of 0
        // is still written when flagged, and a non-zero value is left out when not flagged. When
        // present, the tag byte is (2 << 3) | 0 = 0x10, followed by the Int64 as a varint.
        if (obj.ban_time_leftSpecified)
        {
            long ban_time_left = obj.ban_time_left;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(ban_time_left, writer);
        }
        // Written last so that any unknown fields captured by an earlier Read are re-emitted after
        // the known ones.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Decodes a pLoginFailedEvent, creating it on the first field or at the end if no field was
    /// seen. If field 1 never arrives, obj.error_code keeps whatever value the instance already
    /// had, because the assignment sits inside case 1.
    /// </summary>
    private static protocol.pLoginFailedEvent Read(protocol.pLoginFailedEvent obj, ProtoReader reader)
    {
        // Used as a staging value for field 1. It is assigned only by a recognised wire number
        // before being copied to the object.
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // Unknown field numbers are kept as extension data, so the Write above
                    // re-emits them.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // The wire value is read as a raw Int32 and matched by number. The enum's
                    // numeric value is never read directly from the wire.
                    int value = reader.ReadInt32();
                    // Exact inverse of the Write table: the same 1 to 94 range with 6, 41, 50 and
                    // 65 absent. Example: wire value 25 gives BANNED_USER, while 6 falls to the
                    // default branch and throws.
                    switch (value)
                    {
                        case 1:
                            error_code = protocol.ActionError.USER_NOT_LOGGED_IN;
                            break;
                        case 2:
                            error_code = protocol.ActionError.ACTION_UNSUPPORTED;
                            break;
                        case 3:
                            error_code = protocol.ActionError.INVALID_NICKNAME;
                            break;
                        case 4:
                            error_code = protocol.ActionError.INVALID_DEVICE_ID;
                            break;
                        case 5:
                            error_code = protocol.ActionError.DOUBLE_LOGIN;
                            break;
                        case 7:
                            error_code = protocol.ActionError.BAD_CREDENTIALS;
                            break;
                        case 8:
                            error_code = protocol.ActionError.MAP_NOT_JOINED;
                            break;
                        case 9:
                            error_code = protocol.ActionError.DOUBLE_JOIN_MAP;
                            break;
                        case 10:
                            error_code = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                            break;
                        case 11:
                            error_code = protocol.ActionError.PLAYER_MOVE_FAILED;
                            break;
                        case 12:
                            error_code = protocol.ActionError.NONSUBSCRIBED_CHUNK;
                            break;
                        case 13:
                            error_code = protocol.ActionError.PUT_BLOCK_FAILED;
                            break;
                        case 14:
                            error_code = protocol.ActionError.INTERNAL_SERVER;
                            break;
                        case 15:
                            error_code = protocol.ActionError.INVALID_CHAT_MESSAGE;
                            break;
                        case 16:
                            error_code = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                            break;
                        case 17:
                            error_code = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                            break;
                        case 18:
                            error_code = protocol.ActionError.CANT_LOGOUT_ON_MAP;
                            break;
                        case 19:
                            error_code = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                            break;
                        case 20:
                            error_code = protocol.ActionError.MOVE_STEP_EXCEEDED;
                            break;
                        case 21:
                            error_code = protocol.ActionError.INVALID_MOVE_TIME;
                            break;
                        case 22:
                            error_code = protocol.ActionError.INVALID_PLAYER_POSITION;
                            break;
                        case 23:
                            error_code = protocol.ActionError.MOVE_SPEED_EXCEEDED;
                            break;
                        case 24:
                            error_code = protocol.ActionError.PURCHASE_LIMIT_REACHED;
                            break;
                        case 25:
                            error_code = protocol.ActionError.BANNED_USER;
                            break;
                        case 26:
                            error_code = protocol.ActionError.PERMANENTLY_BANNED_USER;
                            break;
                        case 27:
                            error_code = protocol.ActionError.BAD_WORD;
                            break;
                        case 28:
                            error_code = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                            break;
                        case 29:
                            error_code = protocol.ActionError.INVALID_BLOCK_INDEX;
                            break;
                        case 30:
                            error_code = protocol.ActionError.INVALID_BLOCK_TYPE;
                            break;
                        case 31:
                            error_code = protocol.ActionError.INVALID_BLOCK_DATA;
                            break;
                        case 32:
                            error_code = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                            break;
                        case 33:
                            error_code = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                            break;
                        case 34:
                            error_code = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                            break;
                        case 35:
                            error_code = protocol.ActionError.INVALID_BASEMENT;
                            break;
                        case 36:
                            error_code = protocol.ActionError.INVALID_PLACEMENT;
                            break;
                        case 37:
                            error_code = protocol.ActionError.IMMUTABLE_BLOCK;
                            break;
                        case 38:
                            error_code = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                            break;
                        case 39:
                            error_code = protocol.ActionError.INSUFFICIENT_FUNDS;
                            break;
                        case 40:
                            error_code = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                            break;
                        case 42:
                            error_code = protocol.ActionError.DUPLICATE_TRANSACTION;
                            break;
                        case 43:
                            error_code = protocol.ActionError.USER_NOT_FOUND;
                            break;
                        case 44:
                            error_code = protocol.ActionError.DB_TRANSACTION_FAILED;
                            break;
                        case 45:
                            error_code = protocol.ActionError.ILLEGAL_COINS_VALUE;
                            break;
                        case 46:
                            error_code = protocol.ActionError.INVALID_TRANSACTION_ID;
                            break;
                        case 47:
                            error_code = protocol.ActionError.FORBIDDEN_RENT_ZONE;
                            break;
                        case 48:
                            error_code = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                            break;
                        case 49:
                            error_code = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                            break;
                        case 51:
                            error_code = protocol.ActionError.INVALID_REQUEST;
                            break;
                        case 52:
                            error_code = protocol.ActionError.CONNECTION_ERROR;
                            break;
                        case 53:
                            error_code = protocol.ActionError.UNKNOWN_USER;
                            break;
                        case 54:
                            error_code = protocol.ActionError.UNUSABLE_BLOCK_USED;
                            break;
                        case 55:
                            error_code = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                            break;
                        case 56:
                            error_code = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                            break;
                        case 57:
                            error_code = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                            break;
                        case 58:
                            error_code = protocol.ActionError.UPDATE_REQUIRED;
                            break;
                        case 59:
                            error_code = protocol.ActionError.FACEBOOK_REMOTE;
                            break;
                        case 60:
                            error_code = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                            break;
                        case 61:
                            error_code = protocol.ActionError.INVALID_TELEPORT_POSITION;
                            break;
                        case 62:
                            error_code = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                            break;
                        case 63:
                            error_code = protocol.ActionError.TOO_MANY_REQUESTS;
                            break;
                        case 64:
                            error_code = protocol.ActionError.ENTITY_NOT_FOUND;
                            break;
                        case 66:
                            error_code = protocol.ActionError.CRAFTING_FAILED;
                            break;
                        case 67:
                            error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                            break;
                        case 68:
                            error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                            break;
                        case 69:
                            error_code = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                            break;
                        case 70:
                            error_code = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                            break;
                        case 71:
                            error_code = protocol.ActionError.INVALID_VITAL_STATUS;
                            break;
                        case 72:
                            error_code = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                            break;
                        case 73:
                            error_code = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                            break;
                        case 74:
                            error_code = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                            break;
                        case 75:
                            error_code = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                            break;
                        case 76:
                            error_code = protocol.ActionError.DUPLICATE_NICKNAME;
                            break;
                        case 77:
                            error_code = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                            break;
                        case 78:
                            error_code = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                            break;
                        case 79:
                            error_code = protocol.ActionError.OUTDATED_USER_INFO;
                            break;
                        case 80:
                            error_code = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                            break;
                        case 81:
                            error_code = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                            break;
                        case 82:
                            error_code = protocol.ActionError.SKIN_NOT_PURCHASED;
                            break;
                        case 83:
                            error_code = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                            break;
                        case 84:
                            error_code = protocol.ActionError.IS_NOT_CHUNK_RENTER;
                            break;
                        case 85:
                            error_code = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                            break;
                        case 86:
                            error_code = protocol.ActionError.DUPLICATE_TASK_REWARDING;
                            break;
                        case 87:
                            error_code = protocol.ActionError.UNKNOWN_ERROR1;
                            break;
                        case 88:
                            error_code = protocol.ActionError.UNKNOWN_ERROR2;
                            break;
                        case 89:
                            error_code = protocol.ActionError.UNKNOWN_ERROR3;
                            break;
                        case 90:
                            error_code = protocol.ActionError.UNKNOWN_ERROR4;
                            break;
                        case 91:
                            error_code = protocol.ActionError.UNKNOWN_ERROR5;
                            break;
                        case 92:
                            error_code = protocol.ActionError.UNKNOWN_ERROR6;
                            break;
                        case 93:
                            error_code = protocol.ActionError.UNKNOWN_ERROR7;
                            break;
                        case 94:
                            error_code = protocol.ActionError.UNKNOWN_ERROR8;
                            break;
                        default:
                            // Any number not in the table, including 0, negative values and the
                            // skipped 6, 41, 50 and 65, throws here. The message is therefore
                            // rejected rather than accepted with an unmapped code.
                            reader.ThrowEnumException(typeof (protocol.ActionError), value);
                            break;
                    }
                    // Copied to the object only after a successful mapping. A repeated field 1
                    // overwrites the earlier code.
                    obj.error_code = error_code;
                    continue;
                case 2:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // Field 2 is read as a varint Int64 with no range check. Negative or zero
                    // values are accepted as sent.
                    obj.ban_time_left = reader.ReadInt64();
                    // Setting the flag marks the field as present. The Write above then emits it
                    // again, so a decode followed by an encode keeps field 2, even when its value
                    // is 0.
                    obj.ban_time_leftSpecified = true;
                    continue;
            }
        }
        // An empty message returns a new instance with its default values rather than null.
        if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// Encodes a pLoginSucceededEvent. Field 1 is the nested user_account_info, written only when
    /// non-null, and field 2, session_secret, is always written.
    /// </summary>
    private static void Write(protocol.pLoginSucceededEvent obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object) typeof (protocol.pLoginSucceededEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLoginSucceededEvent), obj.GetType());
        // A null account info leaves out field 1 entirely. No empty sub-message is written.
        if (obj.user_account_info != null)
        {
            // WireType.String marks a length-delimited field. The tag byte for field 1 is (1 << 3)
            // | 2 = 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
            // the nested Write has produced its bytes. The three calls must stay together and in
            // this order.
            SubItemToken token = ProtoWriter.StartSubItem(obj.user_account_info, writer);
            Write(obj.user_account_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        long session_secret = obj.session_secret;
        // No presence flag is checked for this field. Even a session_secret of 0 is written, with
        // tag byte 0x10 followed by the varint value.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(session_secret, writer);
        // Re-emits unknown fields captured from an earlier decode, after the two known fields.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Decodes a pLoginSucceededEvent. Field 1 is a nested account-info message and field 2 an
    /// Int64. Any other field number goes to extension data.
    /// </summary>
    private static protocol.pLoginSucceededEvent Read(protocol.pLoginSucceededEvent obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pUserAccountInfo accountInfo;
                    // The nested message is read inside its own sub-item, so its Read stops at the
                    // sub-item boundary. Passing the existing user_account_info merges a repeated
                    // field 1 into the same instance instead of replacing it.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pUserAccountInfo readInfo; readInfo = Read(obj.user_account_info, reader); ProtoReader.EndSubItem(token, reader); accountInfo = readInfo;
                    // The result is assigned only when the nested read produced an instance. The
                    // loop continues on both paths.
                    if (accountInfo != null)
                    {
                        obj.user_account_info = accountInfo;
                        continue;
                    }
                    continue;
                }
                case 2:
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // Read as a varint Int64 and stored as is. If field 2 appears more than once,
                    // the last value wins.
                    obj.session_secret = reader.ReadInt64();
                    continue;
            }
        }
        // Makes an empty message decode to a fresh instance instead of null.
        if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// Encodes a pLogoutAction, which has no known fields here. After the subtype check, the only
    /// bytes written are any extension data held by the object, so a freshly built instance encodes
    /// to zero bytes.
    /// </summary>
    private static void Write(protocol.pLogoutAction obj, ProtoWriter writer)
    {
        // As in the other Write methods, a derived type is refused rather than written as the base
        // type.
        if ((object)obj.GetType() != (object) typeof (protocol.pLogoutAction))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLogoutAction), obj.GetType());
        // The object's stored unknown fields are the only content. With none stored, the message
        // body is empty.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
