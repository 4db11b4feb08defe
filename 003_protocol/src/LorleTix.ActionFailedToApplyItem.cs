public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    private static void Write(protocol.pActionFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact runtime type must be pActionFailedEvent. A derived instance is rejected with
        // an exception rather than written with this layout, which covers only the two fields
        // below and extension data.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pActionFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pActionFailedEvent), ((object) obj).GetType());
        // error_code is read once into a local, so the switch and the exception in its default
        // branch both see the same value.
        protocol.ActionError actionError = obj.error_code;
        // The header for field 1 is written every time, with no "specified" flag, so an error code
        // is always on the wire, even when it holds the enum's default. Per the protobuf encoding,
        // a field 1 varint header is the byte (1 << 3) | 0 = 8.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Each enum member is mapped to its wire number through an explicit case rather than a
        // cast, and Read below uses the inverse table. The two tables must be changed together.
        // The numbers 6, 41, 50 and 65 have no case in either method, so Write never emits them
        // and Read rejects them.
        switch (actionError)
        {
            // Worked example: USER_NOT_LOGGED_IN writes the varint 1, so together with the header
            // the field is the two bytes 8, 1.
            case protocol.ActionError.USER_NOT_LOGGED_IN:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.ActionError.ACTION_UNSUPPORTED:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.ActionError.INVALID_NICKNAME:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.ActionError.INVALID_DEVICE_ID:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.ActionError.DOUBLE_LOGIN:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            // The numbering jumps from 5 to 7 here, so BAD_CREDENTIALS is 7 on the wire and no
            // member produces 6.
            case protocol.ActionError.BAD_CREDENTIALS:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.ActionError.MAP_NOT_JOINED:
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.ActionError.DOUBLE_JOIN_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case protocol.ActionError.PLAYER_MOVE_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case protocol.ActionError.NONSUBSCRIBED_CHUNK:
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case protocol.ActionError.PUT_BLOCK_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case protocol.ActionError.INTERNAL_SERVER:
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case protocol.ActionError.INVALID_CHAT_MESSAGE:
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
                ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case protocol.ActionError.CANT_LOGOUT_ON_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            case protocol.ActionError.MOVE_STEP_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                break;
            case protocol.ActionError.INVALID_MOVE_TIME:
                ProtoBuf.ProtoWriter.WriteInt32(21, writer);
                break;
            case protocol.ActionError.INVALID_PLAYER_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(22, writer);
                break;
            case protocol.ActionError.MOVE_SPEED_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(23, writer);
                break;
            case protocol.ActionError.PURCHASE_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(24, writer);
                break;
            case protocol.ActionError.BANNED_USER:
                ProtoBuf.ProtoWriter.WriteInt32(25, writer);
                break;
            case protocol.ActionError.PERMANENTLY_BANNED_USER:
                ProtoBuf.ProtoWriter.WriteInt32(26, writer);
                break;
            case protocol.ActionError.BAD_WORD:
                ProtoBuf.ProtoWriter.WriteInt32(27, writer);
                break;
            case protocol.ActionError.SPAWN_ZONE_RESTRICTION:
                ProtoBuf.ProtoWriter.WriteInt32(28, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_INDEX:
                ProtoBuf.ProtoWriter.WriteInt32(29, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_TYPE:
                ProtoBuf.ProtoWriter.WriteInt32(30, writer);
                break;
            case protocol.ActionError.INVALID_BLOCK_DATA:
                ProtoBuf.ProtoWriter.WriteInt32(31, writer);
                break;
            case protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(32, writer);
                break;
            case protocol.ActionError.BASEMENT_NOT_SPECIFIED:
                ProtoBuf.ProtoWriter.WriteInt32(33, writer);
                break;
            case protocol.ActionError.ILLEGAL_BLOCK_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(34, writer);
                break;
            case protocol.ActionError.INVALID_BASEMENT:
                ProtoBuf.ProtoWriter.WriteInt32(35, writer);
                break;
            case protocol.ActionError.INVALID_PLACEMENT:
                ProtoBuf.ProtoWriter.WriteInt32(36, writer);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK:
                ProtoBuf.ProtoWriter.WriteInt32(37, writer);
                break;
            case protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(38, writer);
                break;
            case protocol.ActionError.INSUFFICIENT_FUNDS:
                ProtoBuf.ProtoWriter.WriteInt32(39, writer);
                break;
            case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
                ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                break;
            // 41 is skipped, so DUPLICATE_TRANSACTION follows PRIVATE_CHUNK_RESTRICTION (40) with
            // the value 42.
            case protocol.ActionError.DUPLICATE_TRANSACTION:
                ProtoBuf.ProtoWriter.WriteInt32(42, writer);
                break;
            case protocol.ActionError.USER_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(43, writer);
                break;
            case protocol.ActionError.DB_TRANSACTION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(44, writer);
                break;
            case protocol.ActionError.ILLEGAL_COINS_VALUE:
                ProtoBuf.ProtoWriter.WriteInt32(45, writer);
                break;
            case protocol.ActionError.INVALID_TRANSACTION_ID:
                ProtoBuf.ProtoWriter.WriteInt32(46, writer);
                break;
            case protocol.ActionError.FORBIDDEN_RENT_ZONE:
                ProtoBuf.ProtoWriter.WriteInt32(47, writer);
                break;
            case protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                ProtoBuf.ProtoWriter.WriteInt32(48, writer);
                break;
            case protocol.ActionError.INVALID_PURCHASE_RECEIPT:
                ProtoBuf.ProtoWriter.WriteInt32(49, writer);
                break;
            // 50 is skipped, so INVALID_REQUEST is written as 51, directly after
            // INVALID_PURCHASE_RECEIPT at 49.
            case protocol.ActionError.INVALID_REQUEST:
                ProtoBuf.ProtoWriter.WriteInt32(51, writer);
                break;
            case protocol.ActionError.CONNECTION_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(52, writer);
                break;
            case protocol.ActionError.UNKNOWN_USER:
                ProtoBuf.ProtoWriter.WriteInt32(53, writer);
                break;
            case protocol.ActionError.UNUSABLE_BLOCK_USED:
                ProtoBuf.ProtoWriter.WriteInt32(54, writer);
                break;
            case protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                ProtoBuf.ProtoWriter.WriteInt32(55, writer);
                break;
            case protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
                ProtoBuf.ProtoWriter.WriteInt32(56, writer);
                break;
            case protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
                ProtoBuf.ProtoWriter.WriteInt32(57, writer);
                break;
            case protocol.ActionError.UPDATE_REQUIRED:
                ProtoBuf.ProtoWriter.WriteInt32(58, writer);
                break;
            case protocol.ActionError.FACEBOOK_REMOTE:
                ProtoBuf.ProtoWriter.WriteInt32(59, writer);
                break;
            case protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                break;
            case protocol.ActionError.INVALID_TELEPORT_POSITION:
                ProtoBuf.ProtoWriter.WriteInt32(61, writer);
                break;
            case protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
                ProtoBuf.ProtoWriter.WriteInt32(62, writer);
                break;
            case protocol.ActionError.TOO_MANY_REQUESTS:
                ProtoBuf.ProtoWriter.WriteInt32(63, writer);
                break;
            case protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(64, writer);
                break;
            // 65 is skipped, so CRAFTING_FAILED is written as 66, directly after ENTITY_NOT_FOUND
            // at 64.
            case protocol.ActionError.CRAFTING_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(66, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                ProtoBuf.ProtoWriter.WriteInt32(67, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                ProtoBuf.ProtoWriter.WriteInt32(68, writer);
                break;
            case protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                ProtoBuf.ProtoWriter.WriteInt32(69, writer);
                break;
            case protocol.ActionError.HIT_DISTANCE_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                break;
            case protocol.ActionError.INVALID_VITAL_STATUS:
                ProtoBuf.ProtoWriter.WriteInt32(71, writer);
                break;
            case protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                ProtoBuf.ProtoWriter.WriteInt32(72, writer);
                break;
            case protocol.ActionError.PORTAL_IS_UNAVAILABLE:
                ProtoBuf.ProtoWriter.WriteInt32(73, writer);
                break;
            case protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
                ProtoBuf.ProtoWriter.WriteInt32(74, writer);
                break;
            case protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                ProtoBuf.ProtoWriter.WriteInt32(75, writer);
                break;
            case protocol.ActionError.DUPLICATE_NICKNAME:
                ProtoBuf.ProtoWriter.WriteInt32(76, writer);
                break;
            case protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(77, writer);
                break;
            case protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                ProtoBuf.ProtoWriter.WriteInt32(78, writer);
                break;
            case protocol.ActionError.OUTDATED_USER_INFO:
                ProtoBuf.ProtoWriter.WriteInt32(79, writer);
                break;
            case protocol.ActionError.ACCOUNT_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(80, writer);
                break;
            case protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
                ProtoBuf.ProtoWriter.WriteInt32(81, writer);
                break;
            case protocol.ActionError.SKIN_NOT_PURCHASED:
                ProtoBuf.ProtoWriter.WriteInt32(82, writer);
                break;
            case protocol.ActionError.CHUNK_TITLE_TOO_LONG:
                ProtoBuf.ProtoWriter.WriteInt32(83, writer);
                break;
            case protocol.ActionError.IS_NOT_CHUNK_RENTER:
                ProtoBuf.ProtoWriter.WriteInt32(84, writer);
                break;
            case protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(85, writer);
                break;
            case protocol.ActionError.DUPLICATE_TASK_REWARDING:
                ProtoBuf.ProtoWriter.WriteInt32(86, writer);
                break;
            // The UNKNOWN_ERROR members take the consecutive values 87 to 94 in order. 94 is the
            // highest value either method handles.
            case protocol.ActionError.UNKNOWN_ERROR1:
                ProtoBuf.ProtoWriter.WriteInt32(87, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR2:
                ProtoBuf.ProtoWriter.WriteInt32(88, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR3:
                ProtoBuf.ProtoWriter.WriteInt32(89, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR4:
                ProtoBuf.ProtoWriter.WriteInt32(90, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR5:
                ProtoBuf.ProtoWriter.WriteInt32(91, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR6:
                ProtoBuf.ProtoWriter.WriteInt32(92, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR7:
                ProtoBuf.ProtoWriter.WriteInt32(93, writer);
                break;
            case protocol.ActionError.UNKNOWN_ERROR8:
                ProtoBuf.ProtoWriter.WriteInt32(94, writer);
                break;
            // This branch handles any ActionError value without a case, such as an integer cast to
            // the enum that matches no listed member. ThrowEnumException raises an exception, so
            // serialization stops with the field 1 header already written and no value after it.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) actionError);
                break;
        }
        // action_type is optional, and the flag decides whether it is written, not the value. With
        // the flag set, a stored 0 is still sent as field 2. With the flag clear, any value is
        // omitted.
        if (obj.action_typeSpecified)
        {
            int actionType = obj.action_type;
            // Field 2 with varint wire type gives the header byte (2 << 3) | 0 = 16, followed by
            // the action type as an Int32 varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(actionType, writer);
        }
        // Fields that Read did not recognise and stored through AppendExtensionData are written
        // back after the known fields. A message read and re-written by this model therefore keeps
        // those fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserializes a pActionFailedEvent, merging into obj when an instance is passed in and
    /// otherwise creating a new one. Fields may arrive in any order and may repeat; for each field
    /// the last value wins. The result is non-null unless an exception is thrown for an unlisted
    /// error code.
    /// </summary>
    private static protocol.pActionFailedEvent Read(protocol.pActionFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded error code. It starts at the enum's default, and it is copied into obj
        // only after a field 1 value has been mapped through the table below.
        protocol.ActionError actionError = new protocol.ActionError();
        int field;
        // ReadFieldHeader returns a positive field number for each field and 0 at the end of the
        // current message or sub-item, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created the first time any field is seen, and NoteObject
                    // registers it with the reader. The same block is repeated in every branch, so
                    // whichever field comes first creates it, and a passed-in obj is never
                    // replaced.
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    // The raw varint is mapped back through the inverse of Write's table. For
                    // example, 7 becomes BAD_CREDENTIALS, 42 becomes DUPLICATE_TRANSACTION and 94
                    // becomes UNKNOWN_ERROR8.
                    int errorValue = reader.ReadInt32();
                    switch (errorValue)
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
                        // Unlisted values, such as 0, 6, 41, 50, 65 or anything above 94, end
                        // here. The exception stops the read before the assignment below, so obj
                        // keeps whatever error_code it held before.
                        default:
                            reader.ThrowEnumException(typeof (protocol.ActionError), errorValue);
                            break;
                    }
                    // A repeated field 1 simply overwrites the error code decoded from an earlier
                    // occurrence.
                    obj.error_code = actionError;
                    continue;
                case 2:
                    // Field 2 uses the same lazy creation as field 1, because a writer may emit it
                    // first or send it alone.
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    // The action type is stored exactly as read, with no range check. Setting the
                    // flag afterwards makes a later Write of the same object emit field 2 again.
                    int actionType = reader.ReadInt32();
                    obj.action_type = actionType;
                    obj.action_typeSpecified = true;
                    continue;
                // Field numbers other than 1 and 2 are not discarded. They are kept as extension
                // data on obj, and Write appends them when the object is serialized again.
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        // For an input with no fields before the end marker and no passed-in instance, a fresh
        // registered object is returned rather than null. Its error_code stays at the enum default
        // and action_typeSpecified stays false.
        if (obj == null)
        {
            obj = new protocol.pActionFailedEvent();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a pAmazonPurchaseAction, whose only known member is the receipt string in field
    /// 1, followed by any extension data kept from a previous read.
    /// </summary>
    private static void Write(protocol.pAmazonPurchaseAction obj, ProtoBuf.ProtoWriter writer)
    {
        // The same exact-type check as the other Write overloads: a derived instance throws
        // instead of being written.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pAmazonPurchaseAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pAmazonPurchaseAction), ((object) obj).GetType());
        string str = obj.receipt;
        // A null receipt writes nothing, so on the reading side it looks the same as an absent
        // field. An empty string is still written, as a zero-length field.
        if (str != null)
        {
            // The String wire type is length-delimited: the header byte (1 << 3) | 2 = 10, then
            // the byte length, then the encoded text written by WriteString.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserializes a pAmazonPurchaseAction, merging into obj when one is passed in. It keeps the
    /// last field 1 seen and stores any other field numbers as extension data.
    /// </summary>
    private static protocol.pAmazonPurchaseAction Read(protocol.pAmazonPurchaseAction obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new protocol.pAmazonPurchaseAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    string str = reader.ReadString();
                    // A null result leaves any receipt already set on a passed-in obj unchanged. A
                    // non-null string replaces it, so with two field 1 entries the second one
                    // wins.
                    if (str != null)
                    {
                        obj.receipt = str;
                        continue;
                    }
                    continue;
                // Unknown field numbers are kept on obj as extension data rather than dropped, so
                // Write can emit them again.
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pAmazonPurchaseAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        // An empty input with no passed-in instance still returns a new registered object, whose
        // receipt was never assigned by this method.
        if (obj == null)
        {
            obj = new protocol.pAmazonPurchaseAction();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a pApplyItemToBlockAction as a nested chunk position in field 1 and the block
    /// index in field 2, then any kept extension data.
    /// </summary>
    private static void Write(protocol.pApplyItemToBlockAction obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check rejects subclasses with an exception before anything is written.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pApplyItemToBlockAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pApplyItemToBlockAction), ((object) obj).GetType());
        protocol.pChunkPosition pChunkPosition = obj.chunk_position;
        // The nested position is optional: when it is null, field 1 is left out entirely and only
        // the block index is written.
        if (pChunkPosition != null)
        {
            // Nested messages use the length-delimited String wire type. StartSubItem and
            // EndSubItem bracket the nested write so the length prefix covers exactly the
            // position's bytes. The token returned by StartSubItem must be passed to the matching
            // EndSubItem.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) pChunkPosition, writer);
            // This resolves to the Write overload taking a pChunkPosition, chosen by the
            // argument's static type. It writes the position's own fields inside the sub-item.
            Write(pChunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // block_index has no "specified" flag and is written on every call, so 0 is sent too:
        // header byte 16 for field 2 as a varint, then 0.
        int blockIndex = obj.block_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(blockIndex, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserializes a pApplyItemToBlockAction, merging into obj when one is passed in. Field 1 is
    /// read as a nested pChunkPosition and field 2 as an Int32 block index; other fields become
    /// extension data.
    /// </summary>
    private static protocol.pApplyItemToBlockAction Read(protocol.pApplyItemToBlockAction obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    // The position already on obj is handed to the nested Read. A second field 1
                    // therefore merges into the same pChunkPosition instance instead of replacing
                    // it, which matches protobuf's merge rule for embedded messages.
                    protocol.pChunkPosition existingPosition = obj.chunk_position;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read's loop ends at the position's end. EndSubItem
                    // restores the outer limit and must receive this same token.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition readPosition = Read(existingPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.pChunkPosition pChunkPosition = readPosition;
                    // obj.chunk_position is assigned only when the nested read returns a non-null
                    // instance; otherwise the existing value is left as it was.
                    if (pChunkPosition != null)
                    {
                        obj.chunk_position = pChunkPosition;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    // The block index is stored exactly as read, without a range check, so
                    // negative or large values reach obj unchanged.
                    int blockIndex = reader.ReadInt32();
                    obj.block_index = blockIndex;
                    continue;
                // Unknown field numbers are stored on obj as extension data, which Write appends
                // after the known fields.
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        // With no fields and no passed-in instance, a new registered object is returned. Its
        // chunk_position and block_index are whatever the type's constructor leaves them as.
        if (obj == null)
        {
            obj = new protocol.pApplyItemToBlockAction();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a pApplyItemToEntityAction with the same nested chunk position in field 1 as the
    /// block action, but with a 64-bit entity id in field 2.
    /// </summary>
    private static void Write(protocol.pApplyItemToEntityAction obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check rejects subclasses with an exception before any field is written.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pApplyItemToEntityAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pApplyItemToEntityAction), ((object) obj).GetType());
        protocol.pChunkPosition pChunkPosition = obj.chunk_position;
        // A null position omits field 1. Otherwise the position is framed as a length-delimited
        // sub-item around the pChunkPosition overload of Write, as in the block action.
        if (pChunkPosition != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) pChunkPosition, writer);
            Write(pChunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // entity_id is written on every call with no flag check, as an Int64 varint after the
        // header byte 16. A value of 0 is still sent.
        long entityId = obj.entity_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(entityId, writer);
        // Extension data kept from an earlier read goes last, after both known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }
}
