/*
 * Converts crafting messages to and from the protobuf wire format. It does this with hand-written
 * field-by-field code on the LorleTix type model. pCraftingFailedEvent gets both a Write and a
 * Read, and pCraftingRecipe gets a Write that hands its item stacks to the pItemStack overload of
 * Write. Enum fields never go out as raw casts: each member is mapped through an explicit switch
 * to a fixed wire number, and unmapped values throw. Every method keeps the same shape: known
 * fields in ascending field-number order, then any preserved unknown-field data, so messages from
 * newer peers round-trip without loss.
 */
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Serializes a crafting-failure event as a single field 1 holding the error code, followed by
    /// any extension data that came in when the object was read. The caller must pass a non-null
    /// obj, because obj.GetType() is called before anything else.
    /// </summary>
    private static void Write(global::protocol.pCraftingFailedEvent obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Compares exact runtime types, so an instance of any subclass is rejected here rather
        // than being written with only the base-class fields.
        if ((object)obj.GetType() != (object)typeof(global::protocol.pCraftingFailedEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pCraftingFailedEvent), obj.GetType());
        // The enum is copied into a local so the switch reads the property once, and so the
        // exception branch reports the exact value that failed.
        global::protocol.ActionError __enumValue_error_code = obj.error_code;
        // Field 1 is written on every call, with no Specified check or default-value skip. The
        // header goes out before the switch, so a value that then throws leaves a header with no
        // payload in the writer's buffer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // The wire number comes from this table, not from the enum's underlying integer. Editing a
        // case here changes the protocol, and the matching case in Read must change with it, or
        // round-trips will map to a different error. For example, CRAFTING_FAILED is written as
        // header (1, Variant) followed by the varint 66.
        switch (__enumValue_error_code)
        {
            case global::protocol.ActionError.USER_NOT_LOGGED_IN: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.ActionError.ACTION_UNSUPPORTED: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.ActionError.INVALID_NICKNAME: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.ActionError.INVALID_DEVICE_ID: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.ActionError.DOUBLE_LOGIN: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            // The numbers skip 6 here, as they also skip 41, 50 and 65 further down. None of those
            // four has a member in this table, so they can never be produced by Write and are
            // rejected by Read.
            case global::protocol.ActionError.BAD_CREDENTIALS: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.ActionError.MAP_NOT_JOINED: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case global::protocol.ActionError.DOUBLE_JOIN_MAP: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case global::protocol.ActionError.PLAYER_MOVE_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case global::protocol.ActionError.NONSUBSCRIBED_CHUNK: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
            case global::protocol.ActionError.PUT_BLOCK_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
            case global::protocol.ActionError.INTERNAL_SERVER: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
            case global::protocol.ActionError.INVALID_CHAT_MESSAGE: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
            case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
            case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
            case global::protocol.ActionError.CANT_LOGOUT_ON_MAP: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
            case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
            case global::protocol.ActionError.MOVE_STEP_EXCEEDED: global::ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
            case global::protocol.ActionError.INVALID_MOVE_TIME: global::ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
            case global::protocol.ActionError.INVALID_PLAYER_POSITION: global::ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
            case global::protocol.ActionError.MOVE_SPEED_EXCEEDED: global::ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
            case global::protocol.ActionError.PURCHASE_LIMIT_REACHED: global::ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
            case global::protocol.ActionError.BANNED_USER: global::ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
            case global::protocol.ActionError.PERMANENTLY_BANNED_USER: global::ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
            case global::protocol.ActionError.BAD_WORD: global::ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
            case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION: global::ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_INDEX: global::ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_TYPE: global::ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_DATA: global::ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
            case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED: global::ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
            case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED: global::ProtoBuf.ProtoWriter.WriteInt32(33, writer); break;
            case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION: global::ProtoBuf.ProtoWriter.WriteInt32(34, writer); break;
            case global::protocol.ActionError.INVALID_BASEMENT: global::ProtoBuf.ProtoWriter.WriteInt32(35, writer); break;
            case global::protocol.ActionError.INVALID_PLACEMENT: global::ProtoBuf.ProtoWriter.WriteInt32(36, writer); break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK: global::ProtoBuf.ProtoWriter.WriteInt32(37, writer); break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION: global::ProtoBuf.ProtoWriter.WriteInt32(38, writer); break;
            case global::protocol.ActionError.INSUFFICIENT_FUNDS: global::ProtoBuf.ProtoWriter.WriteInt32(39, writer); break;
            case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION: global::ProtoBuf.ProtoWriter.WriteInt32(40, writer); break;
            case global::protocol.ActionError.DUPLICATE_TRANSACTION: global::ProtoBuf.ProtoWriter.WriteInt32(42, writer); break;
            case global::protocol.ActionError.USER_NOT_FOUND: global::ProtoBuf.ProtoWriter.WriteInt32(43, writer); break;
            case global::protocol.ActionError.DB_TRANSACTION_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(44, writer); break;
            case global::protocol.ActionError.ILLEGAL_COINS_VALUE: global::ProtoBuf.ProtoWriter.WriteInt32(45, writer); break;
            case global::protocol.ActionError.INVALID_TRANSACTION_ID: global::ProtoBuf.ProtoWriter.WriteInt32(46, writer); break;
            case global::protocol.ActionError.FORBIDDEN_RENT_ZONE: global::ProtoBuf.ProtoWriter.WriteInt32(47, writer); break;
            case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE: global::ProtoBuf.ProtoWriter.WriteInt32(48, writer); break;
            case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT: global::ProtoBuf.ProtoWriter.WriteInt32(49, writer); break;
            case global::protocol.ActionError.INVALID_REQUEST: global::ProtoBuf.ProtoWriter.WriteInt32(51, writer); break;
            case global::protocol.ActionError.CONNECTION_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32(52, writer); break;
            case global::protocol.ActionError.UNKNOWN_USER: global::ProtoBuf.ProtoWriter.WriteInt32(53, writer); break;
            case global::protocol.ActionError.UNUSABLE_BLOCK_USED: global::ProtoBuf.ProtoWriter.WriteInt32(54, writer); break;
            case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED: global::ProtoBuf.ProtoWriter.WriteInt32(55, writer); break;
            case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED: global::ProtoBuf.ProtoWriter.WriteInt32(56, writer); break;
            case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP: global::ProtoBuf.ProtoWriter.WriteInt32(57, writer); break;
            case global::protocol.ActionError.UPDATE_REQUIRED: global::ProtoBuf.ProtoWriter.WriteInt32(58, writer); break;
            case global::protocol.ActionError.FACEBOOK_REMOTE: global::ProtoBuf.ProtoWriter.WriteInt32(59, writer); break;
            case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP: global::ProtoBuf.ProtoWriter.WriteInt32(60, writer); break;
            case global::protocol.ActionError.INVALID_TELEPORT_POSITION: global::ProtoBuf.ProtoWriter.WriteInt32(61, writer); break;
            case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE: global::ProtoBuf.ProtoWriter.WriteInt32(62, writer); break;
            case global::protocol.ActionError.TOO_MANY_REQUESTS: global::ProtoBuf.ProtoWriter.WriteInt32(63, writer); break;
            case global::protocol.ActionError.ENTITY_NOT_FOUND: global::ProtoBuf.ProtoWriter.WriteInt32(64, writer); break;
            case global::protocol.ActionError.CRAFTING_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(66, writer); break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS: global::ProtoBuf.ProtoWriter.WriteInt32(67, writer); break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE: global::ProtoBuf.ProtoWriter.WriteInt32(68, writer); break;
            case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION: global::ProtoBuf.ProtoWriter.WriteInt32(69, writer); break;
            case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED: global::ProtoBuf.ProtoWriter.WriteInt32(70, writer); break;
            case global::protocol.ActionError.INVALID_VITAL_STATUS: global::ProtoBuf.ProtoWriter.WriteInt32(71, writer); break;
            case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE: global::ProtoBuf.ProtoWriter.WriteInt32(72, writer); break;
            case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE: global::ProtoBuf.ProtoWriter.WriteInt32(73, writer); break;
            case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED: global::ProtoBuf.ProtoWriter.WriteInt32(74, writer); break;
            case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND: global::ProtoBuf.ProtoWriter.WriteInt32(75, writer); break;
            case global::protocol.ActionError.DUPLICATE_NICKNAME: global::ProtoBuf.ProtoWriter.WriteInt32(76, writer); break;
            case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(77, writer); break;
            case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS: global::ProtoBuf.ProtoWriter.WriteInt32(78, writer); break;
            case global::protocol.ActionError.OUTDATED_USER_INFO: global::ProtoBuf.ProtoWriter.WriteInt32(79, writer); break;
            case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED: global::ProtoBuf.ProtoWriter.WriteInt32(80, writer); break;
            case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID: global::ProtoBuf.ProtoWriter.WriteInt32(81, writer); break;
            case global::protocol.ActionError.SKIN_NOT_PURCHASED: global::ProtoBuf.ProtoWriter.WriteInt32(82, writer); break;
            case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG: global::ProtoBuf.ProtoWriter.WriteInt32(83, writer); break;
            case global::protocol.ActionError.IS_NOT_CHUNK_RENTER: global::ProtoBuf.ProtoWriter.WriteInt32(84, writer); break;
            case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(85, writer); break;
            case global::protocol.ActionError.DUPLICATE_TASK_REWARDING: global::ProtoBuf.ProtoWriter.WriteInt32(86, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR1: global::ProtoBuf.ProtoWriter.WriteInt32(87, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR2: global::ProtoBuf.ProtoWriter.WriteInt32(88, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR3: global::ProtoBuf.ProtoWriter.WriteInt32(89, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR4: global::ProtoBuf.ProtoWriter.WriteInt32(90, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR5: global::ProtoBuf.ProtoWriter.WriteInt32(91, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR6: global::ProtoBuf.ProtoWriter.WriteInt32(92, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR7: global::ProtoBuf.ProtoWriter.WriteInt32(93, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR8: global::ProtoBuf.ProtoWriter.WriteInt32(94, writer); break;
            // Any ActionError value without a case above, such as an integer cast to the enum,
            // makes ThrowEnumException raise an exception instead of being sent under some guessed
            // number.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue_error_code); break;
        }
        // Extension data is appended after the known field, so unknown fields captured by Read
        // reappear on the wire in the order they were stored.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a crafting-failure event, either into a fresh instance (obj null) or merging
    /// into the one supplied. On a merge, a message that lacks field 1 leaves the existing
    /// error_code as it was. The return value is the instance that was filled, which is the new
    /// object when none was passed.
    /// </summary>
    private static global::protocol.pCraftingFailedEvent Read(global::protocol.pCraftingFailedEvent obj, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the current field number; it is declared outside the loop so the while condition
        // can assign and test it in one step.
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, which ends
        // the loop. Fields may arrive in any order and any number of times.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Only field 1 is known; every other field number falls to the default branch and is
            // kept as extension data rather than discarded.
            switch (num)
            {
                case 1:
                    {
                        // The instance is created lazily and registered with the reader through
                        // NoteObject, so that reader-side object tracking sees the same instance
                        // this method fills and returns.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
                        // The value is read as a plain int32 so it can be checked against the wire
                        // table before it becomes an enum. A repeated field 1 simply overwrites
                        // the previous value, so the last occurrence wins.
                        int __enumValue_error_code = reader.ReadInt32();
                        // This is the inverse of the table in Write and must stay one-to-one with
                        // it. For example, reading 66 yields CRAFTING_FAILED, and writing that
                        // back yields 66 again.
                        switch (__enumValue_error_code)
                        {
                            case 1: obj.error_code = global::protocol.ActionError.USER_NOT_LOGGED_IN; break;
                            case 2: obj.error_code = global::protocol.ActionError.ACTION_UNSUPPORTED; break;
                            case 3: obj.error_code = global::protocol.ActionError.INVALID_NICKNAME; break;
                            case 4: obj.error_code = global::protocol.ActionError.INVALID_DEVICE_ID; break;
                            case 5: obj.error_code = global::protocol.ActionError.DOUBLE_LOGIN; break;
                            // Wire value 6 has no case, so a message carrying it fails in the
                            // default branch rather than decoding to an adjacent member.
                            case 7: obj.error_code = global::protocol.ActionError.BAD_CREDENTIALS; break;
                            case 8: obj.error_code = global::protocol.ActionError.MAP_NOT_JOINED; break;
                            case 9: obj.error_code = global::protocol.ActionError.DOUBLE_JOIN_MAP; break;
                            case 10: obj.error_code = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED; break;
                            case 11: obj.error_code = global::protocol.ActionError.PLAYER_MOVE_FAILED; break;
                            case 12: obj.error_code = global::protocol.ActionError.NONSUBSCRIBED_CHUNK; break;
                            case 13: obj.error_code = global::protocol.ActionError.PUT_BLOCK_FAILED; break;
                            case 14: obj.error_code = global::protocol.ActionError.INTERNAL_SERVER; break;
                            case 15: obj.error_code = global::protocol.ActionError.INVALID_CHAT_MESSAGE; break;
                            case 16: obj.error_code = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED; break;
                            case 17: obj.error_code = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE; break;
                            case 18: obj.error_code = global::protocol.ActionError.CANT_LOGOUT_ON_MAP; break;
                            case 19: obj.error_code = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK; break;
                            case 20: obj.error_code = global::protocol.ActionError.MOVE_STEP_EXCEEDED; break;
                            case 21: obj.error_code = global::protocol.ActionError.INVALID_MOVE_TIME; break;
                            case 22: obj.error_code = global::protocol.ActionError.INVALID_PLAYER_POSITION; break;
                            case 23: obj.error_code = global::protocol.ActionError.MOVE_SPEED_EXCEEDED; break;
                            case 24: obj.error_code = global::protocol.ActionError.PURCHASE_LIMIT_REACHED; break;
                            case 25: obj.error_code = global::protocol.ActionError.BANNED_USER; break;
                            case 26: obj.error_code = global::protocol.ActionError.PERMANENTLY_BANNED_USER; break;
                            case 27: obj.error_code = global::protocol.ActionError.BAD_WORD; break;
                            case 28: obj.error_code = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION; break;
                            case 29: obj.error_code = global::protocol.ActionError.INVALID_BLOCK_INDEX; break;
                            case 30: obj.error_code = global::protocol.ActionError.INVALID_BLOCK_TYPE; break;
                            case 31: obj.error_code = global::protocol.ActionError.INVALID_BLOCK_DATA; break;
                            case 32: obj.error_code = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED; break;
                            case 33: obj.error_code = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED; break;
                            case 34: obj.error_code = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION; break;
                            case 35: obj.error_code = global::protocol.ActionError.INVALID_BASEMENT; break;
                            case 36: obj.error_code = global::protocol.ActionError.INVALID_PLACEMENT; break;
                            case 37: obj.error_code = global::protocol.ActionError.IMMUTABLE_BLOCK; break;
                            case 38: obj.error_code = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION; break;
                            case 39: obj.error_code = global::protocol.ActionError.INSUFFICIENT_FUNDS; break;
                            case 40: obj.error_code = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION; break;
                            case 42: obj.error_code = global::protocol.ActionError.DUPLICATE_TRANSACTION; break;
                            case 43: obj.error_code = global::protocol.ActionError.USER_NOT_FOUND; break;
                            case 44: obj.error_code = global::protocol.ActionError.DB_TRANSACTION_FAILED; break;
                            case 45: obj.error_code = global::protocol.ActionError.ILLEGAL_COINS_VALUE; break;
                            case 46: obj.error_code = global::protocol.ActionError.INVALID_TRANSACTION_ID; break;
                            case 47: obj.error_code = global::protocol.ActionError.FORBIDDEN_RENT_ZONE; break;
                            case 48: obj.error_code = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE; break;
                            case 49: obj.error_code = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT; break;
                            case 51: obj.error_code = global::protocol.ActionError.INVALID_REQUEST; break;
                            case 52: obj.error_code = global::protocol.ActionError.CONNECTION_ERROR; break;
                            case 53: obj.error_code = global::protocol.ActionError.UNKNOWN_USER; break;
                            case 54: obj.error_code = global::protocol.ActionError.UNUSABLE_BLOCK_USED; break;
                            case 55: obj.error_code = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED; break;
                            case 56: obj.error_code = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED; break;
                            case 57: obj.error_code = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP; break;
                            case 58: obj.error_code = global::protocol.ActionError.UPDATE_REQUIRED; break;
                            case 59: obj.error_code = global::protocol.ActionError.FACEBOOK_REMOTE; break;
                            case 60: obj.error_code = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP; break;
                            case 61: obj.error_code = global::protocol.ActionError.INVALID_TELEPORT_POSITION; break;
                            case 62: obj.error_code = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE; break;
                            case 63: obj.error_code = global::protocol.ActionError.TOO_MANY_REQUESTS; break;
                            case 64: obj.error_code = global::protocol.ActionError.ENTITY_NOT_FOUND; break;
                            case 66: obj.error_code = global::protocol.ActionError.CRAFTING_FAILED; break;
                            case 67: obj.error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS; break;
                            case 68: obj.error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE; break;
                            case 69: obj.error_code = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION; break;
                            case 70: obj.error_code = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED; break;
                            case 71: obj.error_code = global::protocol.ActionError.INVALID_VITAL_STATUS; break;
                            case 72: obj.error_code = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE; break;
                            case 73: obj.error_code = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE; break;
                            case 74: obj.error_code = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED; break;
                            case 75: obj.error_code = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND; break;
                            case 76: obj.error_code = global::protocol.ActionError.DUPLICATE_NICKNAME; break;
                            case 77: obj.error_code = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED; break;
                            case 78: obj.error_code = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS; break;
                            case 79: obj.error_code = global::protocol.ActionError.OUTDATED_USER_INFO; break;
                            case 80: obj.error_code = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED; break;
                            case 81: obj.error_code = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID; break;
                            case 82: obj.error_code = global::protocol.ActionError.SKIN_NOT_PURCHASED; break;
                            case 83: obj.error_code = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG; break;
                            case 84: obj.error_code = global::protocol.ActionError.IS_NOT_CHUNK_RENTER; break;
                            case 85: obj.error_code = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED; break;
                            case 86: obj.error_code = global::protocol.ActionError.DUPLICATE_TASK_REWARDING; break;
                            case 87: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR1; break;
                            case 88: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR2; break;
                            case 89: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR3; break;
                            case 90: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR4; break;
                            case 91: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR5; break;
                            case 92: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR6; break;
                            case 93: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR7; break;
                            case 94: obj.error_code = global::protocol.ActionError.UNKNOWN_ERROR8; break;
                            // Numbers outside the table, including 0, negatives, the gaps and
                            // anything above 94, raise an exception naming ActionError and the
                            // offending value. They are not stored as unknown enum values.
                            default: reader.ThrowEnumException(typeof(global::protocol.ActionError), __enumValue_error_code); break;
                        }
                        // Leaves only the inner switch; the outer while continues with the next
                        // field header.
                        break;
                    }
                // Unknown field numbers land here, so a newer message with extra fields still
                // parses.
                default:
                    // The instance must exist before AppendExtensionData can attach the raw bytes,
                    // so it is created here too if field 1 has not been seen yet.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
                    // Stores the unread field on obj so the Write above can emit it again via
                    // AppendExtensionData, which keeps relaying code from dropping data it does
                    // not understand.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message never enters the loop, so this guarantees a non-null, registered
        // instance is returned. error_code then keeps whatever value the constructor gave it.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
        // Returns either the caller's object, now merged, or the newly created one; callers must
        // use this return value when they passed null.
        return obj;
    }
    /// <summary>
    /// Serializes a crafting recipe in field order 1 to 6. Scalars id, category and
    /// requires_workbench are always emitted. result and ingredients are emitted only when
    /// non-null, and check_metadata only when its Specified flag is set. The caller must pass a
    /// non-null obj.
    /// </summary>
    private static void Write(global::protocol.pCraftingRecipe obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check rejects subclasses, as in the event writer, so fields declared only
        // on a subclass can never be silently dropped.
        if ((object)obj.GetType() != (object)typeof(global::protocol.pCraftingRecipe)) ThrowUnexpectedSubtype(typeof(global::protocol.pCraftingRecipe), obj.GetType());
        // The id is written on every call, including when it is 0, so a reader always sees field 1
        // for a recipe.
        int __value_id = obj.id;
        // Variant wire type means the int32 is varint-encoded. Negative ids therefore take the
        // full ten bytes that protobuf uses for negative int32 varints.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(__value_id, writer);
        // The category follows the same explicit-table approach as ActionError: the switch decides
        // the wire number, not the enum's integer value.
        global::protocol.pCraftingRecipeCategory __enumValue_category = obj.category;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // The mapping runs from BLOCK = 1 through the fourth unknown category = 9, with no gaps.
        // For example, FOOD goes out as header (2, Variant) and then varint 4.
        switch (__enumValue_category)
        {
            case global::protocol.pCraftingRecipeCategory.BLOCK: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.pCraftingRecipeCategory.TOOL: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.pCraftingRecipeCategory.ARMOR: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.pCraftingRecipeCategory.FOOD: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.pCraftingRecipeCategory.OTHER: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case global::protocol.pCraftingRecipeCategory.UNKNOWN_CRAFTING_RECIPE_CATEGORY1: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
            case global::protocol.pCraftingRecipeCategory.UNKNOWN_CRAFTING_RECIPE_CATEGORY2: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.pCraftingRecipeCategory.UNKNOWN_CRAFTING_RECIPE_CATEGORY3: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case global::protocol.pCraftingRecipeCategory.UNKNOWN_CRAFTING_RECIPE_CATEGORY4: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            // A category value outside the nine listed members throws after the field-2 header has
            // already been written, so the writer is left mid-field.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue_category); break;
        }
        // The bool is written unconditionally as a varint 0 or 1, so false is present on the wire
        // rather than omitted.
        bool __value_requires_workbench = obj.requires_workbench;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(__value_requires_workbench, writer);
        // The result stack is a nested message. A null result writes nothing at all, and a reader
        // will then see no field 4.
        global::protocol.pItemStack __obj_result = obj.result;
        // A single token variable serves both the result and every ingredient. This works only
        // because each StartSubItem is closed by its EndSubItem before the next one starts.
        global::ProtoBuf.SubItemToken __token__obj_result;
        if (__obj_result != null)
        {
            // WireType.String is protobuf's length-delimited type, which is how nested messages
            // are framed.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed region and returns the token that EndSubItem
            // needs to close it, so the two calls must always be paired around the nested Write.
            __token__obj_result = global::ProtoBuf.ProtoWriter.StartSubItem(__obj_result, writer);
            // Overload resolution on the static type pItemStack picks the item-stack serializer,
            // which writes its own fields inside the region opened above.
            Write(__obj_result, writer);
            // Closing the sub-item is what fixes the nested message's length. Skipping it or
            // closing out of order would corrupt every field written after it.
            global::ProtoBuf.ProtoWriter.EndSubItem(__token__obj_result, writer);
        }
        // Ingredients form a repeated field. A null list and an empty list both produce zero
        // occurrences of field 5, so a reader cannot tell the two apart.
        System.Collections.Generic.List<global::protocol.pItemStack> __lst_ingredients = obj.ingredients;
        // The null check is required because foreach over a null list would throw.
        if (__lst_ingredients != null)
        {
            // Each element is written as its own field-5 occurrence rather than as one packed
            // block. Three ingredients therefore give three (5, String) headers, each followed by
            // its own length-delimited item stack, in list order.
            foreach (var __value_ingredients in __lst_ingredients)
            {
                // The header must be repeated per element, since an unpacked repeated field marks
                // every element with its field number.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                // The token from the result field is overwritten here. That is harmless because
                // that sub-item was already closed before this loop began.
                __token__obj_result = global::ProtoBuf.ProtoWriter.StartSubItem(__value_ingredients, writer);
                Write(__value_ingredients, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token__obj_result, writer);
            }
        }
        // check_metadata is optional on the wire. The Specified flag, not the bool's value,
        // decides whether field 6 appears, so a Specified false is still written and an
        // unspecified true is omitted.
        if (obj.check_metadataSpecified)
        {
            // The flag is checked first, so this read happens only when the field will actually be
            // emitted.
            bool __value_check_metadata = obj.check_metadata;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(__value_check_metadata, writer);
        }
        // Extension data goes last, after field 6, so unknown fields preserved from an earlier
        // read follow all known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
