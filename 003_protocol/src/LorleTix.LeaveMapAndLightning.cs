/*
 * Hand-written protobuf-net serializers for several network messages, written as static Read and
 * Write overloads on a partial TypeModel subclass. Each Write first insists on the exact runtime
 * type, then emits fields as header-plus-value pairs in ascending field-number order, and finishes
 * by re-emitting any extension data the instance holds. Each Read loops over field headers until
 * the reader reports no more, creates the target object lazily on the first field (or at the end
 * if none came), and routes unknown fields into extension data. Nested messages go through
 * StartSubItem/EndSubItem pairs that call another Read or Write overload of this same class, and
 * enum fields are checked against a fixed list of named values in both directions.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a pJoinMapSucceededEvent from the reader, or creates one when instance is null. Only
    /// fields 2 (tick) and 3 (player_info) are decoded; every other field number, field 1 included,
    /// falls to the default branch and is kept as extension data rather than rejected. A field that
    /// appears twice overwrites the earlier value, so the last occurrence on the wire wins.
    /// </summary>
    private static pJoinMapSucceededEvent Read(pJoinMapSucceededEvent instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-message,
        // which ends the loop; the returned number chooses the branch below.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 2:
                    // The object is allocated only once a field actually arrives, and NoteObject
                    // registers it with the reader right after creation so the reader can track it
                    // as the object currently being built. The same guard is repeated in every
                    // branch because any of them can be the first field seen.
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    // Field 2 is decoded as a 64-bit varint; a repeated field 2 simply replaces
                    // the previous tick.
                    instance.tick = source.ReadInt64();
                    break;
                case 3:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    {
                        // The nested player info is length-delimited: StartSubItem limits the
                        // reader to that sub-message, the pPlayerInfo overload of Read consumes it
                        // with the current player_info as its target, and EndSubItem takes the
                        // same token to restore the outer position. The three calls must stay
                        // paired in this order or the reader loses its place in the outer message.
                        SubItemToken tok3 = ProtoReader.StartSubItem(source); pPlayerInfo playerInfo = Read(instance.player_info, source); ProtoReader.EndSubItem(tok3, source);
                        // A null result leaves the existing player_info untouched instead of
                        // clearing it.
                        if (playerInfo != null) instance.player_info = playerInfo;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    // Unrecognised fields are buffered on the instance so that a later Write of
                    // the same object can emit them again unchanged.
                    source.AppendExtensionData(instance);
                    break;
            }
        // An empty message (the loop ends at once) still produces a fresh object, so this method
        // never returns null.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
        }
        return instance;
    }
    /// <summary>
    /// pLeaveMapAction has no declared fields, so its encoding consists only of whatever extension
    /// data the instance carries; a freshly built instance writes zero bytes.
    /// </summary>
    private static void Write(pLeaveMapAction instance, ProtoWriter dest)
    {
        // The exact-type check rejects subclasses: this writer only knows this type's layout, and
        // serialising a derived object here would silently drop its extra members, so it throws
        // instead.
        if (instance.GetType() != typeof(pLeaveMapAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pLeaveMapAction), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field number reaching this reader goes to the default branch, so all incoming content
    /// is preserved as extension data; the result is an empty new object when nothing was sent.
    /// </summary>
    private static pLeaveMapAction Read(pLeaveMapAction instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapAction(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLeaveMapAction(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes pLeaveMapFailedEvent as a single field 1 holding error_code as an int32 varint,
    /// followed by any extension data. Field 1 is written unconditionally, even when error_code
    /// holds its default value.
    /// </summary>
    private static void Write(pLeaveMapFailedEvent instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLeaveMapFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(pLeaveMapFailedEvent), instance.GetType());
        // The header goes out before the value is validated, so if the enum check below throws,
        // the output already holds a dangling field header and the stream should not be reused.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Every listed case writes the same integer cast; the switch only serves to confirm
        // error_code is one of the named ActionError members. A value outside that list, for
        // example one produced by casting an arbitrary int to ActionError, reaches the default
        // branch.
        switch (instance.error_code)
        {
            case ActionError.USER_NOT_LOGGED_IN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_UNSUPPORTED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_NICKNAME: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_DEVICE_ID: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DOUBLE_LOGIN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.BAD_CREDENTIALS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.MAP_NOT_JOINED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DOUBLE_JOIN_MAP: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PLAYER_LIMIT_EXCEEDED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PLAYER_MOVE_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NONSUBSCRIBED_CHUNK: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PUT_BLOCK_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INTERNAL_SERVER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_CHAT_MESSAGE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_HAND_ITEM_CHANGE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.CANT_LOGOUT_ON_MAP: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.MOVE_STEP_EXCEEDED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_MOVE_TIME: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_PLAYER_POSITION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.MOVE_SPEED_EXCEEDED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PURCHASE_LIMIT_REACHED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.BANNED_USER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PERMANENTLY_BANNED_USER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.BAD_WORD: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.SPAWN_ZONE_RESTRICTION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_BLOCK_INDEX: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_BLOCK_TYPE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_BLOCK_DATA: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PUT_BLOCK_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.BASEMENT_NOT_SPECIFIED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ILLEGAL_BLOCK_POSITION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_BASEMENT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_PLACEMENT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.IMMUTABLE_BLOCK: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.IMMUTABLE_BLOCK_POSITION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INSUFFICIENT_FUNDS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PRIVATE_CHUNK_RESTRICTION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DUPLICATE_TRANSACTION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.USER_NOT_FOUND: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DB_TRANSACTION_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ILLEGAL_COINS_VALUE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_TRANSACTION_ID: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.FORBIDDEN_RENT_ZONE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_REMOTE_SERVICE_RESPONSE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_PURCHASE_RECEIPT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_REQUEST: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.CONNECTION_ERROR: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_USER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNUSABLE_BLOCK_USED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NEIGHBOUR_CHUNK_NOT_LOADED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PROTOCOL_SETUP_REQUIRED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DOUBLE_PROTOCOL_SETUP: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UPDATE_REQUIRED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.FACEBOOK_REMOTE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NEIGHBOUR_NOT_ON_MAP: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_TELEPORT_POSITION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.REMOTE_SERVICE_UNAVAILABLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.TOO_MANY_REQUESTS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ENTITY_NOT_FOUND: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.CRAFTING_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NOT_ENOUGH_INVENTORY_ITEMS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NOT_ENOUGH_INVENTORY_SPACE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVENTORY_CONSTRAINT_VIOLATION: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.HIT_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.INVALID_VITAL_STATUS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.CANT_LEAVE_MAP_IN_BATTLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PORTAL_IS_UNAVAILABLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.FIGHTING_IS_NOT_ALLOWED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DUPLICATE_NICKNAME: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ITEM_STACK_VALIDATION_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.NOT_READY_FOR_CHUNK_ACTIONS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.OUTDATED_USER_INFO: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACCOUNT_LIMIT_REACHED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_STANDARD_SKIN_ID: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.SKIN_NOT_PURCHASED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.CHUNK_TITLE_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.IS_NOT_CHUNK_RENTER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.APPLY_ITEM_TO_BLOCK_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.DUPLICATE_TASK_REWARDING: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR1: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR2: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR3: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR4: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR5: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR6: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR7: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.UNKNOWN_ERROR8: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            // Unnamed enum values throw from the writer rather than being sent as raw integers.
            default: ProtoWriter.ThrowEnumException(dest, instance.error_code); break;
        }
        // Extension data is appended after the declared field, so any preserved unknown fields
        // follow field 1 on the wire.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads pLeaveMapFailedEvent, translating the raw integer in field 1 into an ActionError
    /// through an explicit table and keeping all other fields as extension data.
    /// </summary>
    private static pLeaveMapFailedEvent Read(pLeaveMapFailedEvent instance, ProtoReader source)
    {
        // Holds the decoded code until the table lookup finishes; if field 1 never arrives, this
        // default is never assigned and instance.error_code keeps whatever the constructor gave
        // it.
        ActionError error_code = default(ActionError);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
                    }
                    // The wire value is an int32 varint; it is checked below before being turned
                    // into an enum.
                    int rawValue = source.ReadInt32();
                    // Accepted raw values are 1 through 94 except 6, 41, 50 and 65, which have no
                    // case; 0, negatives, those gaps and anything above 94 all throw. For example
                    // raw 72 maps to CANT_LEAVE_MAP_IN_BATTLE, while raw 6 falls between
                    // DOUBLE_LOGIN (5) and BAD_CREDENTIALS (7) and reaches the default branch.
                    switch (rawValue)
                    {
                        case 1: error_code = ActionError.USER_NOT_LOGGED_IN; break;
                        case 2: error_code = ActionError.ACTION_UNSUPPORTED; break;
                        case 3: error_code = ActionError.INVALID_NICKNAME; break;
                        case 4: error_code = ActionError.INVALID_DEVICE_ID; break;
                        case 5: error_code = ActionError.DOUBLE_LOGIN; break;
                        case 7: error_code = ActionError.BAD_CREDENTIALS; break;
                        case 8: error_code = ActionError.MAP_NOT_JOINED; break;
                        case 9: error_code = ActionError.DOUBLE_JOIN_MAP; break;
                        case 10: error_code = ActionError.PLAYER_LIMIT_EXCEEDED; break;
                        case 11: error_code = ActionError.PLAYER_MOVE_FAILED; break;
                        case 12: error_code = ActionError.NONSUBSCRIBED_CHUNK; break;
                        case 13: error_code = ActionError.PUT_BLOCK_FAILED; break;
                        case 14: error_code = ActionError.INTERNAL_SERVER; break;
                        case 15: error_code = ActionError.INVALID_CHAT_MESSAGE; break;
                        case 16: error_code = ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED; break;
                        case 17: error_code = ActionError.INVALID_HAND_ITEM_CHANGE; break;
                        case 18: error_code = ActionError.CANT_LOGOUT_ON_MAP; break;
                        case 19: error_code = ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK; break;
                        case 20: error_code = ActionError.MOVE_STEP_EXCEEDED; break;
                        case 21: error_code = ActionError.INVALID_MOVE_TIME; break;
                        case 22: error_code = ActionError.INVALID_PLAYER_POSITION; break;
                        case 23: error_code = ActionError.MOVE_SPEED_EXCEEDED; break;
                        case 24: error_code = ActionError.PURCHASE_LIMIT_REACHED; break;
                        case 25: error_code = ActionError.BANNED_USER; break;
                        case 26: error_code = ActionError.PERMANENTLY_BANNED_USER; break;
                        case 27: error_code = ActionError.BAD_WORD; break;
                        case 28: error_code = ActionError.SPAWN_ZONE_RESTRICTION; break;
                        case 29: error_code = ActionError.INVALID_BLOCK_INDEX; break;
                        case 30: error_code = ActionError.INVALID_BLOCK_TYPE; break;
                        case 31: error_code = ActionError.INVALID_BLOCK_DATA; break;
                        case 32: error_code = ActionError.PUT_BLOCK_DISTANCE_EXCEEDED; break;
                        case 33: error_code = ActionError.BASEMENT_NOT_SPECIFIED; break;
                        case 34: error_code = ActionError.ILLEGAL_BLOCK_POSITION; break;
                        case 35: error_code = ActionError.INVALID_BASEMENT; break;
                        case 36: error_code = ActionError.INVALID_PLACEMENT; break;
                        case 37: error_code = ActionError.IMMUTABLE_BLOCK; break;
                        case 38: error_code = ActionError.IMMUTABLE_BLOCK_POSITION; break;
                        case 39: error_code = ActionError.INSUFFICIENT_FUNDS; break;
                        case 40: error_code = ActionError.PRIVATE_CHUNK_RESTRICTION; break;
                        case 42: error_code = ActionError.DUPLICATE_TRANSACTION; break;
                        case 43: error_code = ActionError.USER_NOT_FOUND; break;
                        case 44: error_code = ActionError.DB_TRANSACTION_FAILED; break;
                        case 45: error_code = ActionError.ILLEGAL_COINS_VALUE; break;
                        case 46: error_code = ActionError.INVALID_TRANSACTION_ID; break;
                        case 47: error_code = ActionError.FORBIDDEN_RENT_ZONE; break;
                        case 48: error_code = ActionError.INVALID_REMOTE_SERVICE_RESPONSE; break;
                        case 49: error_code = ActionError.INVALID_PURCHASE_RECEIPT; break;
                        case 51: error_code = ActionError.INVALID_REQUEST; break;
                        case 52: error_code = ActionError.CONNECTION_ERROR; break;
                        case 53: error_code = ActionError.UNKNOWN_USER; break;
                        case 54: error_code = ActionError.UNUSABLE_BLOCK_USED; break;
                        case 55: error_code = ActionError.NEIGHBOUR_CHUNK_NOT_LOADED; break;
                        case 56: error_code = ActionError.PROTOCOL_SETUP_REQUIRED; break;
                        case 57: error_code = ActionError.DOUBLE_PROTOCOL_SETUP; break;
                        case 58: error_code = ActionError.UPDATE_REQUIRED; break;
                        case 59: error_code = ActionError.FACEBOOK_REMOTE; break;
                        case 60: error_code = ActionError.NEIGHBOUR_NOT_ON_MAP; break;
                        case 61: error_code = ActionError.INVALID_TELEPORT_POSITION; break;
                        case 62: error_code = ActionError.REMOTE_SERVICE_UNAVAILABLE; break;
                        case 63: error_code = ActionError.TOO_MANY_REQUESTS; break;
                        case 64: error_code = ActionError.ENTITY_NOT_FOUND; break;
                        case 66: error_code = ActionError.CRAFTING_FAILED; break;
                        case 67: error_code = ActionError.NOT_ENOUGH_INVENTORY_ITEMS; break;
                        case 68: error_code = ActionError.NOT_ENOUGH_INVENTORY_SPACE; break;
                        case 69: error_code = ActionError.INVENTORY_CONSTRAINT_VIOLATION; break;
                        case 70: error_code = ActionError.HIT_DISTANCE_EXCEEDED; break;
                        case 71: error_code = ActionError.INVALID_VITAL_STATUS; break;
                        case 72: error_code = ActionError.CANT_LEAVE_MAP_IN_BATTLE; break;
                        case 73: error_code = ActionError.PORTAL_IS_UNAVAILABLE; break;
                        case 74: error_code = ActionError.FIGHTING_IS_NOT_ALLOWED; break;
                        case 75: error_code = ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND; break;
                        case 76: error_code = ActionError.DUPLICATE_NICKNAME; break;
                        case 77: error_code = ActionError.ITEM_STACK_VALIDATION_FAILED; break;
                        case 78: error_code = ActionError.NOT_READY_FOR_CHUNK_ACTIONS; break;
                        case 79: error_code = ActionError.OUTDATED_USER_INFO; break;
                        case 80: error_code = ActionError.ACCOUNT_LIMIT_REACHED; break;
                        case 81: error_code = ActionError.UNKNOWN_STANDARD_SKIN_ID; break;
                        case 82: error_code = ActionError.SKIN_NOT_PURCHASED; break;
                        case 83: error_code = ActionError.CHUNK_TITLE_TOO_LONG; break;
                        case 84: error_code = ActionError.IS_NOT_CHUNK_RENTER; break;
                        case 85: error_code = ActionError.APPLY_ITEM_TO_BLOCK_FAILED; break;
                        case 86: error_code = ActionError.DUPLICATE_TASK_REWARDING; break;
                        case 87: error_code = ActionError.UNKNOWN_ERROR1; break;
                        case 88: error_code = ActionError.UNKNOWN_ERROR2; break;
                        case 89: error_code = ActionError.UNKNOWN_ERROR3; break;
                        case 90: error_code = ActionError.UNKNOWN_ERROR4; break;
                        case 91: error_code = ActionError.UNKNOWN_ERROR5; break;
                        case 92: error_code = ActionError.UNKNOWN_ERROR6; break;
                        case 93: error_code = ActionError.UNKNOWN_ERROR7; break;
                        case 94: error_code = ActionError.UNKNOWN_ERROR8; break;
                        // An unlisted value aborts the whole read with an exception instead of
                        // storing an out-of-range enum.
                        default: source.ThrowEnumException(typeof(ActionError), rawValue); break;
                    }
                    // The assignment only runs after a successful lookup, so a failed lookup never
                    // leaves a partial value on the instance.
                    instance.error_code = error_code;
                    break;
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
                    }
                    // Field numbers other than 1 are buffered as extension data, matching the
                    // other readers here.
                    source.AppendExtensionData(instance);
                    break;
            }
        // A message with no fields still yields a new object, never null.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes pLightning as field 1 strikes_count then field 2 ttl, both int32 varints and both
    /// always written, even when zero, followed by extension data. A negative int32 is encoded as a
    /// sign-extended varint and therefore takes ten bytes on the wire.
    /// </summary>
    private static void Write(pLightning instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLightning)) TypeModel.ThrowUnexpectedSubtype(typeof(pLightning), instance.GetType());
        // One local is reused for both values; each is loaded just before its own header and value
        // are written.
        int num = instance.strikes_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = instance.ttl;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // Any unknown fields kept from an earlier read are emitted after the two declared fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads pLightning, decoding field 1 into strikes_count and field 2 into ttl, each as an int32
    /// varint; repeats overwrite, and other field numbers go to extension data.
    /// </summary>
    private static pLightning Read(pLightning instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    // strikes_count is taken as read, with no range check.
                    instance.strikes_count = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    // ttl is likewise stored without validation.
                    instance.ttl = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // No fields at all still gives a default-constructed pLightning.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLightning(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes pLoginAction: field 1 is the credentials type enum, then fields 2 and 3 carry the
    /// guest and facebook credential sub-messages when present, then extension data. Nothing here
    /// requires that exactly one credentials object be set; both, one or neither may be written.
    /// </summary>
    private static void Write(pLoginAction instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLoginAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pLoginAction), instance.GetType());
        // The type header is written before the enum check, so an unnamed value throws with a
        // header already in the output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Only GUEST and FACEBOOK are accepted; both cases write the same integer cast, and any
        // other value throws.
        switch (instance.type)
        {
            case pCredentialsType.GUEST: ProtoWriter.WriteInt32((int)(instance.type), dest); break;
            case pCredentialsType.FACEBOOK: ProtoWriter.WriteInt32((int)(instance.type), dest); break;
            default: ProtoWriter.ThrowEnumException(dest, instance.type); break;
        }
        // A null credentials object is skipped entirely, so the field is absent from the output
        // rather than written as an empty message.
        if (instance.guest_login_credentials != null)
        {
            // WireType.String marks a length-delimited field, the encoding used for nested
            // messages.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem opens the nested message and returns a token; the matching overload of
            // Write fills the body, and EndSubItem with the same token closes it so the length
            // prefix matches the bytes written.
            SubItemToken token = ProtoWriter.StartSubItem(instance.guest_login_credentials, dest);
            Write(instance.guest_login_credentials, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if (instance.facebook_login_credentials != null)
        {
            // Field 3 follows the same null check and sub-item pattern for the facebook
            // credentials.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(instance.facebook_login_credentials, dest);
            Write(instance.facebook_login_credentials, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Preserved unknown fields are written last, after all declared fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
