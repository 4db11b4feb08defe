using ProtoBuf;
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(protocol.pMoveInventoryItemFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this writer knows
        // nothing about, so it throws instead of silently dropping them.
        if((object)(obj.GetType()) != (object)(typeof(protocol.pMoveInventoryItemFailedEvent))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMoveInventoryItemFailedEvent), obj.GetType());
        // The value is read into a local once, so the switch and any exception both refer to the
        // same value.
        protocol.ActionError val = obj.error_code;
        // The error code has no "specified" check. Field 1 is always emitted, even when it holds
        // the enum's default.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each enum member maps to a fixed number on the wire. This table must stay the exact
        // mirror of the one in Read, or a value written here will decode as a different error on
        // the other side.
        switch(val)
        {
            case protocol.ActionError.ACTION_ERROR_DATABASE_CONNECT_FAILED:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NOT_LOGGED_IN:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NO_CHARACTER:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NO_WORLD:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VALIDATION_ERROR:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VALIDATION_PIE_ERROR:
                // The wire number 6 is skipped. No member maps to it, so a peer that sends 6 makes
                // Read throw.
                ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_ACTION_TYPE:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEM_INVALID:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VALIDATION_FAILED:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_SESSION_TIMED_OUT:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ALREADY_LOGGED_IN:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PIE_ERROR:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ACCOUNT_BANNED:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_CREDENTIALS:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VERSION_MISSMATCH:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_OTP:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_OLD_OTP:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_LOGIN_FAILED:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PENDING_LOGIN:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_URL:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVENTORY_FULL:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEMS_NOT_RELOCATEABLE:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NO_INVENTORY_SPACE_AVAILABLE:
                ProtoWriter.WriteInt32(24, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_CHARACTER_LOCKED:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_OTHERS_LOGIN_REQUIRED:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEMS_NOT_OF_CURRENCY_TYPE:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_CANNOT_TRANSFER_DURING_COMBAT:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_TEST_SERVER_UNAVAILABLE:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VALIDATION_CANNOT_SHOUT:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_VALIDATION_CANNOT_CHAT:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_FRIEND_NOT_FOUND:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_FRIEND_IS_BUSY:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_FRIEND_IS_OFFLINE:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_IGNORE_LIST_FULL:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_MAX_DISTANCE:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_BAD_PATH:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NO_DESTINATION:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_HAS_DESTINATION:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_PATH_TARGET:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PATH_INTERRUPTED:
                // The wire number 41 is skipped, and so are 50 and 65 further down. Reading any of
                // them throws rather than yielding an error code.
                ProtoWriter.WriteInt32(42, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_CAMERA_COLLISION:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEM_NOT_READY:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEM_STILL_COOLING_DOWN:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_DUPLICATE_CONNECTION:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_CANNOT_WHILE_MOVING:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_TARGET_TOO_FAR:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_TARGET_REQUIRED:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PLAYER_DEAD:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_WORLD:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_SHOP_ERROR:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_GEM_TRANSFER_FAILED:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_TRANSFER_INSUFFICIENT:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_TRANSFER_MAXED:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_FAILED_INTEGRITY_CHECK:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_USAGE_LIMIT:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_USER_NAME:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_USER_CHARACTERS:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_PASSWORD_LENGTH:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_PASSWORD:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_EMAIL:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_DAILY_LIMIT_REACHED:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_CANNOT_USE_DURING_PATH:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_EVENT_NOT_FOUND:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NOT_REGISTERED_FOR_EVENT:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_NO_LONGER_REGISTERED_FOR_EVENT:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ALREADY_IN_QUEUE:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ALREADY_QUEUED_ELSEWHERE:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ALREADY_MAX_CURRENCY:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ENTRY_REQUIREMENT_FAIL:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_MUST_ACCEPT_TERMS:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_FIRST_MESSAGE:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_INSPIRATION_SLOTS_AVAILABLE:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_INVENTORY_SLOTS_AVAILABLE:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_INSPIRATION_NOT_MATCH:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_GIVE_UP:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_RETURN_POST_INVALID_BAG:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_EQUIPMENT_CANT_BE_PLACED_IN_INSPIRATION:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_ITEM_ALREADY_EQUIPPED:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PLAYER_MOVING_CANT_SWITCH_EQUIPMENT:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_POSTER:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_UNKNOWN_ERROR:
                ProtoWriter.WriteInt32(85, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_AUTHENTICATE:
                ProtoWriter.WriteInt32(86, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_VERIFICATION:
                ProtoWriter.WriteInt32(87, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_BLOCKED:
                ProtoWriter.WriteInt32(88, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_INVALID_CARD_TYPE:
                ProtoWriter.WriteInt32(89, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_INSUFFICIENT_ITEMS:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_PAYMENT_PROVIDER_DOWN:
                ProtoWriter.WriteInt32(91, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_GEM_LIMIT_REACHED:
                ProtoWriter.WriteInt32(92, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_BUMP_POST_FAILED:
                ProtoWriter.WriteInt32(93, writer);
                break;
            case protocol.ActionError.ACTION_ERROR_INVALID_REALM_CURRENCY_TIER:
                ProtoWriter.WriteInt32(94, writer);
                break;
            // Any value that is not a named member ends up here and throws, and nothing is written
            // after the field header. This includes an integer cast to ActionError, or the enum's
            // default if zero is not a listed member.
            default:
                ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
        // Unknown fields kept by Read are appended after field 1. A message that passes through
        // this client therefore keeps fields it does not understand.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj may be null on entry. The instance is created on the first field seen, or at the end if
    /// the stream has none. An empty message still returns a new object whose error_code is the
    /// enum default.
    /// </summary>
    private static protocol.pMoveInventoryItemFailedEvent Read(protocol.pMoveInventoryItemFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    // The new object is registered with the reader before any field is set, so
                    // that reference tracking in the reader sees the same instance.
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
                    protocol.ActionError newref;
                    // If field 1 occurs more than once, each occurrence overwrites error_code, so
                    // the last one wins.
                    int value = reader.ReadInt32();
                    switch(value)
                    {
                        case 1: newref = protocol.ActionError.ACTION_ERROR_DATABASE_CONNECT_FAILED;
                            break;
                        case 2: newref = protocol.ActionError.ACTION_ERROR_NOT_LOGGED_IN;
                            break;
                        case 3: newref = protocol.ActionError.ACTION_ERROR_NO_CHARACTER;
                            break;
                        case 4: newref = protocol.ActionError.ACTION_ERROR_NO_WORLD;
                            break;
                        case 5: newref = protocol.ActionError.ACTION_ERROR_VALIDATION_ERROR;
                            break;
                        case 7: newref = protocol.ActionError.ACTION_ERROR_VALIDATION_PIE_ERROR;
                            break;
                        case 8: newref = protocol.ActionError.ACTION_ERROR_INVALID_ACTION_TYPE;
                            break;
                        case 9: newref = protocol.ActionError.ACTION_ERROR_ITEM_INVALID;
                            break;
                        case 10: newref = protocol.ActionError.ACTION_ERROR_VALIDATION_FAILED;
                            break;
                        case 11: newref = protocol.ActionError.ACTION_ERROR_SESSION_TIMED_OUT;
                            break;
                        case 12: newref = protocol.ActionError.ACTION_ERROR_ALREADY_LOGGED_IN;
                            break;
                        case 13: newref = protocol.ActionError.ACTION_ERROR_PIE_ERROR;
                            break;
                        case 14: newref = protocol.ActionError.ACTION_ERROR_ACCOUNT_BANNED;
                            break;
                        case 15: newref = protocol.ActionError.ACTION_ERROR_INVALID_CREDENTIALS;
                            break;
                        case 16: newref = protocol.ActionError.ACTION_ERROR_VERSION_MISSMATCH;
                            break;
                        case 17: newref = protocol.ActionError.ACTION_ERROR_INVALID_OTP;
                            break;
                        case 18: newref = protocol.ActionError.ACTION_ERROR_OLD_OTP;
                            break;
                        case 19: newref = protocol.ActionError.ACTION_ERROR_LOGIN_FAILED;
                            break;
                        case 20: newref = protocol.ActionError.ACTION_ERROR_PENDING_LOGIN;
                            break;
                        case 21: newref = protocol.ActionError.ACTION_ERROR_INVALID_URL;
                            break;
                        case 22: newref = protocol.ActionError.ACTION_ERROR_INVENTORY_FULL;
                            break;
                        case 23: newref = protocol.ActionError.ACTION_ERROR_ITEMS_NOT_RELOCATEABLE;
                            break;
                        case 24: newref = protocol.ActionError.ACTION_ERROR_NO_INVENTORY_SPACE_AVAILABLE;
                            break;
                        case 25: newref = protocol.ActionError.ACTION_ERROR_CHARACTER_LOCKED;
                            break;
                        case 26: newref = protocol.ActionError.ACTION_ERROR_OTHERS_LOGIN_REQUIRED;
                            break;
                        case 27: newref = protocol.ActionError.ACTION_ERROR_ITEMS_NOT_OF_CURRENCY_TYPE;
                            break;
                        case 28: newref = protocol.ActionError.ACTION_ERROR_CANNOT_TRANSFER_DURING_COMBAT;
                            break;
                        case 29: newref = protocol.ActionError.ACTION_ERROR_TEST_SERVER_UNAVAILABLE;
                            break;
                        case 30: newref = protocol.ActionError.ACTION_ERROR_VALIDATION_CANNOT_SHOUT;
                            break;
                        case 31: newref = protocol.ActionError.ACTION_ERROR_VALIDATION_CANNOT_CHAT;
                            break;
                        case 32: newref = protocol.ActionError.ACTION_ERROR_FRIEND_NOT_FOUND;
                            break;
                        case 33: newref = protocol.ActionError.ACTION_ERROR_FRIEND_IS_BUSY;
                            break;
                        case 34: newref = protocol.ActionError.ACTION_ERROR_FRIEND_IS_OFFLINE;
                            break;
                        case 35: newref = protocol.ActionError.ACTION_ERROR_IGNORE_LIST_FULL;
                            break;
                        case 36: newref = protocol.ActionError.ACTION_ERROR_MAX_DISTANCE;
                            break;
                        case 37: newref = protocol.ActionError.ACTION_ERROR_BAD_PATH;
                            break;
                        case 38: newref = protocol.ActionError.ACTION_ERROR_NO_DESTINATION;
                            break;
                        case 39: newref = protocol.ActionError.ACTION_ERROR_HAS_DESTINATION;
                            break;
                        case 40: newref = protocol.ActionError.ACTION_ERROR_INVALID_PATH_TARGET;
                            break;
                        case 42: newref = protocol.ActionError.ACTION_ERROR_PATH_INTERRUPTED;
                            break;
                        case 43: newref = protocol.ActionError.ACTION_ERROR_CAMERA_COLLISION;
                            break;
                        case 44: newref = protocol.ActionError.ACTION_ERROR_ITEM_NOT_READY;
                            break;
                        case 45: newref = protocol.ActionError.ACTION_ERROR_ITEM_STILL_COOLING_DOWN;
                            break;
                        case 46: newref = protocol.ActionError.ACTION_ERROR_DUPLICATE_CONNECTION;
                            break;
                        case 47: newref = protocol.ActionError.ACTION_ERROR_CANNOT_WHILE_MOVING;
                            break;
                        case 48: newref = protocol.ActionError.ACTION_ERROR_TARGET_TOO_FAR;
                            break;
                        case 49: newref = protocol.ActionError.ACTION_ERROR_TARGET_REQUIRED;
                            break;
                        case 51: newref = protocol.ActionError.ACTION_ERROR_PLAYER_DEAD;
                            break;
                        case 52: newref = protocol.ActionError.ACTION_ERROR_INVALID_WORLD;
                            break;
                        case 53: newref = protocol.ActionError.ACTION_ERROR_SHOP_ERROR;
                            break;
                        case 54: newref = protocol.ActionError.ACTION_ERROR_GEM_TRANSFER_FAILED;
                            break;
                        case 55: newref = protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_TRANSFER_INSUFFICIENT;
                            break;
                        case 56: newref = protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_TRANSFER_MAXED;
                            break;
                        case 57: newref = protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_FAILED_INTEGRITY_CHECK;
                            break;
                        case 58: newref = protocol.ActionError.ACTION_ERROR_REALM_CURRENCY_USAGE_LIMIT;
                            break;
                        case 59: newref = protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_USER_NAME;
                            break;
                        case 60: newref = protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_USER_CHARACTERS;
                            break;
                        case 61: newref = protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_PASSWORD_LENGTH;
                            break;
                        case 62: newref = protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_PASSWORD;
                            break;
                        case 63: newref = protocol.ActionError.ACTION_ERROR_INVALID_LOGIN_EMAIL;
                            break;
                        case 64: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_DAILY_LIMIT_REACHED;
                            break;
                        case 66: newref = protocol.ActionError.ACTION_ERROR_CANNOT_USE_DURING_PATH;
                            break;
                        case 67: newref = protocol.ActionError.ACTION_ERROR_EVENT_NOT_FOUND;
                            break;
                        case 68: newref = protocol.ActionError.ACTION_ERROR_NOT_REGISTERED_FOR_EVENT;
                            break;
                        case 69: newref = protocol.ActionError.ACTION_ERROR_NO_LONGER_REGISTERED_FOR_EVENT;
                            break;
                        case 70: newref = protocol.ActionError.ACTION_ERROR_ALREADY_IN_QUEUE;
                            break;
                        case 71: newref = protocol.ActionError.ACTION_ERROR_ALREADY_QUEUED_ELSEWHERE;
                            break;
                        case 72: newref = protocol.ActionError.ACTION_ERROR_ALREADY_MAX_CURRENCY;
                            break;
                        case 73: newref = protocol.ActionError.ACTION_ERROR_ENTRY_REQUIREMENT_FAIL;
                            break;
                        case 74: newref = protocol.ActionError.ACTION_ERROR_MUST_ACCEPT_TERMS;
                            break;
                        case 75: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_FIRST_MESSAGE;
                            break;
                        case 76: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_INSPIRATION_SLOTS_AVAILABLE;
                            break;
                        case 77: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_NO_INVENTORY_SLOTS_AVAILABLE;
                            break;
                        case 78: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_INSPIRATION_NOT_MATCH;
                            break;
                        case 79: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_GIVE_UP;
                            break;
                        case 80: newref = protocol.ActionError.ACTION_ERROR_RETURN_POST_INVALID_BAG;
                            break;
                        case 81: newref = protocol.ActionError.ACTION_ERROR_EQUIPMENT_CANT_BE_PLACED_IN_INSPIRATION;
                            break;
                        case 82: newref = protocol.ActionError.ACTION_ERROR_ITEM_ALREADY_EQUIPPED;
                            break;
                        case 83: newref = protocol.ActionError.ACTION_ERROR_PLAYER_MOVING_CANT_SWITCH_EQUIPMENT;
                            break;
                        case 84: newref = protocol.ActionError.ACTION_ERROR_POSTER;
                            break;
                        case 85: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_UNKNOWN_ERROR;
                            break;
                        case 86: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_AUTHENTICATE;
                            break;
                        case 87: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_VERIFICATION;
                            break;
                        case 88: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_BLOCKED;
                            break;
                        case 89: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_INVALID_CARD_TYPE;
                            break;
                        case 90: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_FAILED_INSUFFICIENT_ITEMS;
                            break;
                        case 91: newref = protocol.ActionError.ACTION_ERROR_PAYMENT_PROVIDER_DOWN;
                            break;
                        case 92: newref = protocol.ActionError.ACTION_ERROR_GEM_LIMIT_REACHED;
                            break;
                        case 93: newref = protocol.ActionError.ACTION_ERROR_BUMP_POST_FAILED;
                            break;
                        case 94: newref = protocol.ActionError.ACTION_ERROR_INVALID_REALM_CURRENCY_TIER;
                            break;
                        // ThrowEnumException does not return, but the compiler cannot know that.
                        // The default assignment only keeps newref definitely assigned.
                        default: reader.ThrowEnumException(typeof(protocol.ActionError), value); newref = default(protocol.ActionError);
                            break;
                    }
                    obj.error_code = newref;
                    break;
                }
                // Unrecognised field numbers are not an error. They are stored as extension data
                // on the object and written back out by Write.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // This covers a stream that ends before any field header, so the caller never gets null
        // back.
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pMoveInventoryItemFailedEvent(), reader);
        return obj;
    }
    /// <summary>
    /// The wire numbers follow the member names in alphabetical order starting at 0. NONE is 5, not
    /// 0. A zero on the wire therefore means BURST, not the absence of movement.
    /// </summary>
    private static void Write(protocol.pMovementType obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case protocol.pMovementType.BURST: ProtoWriter.WriteInt32(0, writer);
                break;
            case protocol.pMovementType.FLY: ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.pMovementType.GROUND: ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.pMovementType.INTERRUPT_ACCELERATION: ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.pMovementType.KNOCKBACK: ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.pMovementType.NONE: ProtoWriter.WriteInt32(5, writer);
                break;
            case protocol.pMovementType.OVERRIDE: ProtoWriter.WriteInt32(6, writer);
                break;
            case protocol.pMovementType.STEP: ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.pMovementType.SWIM: ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.pMovementType.WALK: ProtoWriter.WriteInt32(9, writer);
                break;
            // Values outside the ten named members throw, after the field header has already been
            // written.
            default: ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// The incoming obj is ignored. The value is rebuilt from the integer alone, and the field
    /// header is expected to have been consumed by the caller.
    /// </summary>
    private static protocol.pMovementType Read(protocol.pMovementType obj, ProtoBuf.ProtoReader reader)
    {
        protocol.pMovementType newref;
        int value = reader.ReadInt32();
        // This table must mirror the one in Write. For example, 8 written for SWIM has to read
        // back as SWIM.
        switch(value)
        {
            case 0: newref = protocol.pMovementType.BURST;
                break;
            case 1: newref = protocol.pMovementType.FLY;
                break;
            case 2: newref = protocol.pMovementType.GROUND;
                break;
            case 3: newref = protocol.pMovementType.INTERRUPT_ACCELERATION;
                break;
            case 4: newref = protocol.pMovementType.KNOCKBACK;
                break;
            case 5: newref = protocol.pMovementType.NONE;
                break;
            case 6: newref = protocol.pMovementType.OVERRIDE;
                break;
            case 7: newref = protocol.pMovementType.STEP;
                break;
            case 8: newref = protocol.pMovementType.SWIM;
                break;
            case 9: newref = protocol.pMovementType.WALK;
                break;
            // As in the error-code reader, the default assignment only satisfies definite
            // assignment. The throw always happens first.
            default: reader.ThrowEnumException(typeof(protocol.pMovementType), value); newref = default(protocol.pMovementType);
                break;
        }
        return newref;
    }
    private static void Write(protocol.pMovePrivateChestItemAction obj, ProtoBuf.ProtoWriter writer)
    {
        // As above, subclasses are rejected so that no extra state is lost without notice.
        if((object)(obj.GetType()) != (object)(typeof(protocol.pMovePrivateChestItemAction))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMovePrivateChestItemAction), obj.GetType());
        // Fields 1 to 4 are written unconditionally in ascending order. A zero slot, zero count or
        // false flag still goes on the wire, so the receiver cannot tell an explicit zero from a
        // default by absence.
        int val = obj.source_slot;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        // item_type is sent as a plain int32. Negative values are legal here and take ten bytes as
        // a varint.
        int val0 = obj.item_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val0, writer);
        int val1 = obj.count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val1, writer);
        // The boolean is sent as a varint, 1 for true and 0 for false. It selects the direction of
        // the move between the chest and the player's inventory.
        bool val2 = obj.to_player_inventory;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(val2, writer);
        // target_slot is optional. Field 5 is omitted entirely unless target_slotSpecified is set,
        // so that a slot of 0 can be told apart from no slot given.
        if(obj.target_slotSpecified)
        {
            int val3 = obj.target_slot;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
        }
        // Extension data goes last, after the known fields 1 to 5.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
