public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a teleport-failure event as one varint field, number 1, holding a wire number for
    /// its error_code. The switch gives each enum member a fixed integer, and the Read overload
    /// below turns those integers back into members. The two switches must list the same pairs, or
    /// a value that is written will not read back as the same member.
    /// </summary>
    private static void Write(protocol.pTeleportFailedEvent obj, ProtoBuf.ProtoWriter dest)
    {
        // The type match is exact, so a subclass of pTeleportFailedEvent is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if ((object) obj.GetType() != (object) typeof(protocol.pTeleportFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportFailedEvent), obj.GetType());
        protocol.ActionError actionError = obj.error_code;
        // The header is written before the value and without any test, so field 1 is emitted for
        // every error_code, including the enum's default. Variant is the varint wire type, which
        // ReadInt32 in the Read overload expects.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Each case writes a literal number rather than casting the enum. The wire number
        // therefore comes from this table alone. The numbers 6, 41, 50 and 65 are assigned to no
        // member, so none of them is ever written.
        switch (actionError)
        {
            // Worked pair: USER_NOT_LOGGED_IN is written as 1, and case 1 in the Read overload
            // maps 1 back to USER_NOT_LOGGED_IN.
            case protocol.ActionError.USER_NOT_LOGGED_IN:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case protocol.ActionError.ACTION_UNSUPPORTED:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case protocol.ActionError.INVALID_NICKNAME:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case protocol.ActionError.INVALID_DEVICE_ID:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case protocol.ActionError.DOUBLE_LOGIN:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            // The number 6 is skipped here: DOUBLE_LOGIN is 5 and BAD_CREDENTIALS is 7.
            case protocol.ActionError.BAD_CREDENTIALS:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case protocol.ActionError.MAP_NOT_JOINED:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case protocol.ActionError.DOUBLE_JOIN_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                break;
            case protocol.ActionError.PLAYER_MOVE_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                break;
            case protocol.ActionError.NONSUBSCRIBED_CHUNK:
                ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                break;
            case protocol.ActionError.PUT_BLOCK_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                break;
            case protocol.ActionError.INTERNAL_SERVER:
                ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                break;
            case protocol.ActionError.INVALID_CHAT_MESSAGE:
                ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                break;
            case protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                break;
            case protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
                ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                break;
            case protocol.ActionError.CANT_LOGOUT_ON_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                break;
            case protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                break;
            case protocol.ActionError.MOVE_STEP_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                break;
            case protocol.ActionError.INVALID_MOVE_TIME:
                ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                break;
            case protocol.ActionError.INVALID_PLAYER_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                break;
            case protocol.ActionError.MOVE_SPEED_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                break;
            case protocol.ActionError.PURCHASE_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                break;
            case protocol.ActionError.BANNED_USER:
                ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                break;
            case protocol.ActionError.PERMANENTLY_BANNED_USER:
                ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                break;
            case protocol.ActionError.BAD_WORD:
                ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                break;
            case protocol.ActionError.SPAWN_ZONE_RESTRICTION:
                ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                break;
            case protocol.ActionError.INVALID_BLOCK_INDEX:
                ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                break;
            case protocol.ActionError.INVALID_BLOCK_TYPE:
                ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                break;
            case protocol.ActionError.INVALID_BLOCK_DATA:
                ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                break;
            case protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                break;
            case protocol.ActionError.BASEMENT_NOT_SPECIFIED:
                ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                break;
            case protocol.ActionError.ILLEGAL_BLOCK_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(34, dest);
                break;
            case protocol.ActionError.INVALID_BASEMENT:
                ProtoBuf.ProtoWriter.WriteInt32(35, dest);
                break;
            case protocol.ActionError.INVALID_PLACEMENT:
                ProtoBuf.ProtoWriter.WriteInt32(36, dest);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK:
                ProtoBuf.ProtoWriter.WriteInt32(37, dest);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(38, dest);
                break;
            case protocol.ActionError.INSUFFICIENT_FUNDS:
                ProtoBuf.ProtoWriter.WriteInt32(39, dest);
                break;
            case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
                ProtoBuf.ProtoWriter.WriteInt32(40, dest);
                break;
            // The number 41 is skipped: PRIVATE_CHUNK_RESTRICTION is 40 and DUPLICATE_TRANSACTION
            // is 42.
            case protocol.ActionError.DUPLICATE_TRANSACTION:
                ProtoBuf.ProtoWriter.WriteInt32(42, dest);
                break;
            case protocol.ActionError.USER_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(43, dest);
                break;
            case protocol.ActionError.DB_TRANSACTION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(44, dest);
                break;
            case protocol.ActionError.ILLEGAL_COINS_VALUE:
                ProtoBuf.ProtoWriter.WriteInt32(45, dest);
                break;
            case protocol.ActionError.INVALID_TRANSACTION_ID:
                ProtoBuf.ProtoWriter.WriteInt32(46, dest);
                break;
            case protocol.ActionError.FORBIDDEN_RENT_ZONE:
                ProtoBuf.ProtoWriter.WriteInt32(47, dest);
                break;
            case protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                ProtoBuf.ProtoWriter.WriteInt32(48, dest);
                break;
            case protocol.ActionError.INVALID_PURCHASE_RECEIPT:
                ProtoBuf.ProtoWriter.WriteInt32(49, dest);
                break;
            // The number 50 is skipped: INVALID_PURCHASE_RECEIPT is 49 and INVALID_REQUEST is 51.
            case protocol.ActionError.INVALID_REQUEST:
                ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                break;
            case protocol.ActionError.CONNECTION_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                break;
            case protocol.ActionError.UNKNOWN_USER:
                ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                break;
            case protocol.ActionError.UNUSABLE_BLOCK_USED:
                ProtoBuf.ProtoWriter.WriteInt32(54, dest);
                break;
            case protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                ProtoBuf.ProtoWriter.WriteInt32(55, dest);
                break;
            case protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
                ProtoBuf.ProtoWriter.WriteInt32(56, dest);
                break;
            case protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
                ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                break;
            case protocol.ActionError.UPDATE_REQUIRED:
                ProtoBuf.ProtoWriter.WriteInt32(58, dest);
                break;
            case protocol.ActionError.FACEBOOK_REMOTE:
                ProtoBuf.ProtoWriter.WriteInt32(59, dest);
                break;
            case protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                break;
            case protocol.ActionError.INVALID_TELEPORT_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(61, dest);
                break;
            case protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
                ProtoBuf.ProtoWriter.WriteInt32(62, dest);
                break;
            case protocol.ActionError.TOO_MANY_REQUESTS:
                ProtoBuf.ProtoWriter.WriteInt32(63, dest);
                break;
            case protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(64, dest);
                break;
            // The number 65 is skipped: ENTITY_NOT_FOUND is 64 and CRAFTING_FAILED is 66.
            case protocol.ActionError.CRAFTING_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(66, dest);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                ProtoBuf.ProtoWriter.WriteInt32(67, dest);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                ProtoBuf.ProtoWriter.WriteInt32(68, dest);
                break;
            case protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                ProtoBuf.ProtoWriter.WriteInt32(69, dest);
                break;
            case protocol.ActionError.HIT_DISTANCE_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(70, dest);
                break;
            case protocol.ActionError.INVALID_VITAL_STATUS:
                ProtoBuf.ProtoWriter.WriteInt32(71, dest);
                break;
            case protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                ProtoBuf.ProtoWriter.WriteInt32(72, dest);
                break;
            case protocol.ActionError.PORTAL_IS_UNAVAILABLE:
                ProtoBuf.ProtoWriter.WriteInt32(73, dest);
                break;
            case protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
                ProtoBuf.ProtoWriter.WriteInt32(74, dest);
                break;
            case protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                ProtoBuf.ProtoWriter.WriteInt32(75, dest);
                break;
            case protocol.ActionError.DUPLICATE_NICKNAME:
                ProtoBuf.ProtoWriter.WriteInt32(76, dest);
                break;
            case protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(77, dest);
                break;
            case protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                ProtoBuf.ProtoWriter.WriteInt32(78, dest);
                break;
            case protocol.ActionError.OUTDATED_USER_INFO:
                ProtoBuf.ProtoWriter.WriteInt32(79, dest);
                break;
            case protocol.ActionError.ACCOUNT_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(80, dest);
                break;
            case protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
                ProtoBuf.ProtoWriter.WriteInt32(81, dest);
                break;
            case protocol.ActionError.SKIN_NOT_PURCHASED:
                ProtoBuf.ProtoWriter.WriteInt32(82, dest);
                break;
            case protocol.ActionError.CHUNK_TITLE_TOO_LONG:
                ProtoBuf.ProtoWriter.WriteInt32(83, dest);
                break;
            case protocol.ActionError.IS_NOT_CHUNK_RENTER:
                ProtoBuf.ProtoWriter.WriteInt32(84, dest);
                break;
            case protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                break;
            case protocol.ActionError.DUPLICATE_TASK_REWARDING:
                ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                break;
            // UNKNOWN_ERROR1 through UNKNOWN_ERROR8 take the eight numbers 87 to 94 in order. For
            // example, UNKNOWN_ERROR5 is written as 91.
            case protocol.ActionError.UNKNOWN_ERROR1:
                ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR2:
                ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR3:
                ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR4:
                ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR5:
                ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR6:
                ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR7:
                ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                break;
            case protocol.ActionError.UNKNOWN_ERROR8:
                ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                break;
            // Any error_code with no case above reaches ThrowEnumException. This includes an
            // integer cast to ActionError that names no member. The field header has already been
            // written to dest at this point.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) actionError);
                break;
        }
        // Unknown fields that a Read call collected on this object through IExtensible are written
        // back after field 1. A message can therefore pass through read and write without losing
        // fields this model does not know.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Deserializes a teleport-failure event from the reader and returns it. If obj is non-null,
    /// the fields read are merged into that instance; if obj is null, a new instance is created.
    /// Field 1 is decoded through a switch that mirrors the one in the Write overload. Every other
    /// field is kept as extension data.
    /// </summary>
    private static protocol.pTeleportFailedEvent Read(protocol.pTeleportFailedEvent obj, ProtoBuf.ProtoReader source)
    {
        // This local only carries the decoded member from the switch to the assignment on obj.
        // Each case that does not throw sets it before obj.error_code is assigned.
        protocol.ActionError actionError = new protocol.ActionError();
        int num;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item, and that
        // ends the loop. Fields are handled in whatever order they arrive.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The instance is created only when the first field arrives, if the caller passed
                // none. The same lazy step is repeated in the else branch and after the loop.
                if (obj == null)
                {
                    protocol.pTeleportFailedEvent teleportFailedEvent = new protocol.pTeleportFailedEvent();
                    // The new instance is registered with the reader through NoteObject before any
                    // of its fields are filled.
                    ProtoBuf.ProtoReader.NoteObject((object) teleportFailedEvent, source);
                    obj = teleportFailedEvent;
                }
                // The varint is read as a signed 32-bit value, and the switch below checks it
                // against the known wire numbers.
                int int32 = source.ReadInt32();
                // This is the inverse of the table in the Write overload. For example, 42 becomes
                // DUPLICATE_TRANSACTION, and 6 matches no case and falls to the default.
                switch (int32)
                {
                    case 1:
                        actionError = protocol.ActionError.USER_NOT_LOGGED_IN;
                        break;
                    case 2:
                        actionError = protocol.ActionError.ACTION_UNSUPPORTED;
                        break;
                    case 3:
                        actionError = protocol.ActionError.INVALID_NICKNAME;
                        break;
                    case 4:
                        actionError = protocol.ActionError.INVALID_DEVICE_ID;
                        break;
                    case 5:
                        actionError = protocol.ActionError.DOUBLE_LOGIN;
                        break;
                    // The number 6 has no case, so a 6 on the wire reaches the default branch, as
                    // do 41, 50 and 65.
                    case 7:
                        actionError = protocol.ActionError.BAD_CREDENTIALS;
                        break;
                    case 8:
                        actionError = protocol.ActionError.MAP_NOT_JOINED;
                        break;
                    case 9:
                        actionError = protocol.ActionError.DOUBLE_JOIN_MAP;
                        break;
                    case 10:
                        actionError = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                        break;
                    case 11:
                        actionError = protocol.ActionError.PLAYER_MOVE_FAILED;
                        break;
                    case 12:
                        actionError = protocol.ActionError.NONSUBSCRIBED_CHUNK;
                        break;
                    case 13:
                        actionError = protocol.ActionError.PUT_BLOCK_FAILED;
                        break;
                    case 14:
                        actionError = protocol.ActionError.INTERNAL_SERVER;
                        break;
                    case 15:
                        actionError = protocol.ActionError.INVALID_CHAT_MESSAGE;
                        break;
                    case 16:
                        actionError = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                        break;
                    case 17:
                        actionError = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                        break;
                    case 18:
                        actionError = protocol.ActionError.CANT_LOGOUT_ON_MAP;
                        break;
                    case 19:
                        actionError = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                        break;
                    case 20:
                        actionError = protocol.ActionError.MOVE_STEP_EXCEEDED;
                        break;
                    case 21:
                        actionError = protocol.ActionError.INVALID_MOVE_TIME;
                        break;
                    case 22:
                        actionError = protocol.ActionError.INVALID_PLAYER_POSITION;
                        break;
                    case 23:
                        actionError = protocol.ActionError.MOVE_SPEED_EXCEEDED;
                        break;
                    case 24:
                        actionError = protocol.ActionError.PURCHASE_LIMIT_REACHED;
                        break;
                    case 25:
                        actionError = protocol.ActionError.BANNED_USER;
                        break;
                    case 26:
                        actionError = protocol.ActionError.PERMANENTLY_BANNED_USER;
                        break;
                    case 27:
                        actionError = protocol.ActionError.BAD_WORD;
                        break;
                    case 28:
                        actionError = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                        break;
                    case 29:
                        actionError = protocol.ActionError.INVALID_BLOCK_INDEX;
                        break;
                    case 30:
                        actionError = protocol.ActionError.INVALID_BLOCK_TYPE;
                        break;
                    case 31:
                        actionError = protocol.ActionError.INVALID_BLOCK_DATA;
                        break;
                    case 32:
                        actionError = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                        break;
                    case 33:
                        actionError = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                        break;
                    case 34:
                        actionError = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                        break;
                    case 35:
                        actionError = protocol.ActionError.INVALID_BASEMENT;
                        break;
                    case 36:
                        actionError = protocol.ActionError.INVALID_PLACEMENT;
                        break;
                    case 37:
                        actionError = protocol.ActionError.IMMUTABLE_BLOCK;
                        break;
                    case 38:
                        actionError = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                        break;
                    case 39:
                        actionError = protocol.ActionError.INSUFFICIENT_FUNDS;
                        break;
                    case 40:
                        actionError = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                        break;
                    case 42:
                        actionError = protocol.ActionError.DUPLICATE_TRANSACTION;
                        break;
                    case 43:
                        actionError = protocol.ActionError.USER_NOT_FOUND;
                        break;
                    case 44:
                        actionError = protocol.ActionError.DB_TRANSACTION_FAILED;
                        break;
                    case 45:
                        actionError = protocol.ActionError.ILLEGAL_COINS_VALUE;
                        break;
                    case 46:
                        actionError = protocol.ActionError.INVALID_TRANSACTION_ID;
                        break;
                    case 47:
                        actionError = protocol.ActionError.FORBIDDEN_RENT_ZONE;
                        break;
                    case 48:
                        actionError = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                        break;
                    case 49:
                        actionError = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                        break;
                    case 51:
                        actionError = protocol.ActionError.INVALID_REQUEST;
                        break;
                    case 52:
                        actionError = protocol.ActionError.CONNECTION_ERROR;
                        break;
                    case 53:
                        actionError = protocol.ActionError.UNKNOWN_USER;
                        break;
                    case 54:
                        actionError = protocol.ActionError.UNUSABLE_BLOCK_USED;
                        break;
                    case 55:
                        actionError = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                        break;
                    case 56:
                        actionError = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                        break;
                    case 57:
                        actionError = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                        break;
                    case 58:
                        actionError = protocol.ActionError.UPDATE_REQUIRED;
                        break;
                    case 59:
                        actionError = protocol.ActionError.FACEBOOK_REMOTE;
                        break;
                    case 60:
                        actionError = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                        break;
                    case 61:
                        actionError = protocol.ActionError.INVALID_TELEPORT_POSITION;
                        break;
                    case 62:
                        actionError = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                        break;
                    case 63:
                        actionError = protocol.ActionError.TOO_MANY_REQUESTS;
                        break;
                    case 64:
                        actionError = protocol.ActionError.ENTITY_NOT_FOUND;
                        break;
                    case 66:
                        actionError = protocol.ActionError.CRAFTING_FAILED;
                        break;
                    case 67:
                        actionError = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                        break;
                    case 68:
                        actionError = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                        break;
                    case 69:
                        actionError = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                        break;
                    case 70:
                        actionError = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                        break;
                    case 71:
                        actionError = protocol.ActionError.INVALID_VITAL_STATUS;
                        break;
                    case 72:
                        actionError = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                        break;
                    case 73:
                        actionError = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                        break;
                    case 74:
                        actionError = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                        break;
                    case 75:
                        actionError = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                        break;
                    case 76:
                        actionError = protocol.ActionError.DUPLICATE_NICKNAME;
                        break;
                    case 77:
                        actionError = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                        break;
                    case 78:
                        actionError = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                        break;
                    case 79:
                        actionError = protocol.ActionError.OUTDATED_USER_INFO;
                        break;
                    case 80:
                        actionError = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                        break;
                    case 81:
                        actionError = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                        break;
                    case 82:
                        actionError = protocol.ActionError.SKIN_NOT_PURCHASED;
                        break;
                    case 83:
                        actionError = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                        break;
                    case 84:
                        actionError = protocol.ActionError.IS_NOT_CHUNK_RENTER;
                        break;
                    case 85:
                        actionError = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                        break;
                    case 86:
                        actionError = protocol.ActionError.DUPLICATE_TASK_REWARDING;
                        break;
                    // The numbers 87 to 94 map in order to UNKNOWN_ERROR1 through UNKNOWN_ERROR8.
                    // For example, 89 becomes UNKNOWN_ERROR3.
                    case 87:
                        actionError = protocol.ActionError.UNKNOWN_ERROR1;
                        break;
                    case 88:
                        actionError = protocol.ActionError.UNKNOWN_ERROR2;
                        break;
                    case 89:
                        actionError = protocol.ActionError.UNKNOWN_ERROR3;
                        break;
                    case 90:
                        actionError = protocol.ActionError.UNKNOWN_ERROR4;
                        break;
                    case 91:
                        actionError = protocol.ActionError.UNKNOWN_ERROR5;
                        break;
                    case 92:
                        actionError = protocol.ActionError.UNKNOWN_ERROR6;
                        break;
                    case 93:
                        actionError = protocol.ActionError.UNKNOWN_ERROR7;
                        break;
                    case 94:
                        actionError = protocol.ActionError.UNKNOWN_ERROR8;
                        break;
                    // A number outside the table, such as 0, 6 or 95, raises through
                    // ThrowEnumException and reports the ActionError type and the raw value.
                    default:
                        source.ThrowEnumException(typeof (protocol.ActionError), int32);
                        break;
                }
                // If field 1 appears more than once in the stream, each occurrence overwrites
                // error_code, so the last one read is the value that stays.
                obj.error_code = actionError;
            }
            else
            {
                // Any field number other than 1 still makes the reader create an instance, because
                // the unknown data needs an object to be stored on.
                if (obj == null)
                {
                    protocol.pTeleportFailedEvent teleportFailedEvent = new protocol.pTeleportFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject((object) teleportFailedEvent, source);
                    obj = teleportFailedEvent;
                }
                // The field whose header was just read is stored as extension data on obj, and the
                // Write overload appends it again when the object is written.
                source.AppendExtensionData((ProtoBuf.IExtensible) obj);
            }
        }
        // With empty input the loop never runs. The caller still gets a new instance rather than
        // null, and error_code keeps its default.
        if (obj == null)
        {
            protocol.pTeleportFailedEvent teleportFailedEvent = new protocol.pTeleportFailedEvent();
            ProtoBuf.ProtoReader.NoteObject((object) teleportFailedEvent, source);
            obj = teleportFailedEvent;
        }
        // The returned object is either the caller's obj with the fields merged in or the instance
        // created above.
        return obj;
    }

    /// <summary>
    /// Serializes a teleport-success event. Its only known field is player_position, which is
    /// written as a length-delimited nested message under field number 1.
    /// </summary>
    private static void Write(protocol.pTeleportSucceededEvent obj, ProtoBuf.ProtoWriter dest)
    {
        // As in the other Write overloads, only the exact type passes this check. A subclass
        // instance raises instead of being written.
        if ((object) obj.GetType() != (object) typeof(protocol.pTeleportSucceededEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportSucceededEvent), obj.GetType());
        protocol.pMapPosition player_position = obj.player_position;
        // When player_position is null, field 1 is omitted entirely rather than written as an
        // empty message.
        if (player_position != null)
        {
            // WireType.String is protobuf's length-delimited wire type, which nested messages use.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem opens the length-prefixed region for the nested message. The matching
            // EndSubItem must run on the same writer after the nested fields are written, and the
            // token links the two calls.
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem((object) player_position, dest);
            // This overload call resolves to the pMapPosition writer, which writes the position's
            // own fields inside the sub-item.
            LorleTix.Write(player_position, dest);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
        }
        // Unknown fields kept from an earlier read are appended after the position, so they are
        // not lost when the object is written again.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Deserializes a teleport-success event. Field 1 is read as a nested map position that is
    /// merged into any position already on obj. Every other field is kept as extension data.
    /// </summary>
    private static protocol.pTeleportSucceededEvent Read(protocol.pTeleportSucceededEvent obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The event instance is created lazily and registered with NoteObject, following
                // the same pattern as the other Read overloads.
                if (obj == null)
                {
                    protocol.pTeleportSucceededEvent teleportSucceededEvent = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject((object) teleportSucceededEvent, source);
                    obj = teleportSucceededEvent;
                }
                // The position already on obj, or null, is handed to the nested reader. This lets
                // a repeated field 1 merge into the same position instead of starting again.
                protocol.pMapPosition pMapPosition1 = obj.player_position;
                // StartSubItem reads the length prefix and limits the reader to the nested
                // message's bytes. EndSubItem then checks that region and moves past it.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                protocol.pMapPosition pMapPosition2 = LorleTix.Read(pMapPosition1, source);
                ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                protocol.pMapPosition pMapPosition3 = pMapPosition2;
                // The property is assigned only when the nested read returns an object. Otherwise
                // the existing value on obj stays in place.
                if (pMapPosition3 != null)
                    obj.player_position = pMapPosition3;
            }
            else
            {
                // A field other than 1 also forces the instance to exist, so that the unknown data
                // can be attached to it.
                if (obj == null)
                {
                    protocol.pTeleportSucceededEvent teleportSucceededEvent = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject((object) teleportSucceededEvent, source);
                    obj = teleportSucceededEvent;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) obj);
            }
        }
        // A message with no fields still produces a fresh event. In that case player_position has
        // whatever default pTeleportSucceededEvent's constructor gives it.
        if (obj == null)
        {
            protocol.pTeleportSucceededEvent teleportSucceededEvent = new protocol.pTeleportSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject((object) teleportSucceededEvent, source);
            obj = teleportSucceededEvent;
        }
        return obj;
    }

    /// <summary>
    /// Serializes an unsubscribe request made of a list of chunk positions. Each list element is
    /// written as its own field-1 entry holding a length-delimited nested message; the entries are
    /// not packed into one.
    /// </summary>
    private static void Write(protocol.pUnsubscribeChunksAction obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact pUnsubscribeChunksAction type passes this check. A subtype raises through
        // ThrowUnexpectedSubtype.
        if ((object) obj.GetType() != (object) typeof(protocol.pUnsubscribeChunksAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUnsubscribeChunksAction), obj.GetType());
        System.Collections.Generic.List<protocol.pChunkPosition> chunkPositions = obj.chunk_positions;
        // A null list writes no entries, and so does an empty list. On the wire the two cases look
        // the same: field 1 simply does not occur.
        if (chunkPositions != null)
        {
            // The list's struct enumerator walks the elements in list order, so the entries appear
            // on the wire in that same order.
            System.Collections.Generic.List<protocol.pChunkPosition>.Enumerator enumerator = chunkPositions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                protocol.pChunkPosition current = enumerator.Current;
                // The header is repeated for every element. For example, three positions produce
                // three separate field-1 entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // Each element gets its own sub-item token. The token is opened here and closed by
                // EndSubItem before the next element begins.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
                // This call resolves to the pChunkPosition writer, which writes one position's
                // fields inside the current sub-item.
                LorleTix.Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended once, after all the position
        // entries.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Deserializes an unsubscribe request. Each consecutive run of field-1 entries is read into
    /// chunk positions and appended to a list, and other fields are kept as extension data.
    /// </summary>
    private static protocol.pUnsubscribeChunksAction Read(protocol.pUnsubscribeChunksAction obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The request instance is created lazily and registered with NoteObject, as in the
                // other Read overloads.
                if (obj == null)
                {
                    protocol.pUnsubscribeChunksAction unsubscribeChunksAction = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject((object) unsubscribeChunksAction, source);
                    obj = unsubscribeChunksAction;
                }
                // The list is taken from obj.chunk_positions when it exists, so entries already in
                // it are kept and new ones are appended after them.
                System.Collections.Generic.List<protocol.pChunkPosition> positions = obj.chunk_positions;
                if (positions == null)
                    positions = new System.Collections.Generic.List<protocol.pChunkPosition>();
                // The current field number, which is 1 here, is saved so that the inner loop can
                // accept only further entries with this number.
                int fieldNumber = source.FieldNumber;
                // The do-while loop always reads the entry whose header the outer loop has already
                // consumed. After that, TryReadFieldHeader consumes the next header only if it
                // carries the same field number. Example: fields 1, 1, 1, 2 give three positions
                // in one pass, and field 2 is left for the outer loop.
                do
                {
                    System.Collections.Generic.List<protocol.pChunkPosition> pChunkPositionList = positions;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Null is passed, so every entry becomes a fresh pChunkPosition instead of
                    // being merged into an earlier one. Duplicate positions therefore appear as
                    // separate list items.
                    protocol.pChunkPosition pChunkPosition = LorleTix.Read((protocol.pChunkPosition) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    // Each position is added in wire order. Field-1 entries that are split by
                    // other fields are still appended, because the outer loop comes back to this
                    // branch for them.
                    pChunkPositionList.Add(pChunkPosition);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Non-matching fields still force the instance into existence, so that their raw
                // data can be stored as extension data.
                if (obj == null)
                {
                    protocol.pUnsubscribeChunksAction unsubscribeChunksAction = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject((object) unsubscribeChunksAction, source);
                    obj = unsubscribeChunksAction;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) obj);
            }
        }
        // Empty input yields a new request instead of null. No positions are added to any list in
        // that case.
        if (obj == null)
        {
            protocol.pUnsubscribeChunksAction unsubscribeChunksAction = new protocol.pUnsubscribeChunksAction();
            ProtoBuf.ProtoReader.NoteObject((object) unsubscribeChunksAction, source);
            obj = unsubscribeChunksAction;
        }
        // The returned request is the caller's object with entries appended, or the instance
        // created above.
        return obj;
    }
}
