/*
 * Serializes and deserializes protocol messages on a protobuf-net TypeModel through static Write
 * and Read overloads that are picked by parameter type. Message writers check the exact runtime
 * type and emit each list entry as a length-delimited sub-item, recursing into the entry type's
 * own Write overload. They then append any stored extension data. Readers loop over field headers,
 * create the message lazily on the first field or at the end, register it with the reader, and
 * copy unknown fields into extension data. The enum types are converted through explicit switch
 * tables, so the wire numbers are fixed here rather than taken from the enums' underlying values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{

    /// <summary>
    /// Writes a status-effect list message. Every entry becomes field 1 with wire type String, a
    /// length-prefixed nested message. A null list writes no field 1, so a null list and an empty
    /// list produce identical bytes.
    /// </summary>
    private static void Write(pStatusEffects obj, ProtoWriter dest)
    {
        // Exact-type check: an instance of a subclass throws rather than being written with only
        // the fields handled here.
        if (obj.GetType() != typeof(pStatusEffects)) TypeModel.ThrowUnexpectedSubtype(typeof(pStatusEffects), obj.GetType());
        if (obj.status_effects != null) {
            // Walks the List with its struct enumerator inside try/finally, the same shape foreach
            // produces. Adding or removing entries during the loop makes MoveNext throw.
            List<pStatusEffect>.Enumerator enumerator = obj.status_effects.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pStatusEffect current = enumerator.Current;
                    // Header, StartSubItem, nested Write and EndSubItem must run in this order.
                    // The token from StartSubItem is what lets EndSubItem settle the length prefix
                    // of the entry just written, so skipping or reordering these calls corrupts
                    // the stream.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    // Overload resolution sends this to the pStatusEffect writer, not back to this
                    // method.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Fields that an earlier read did not recognize were kept as extension data on the
        // instance. They are written after the known fields, so unknown fields survive a
        // read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a status-effect list message into obj, or into a new instance when obj is null.
    /// ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which ends
    /// the loop.
    /// </summary>
    private static pStatusEffects Read(pStatusEffects obj, ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0) {
            switch (fieldNum) {
                default:
                    // Even an unrecognized field forces the instance to exist, because extension
                    // data is stored on the instance itself.
                    if (obj == null) {
                        obj = new pStatusEffects();
                        // The new instance is registered with the reader immediately, before any
                        // of its fields are consumed.
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Copies the raw bytes of the unrecognized field into the instance's extension
                    // storage, which the writer above appends again.
                    source.AppendExtensionData(obj);
                break;
                case 1:
                    if (obj == null) {
                        var newObj = new pStatusEffects();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    List<pStatusEffect> statusEffects = obj.status_effects;
                    if (statusEffects == null)
                        statusEffects = (new List<pStatusEffect>());
                    // Captures the current field number so the do/while keeps taking consecutive
                    // entries with that number. With three entries encoded back to back as field
                    // 1, the outer header supplies the first entry and TryReadFieldHeader(1)
                    // succeeds twice more. It then fails at a different field or at the end,
                    // leaving that header for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<pStatusEffect> list2 = statusEffects;
                        // StartSubItem limits the nested Read to this entry's length prefix, and
                        // EndSubItem checks that the prefix was consumed before the next header is
                        // read.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        // The element reader is called with a null target and returns the entry
                        // that gets added.
                        pStatusEffect item = Read((pStatusEffect)null, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        list2.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still yields a
        // registered empty instance instead of null.
        if (obj == null) {
            var newObj = new pStatusEffects();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }

    /// <summary>
    /// Writes a status-effect type as field 1 followed by a varint taken from a fixed table, from
    /// HUNGER = 1 and REGENERATION = 2 up to UNKNOWN_STATUS_EFFECT3 = 20. The number comes from the
    /// case label, so renumbering the enum's members does not change the encoding.
    /// </summary>
    private static void Write(pStatusEffectType obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj) {
            default:
                // A value with no case, such as an integer cast to the enum, is passed to
                // ThrowEnumException. By then the field header has already been written.
                ProtoWriter.ThrowEnumException(dest, obj);
            return;
            case pStatusEffectType.HUNGER:
                // HUNGER, the first table entry, writes 1; nothing in this table writes 0.
                ProtoWriter.WriteInt32(1, dest);
            return;
            case pStatusEffectType.REGENERATION:
                ProtoWriter.WriteInt32(2, dest);
            return;
            case pStatusEffectType.DAMAGE_RESISTANCE:
                ProtoWriter.WriteInt32(3, dest);
            return;
            case pStatusEffectType.FIRE_RESISTANCE:
                ProtoWriter.WriteInt32(4, dest);
            return;
            case pStatusEffectType.POISON:
                ProtoWriter.WriteInt32(5, dest);
            return;
            case pStatusEffectType.ABSORPTION:
                ProtoWriter.WriteInt32(6, dest);
            return;
            case pStatusEffectType.NAUSEA:
                ProtoWriter.WriteInt32(7, dest);
            return;
            case pStatusEffectType.MOVEMENT_SPEED:
                ProtoWriter.WriteInt32(8, dest);
            return;
            case pStatusEffectType.STRENGTH:
                ProtoWriter.WriteInt32(9, dest);
            return;
            case pStatusEffectType.INVISIBILITY:
                ProtoWriter.WriteInt32(10, dest);
            return;
            case pStatusEffectType.WEAKNESS:
                ProtoWriter.WriteInt32(11, dest);
            return;
            case pStatusEffectType.SLOWNESS:
                ProtoWriter.WriteInt32(12, dest);
            return;
            case pStatusEffectType.INSTANT_HEALTH:
                ProtoWriter.WriteInt32(13, dest);
            return;
            case pStatusEffectType.INSTANT_DAMAGE:
                ProtoWriter.WriteInt32(14, dest);
            return;
            case pStatusEffectType.JUMP_BOOST:
                ProtoWriter.WriteInt32(15, dest);
            return;
            case pStatusEffectType.WATER_BREATHING:
                ProtoWriter.WriteInt32(16, dest);
            return;
            case pStatusEffectType.NIGHT_VISION:
                ProtoWriter.WriteInt32(17, dest);
            return;
            case pStatusEffectType.UNKNOWN_STATUS_EFFECT1:
                ProtoWriter.WriteInt32(18, dest);
            return;
            case pStatusEffectType.UNKNOWN_STATUS_EFFECT2:
                ProtoWriter.WriteInt32(19, dest);
            return;
            case pStatusEffectType.UNKNOWN_STATUS_EFFECT3:
                ProtoWriter.WriteInt32(20, dest);
            return;
        }
    }

    /// <summary>
    /// Reads one varint and maps it back through the same table the writer uses. For example, 5
    /// yields POISON and 17 yields NIGHT_VISION, so writing and then reading any listed value
    /// returns the same member.
    /// </summary>
    private static pStatusEffectType Read(pStatusEffectType obj, ProtoReader source)
    {
        // result starts at the enum's default value and changes only when a case matches.
        pStatusEffectType result = default(pStatusEffectType);
        var num = source.ReadInt32();
        switch (num) {
            default:
                // Numbers outside 1 to 20, including 0 and negative values, are passed to
                // ThrowEnumException along with the target type.
                source.ThrowEnumException(typeof(pStatusEffectType), num);
            break;
            case 1:
                result = pStatusEffectType.HUNGER;
            break;
            case 2:
                result = pStatusEffectType.REGENERATION;
            break;
            case 3:
                result = pStatusEffectType.DAMAGE_RESISTANCE;
            break;
            case 4:
                result = pStatusEffectType.FIRE_RESISTANCE;
            break;
            case 5:
                result = pStatusEffectType.POISON;
            break;
            case 6:
                result = pStatusEffectType.ABSORPTION;
            break;
            case 7:
                result = pStatusEffectType.NAUSEA;
            break;
            case 8:
                result = pStatusEffectType.MOVEMENT_SPEED;
            break;
            case 9:
                result = pStatusEffectType.STRENGTH;
            break;
            case 10:
                result = pStatusEffectType.INVISIBILITY;
            break;
            case 11:
                result = pStatusEffectType.WEAKNESS;
            break;
            case 12:
                result = pStatusEffectType.SLOWNESS;
            break;
            case 13:
                result = pStatusEffectType.INSTANT_HEALTH;
            break;
            case 14:
                result = pStatusEffectType.INSTANT_DAMAGE;
            break;
            case 15:
                result = pStatusEffectType.JUMP_BOOST;
            break;
            case 16:
                result = pStatusEffectType.WATER_BREATHING;
            break;
            case 17:
                result = pStatusEffectType.NIGHT_VISION;
            break;
            case 18:
                result = pStatusEffectType.UNKNOWN_STATUS_EFFECT1;
            break;
            case 19:
                result = pStatusEffectType.UNKNOWN_STATUS_EFFECT2;
            break;
            case 20:
                result = pStatusEffectType.UNKNOWN_STATUS_EFFECT3;
            break;
        }
        return result;
    }

    /// <summary>
    /// Writes a subscribe request whose content is a list of chunk positions. Each position is
    /// written as a length-delimited field 1 sub-item through the pChunkPosition overload, and a
    /// null list writes nothing for field 1.
    /// </summary>
    private static void Write(pSubscribeChunksAction obj, ProtoWriter dest)
    {
        // Same exact-type rule as the status-effect writer: a subclass instance throws before any
        // bytes are written.
        if (obj.GetType() != typeof(pSubscribeChunksAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pSubscribeChunksAction), obj.GetType());
        if (obj.chunk_positions != null) {
            // Iterates the list without copying it, so entries are written in list order. Changing
            // the list during the loop makes MoveNext throw.
            List<pChunkPosition>.Enumerator enumerator = obj.chunk_positions.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pChunkPosition current = enumerator.Current;
                    // The header, StartSubItem, Write and EndSubItem sequence must stay together
                    // so each position gets its own length prefix.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Re-emits any unrecognized fields kept from an earlier read of this instance, after the
        // chunk positions.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a subscribe request. It follows the same lazy-creation, registration and
    /// extension-data steps as the status-effect list reader above.
    /// </summary>
    private static pSubscribeChunksAction Read(pSubscribeChunksAction obj, ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0) {
            switch (fieldNum) {
                default:
                    if (obj == null) {
                        obj = new pSubscribeChunksAction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown field numbers are kept as extension data rather than dropped, so the
                    // writer can emit them again.
                    source.AppendExtensionData(obj);
                break;
                case 1:
                    if (obj == null) {
                        var newObj = new pSubscribeChunksAction();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    List<pChunkPosition> chunkPositions = obj.chunk_positions;
                    if (chunkPositions == null)
                        chunkPositions = (new List<pChunkPosition>());
                    // Consecutive field 1 entries are read in one pass. For example, positions A,
                    // B, C encoded in a row are added in that order, and the loop stops at the
                    // first header that is not field 1.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<pChunkPosition> list2 = chunkPositions;
                        // The token confines the nested position reader to this entry's bytes, so
                        // a short or overlong entry is detected at EndSubItem.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        pChunkPosition item = Read((pChunkPosition)null, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        list2.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        // An empty message still returns a registered instance, so callers get a request with no
        // positions rather than null.
        if (obj == null) {
            var newObj = new pSubscribeChunksAction();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }

    /// <summary>
    /// Writes the failure reply to a subscribe request. Field 1 holds the error code as a varint,
    /// then field 2 repeats once for each chunk position in subscribed_chunks.
    /// </summary>
    private static void Write(pSubscribeChunksFailedEvent obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(pSubscribeChunksFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(pSubscribeChunksFailedEvent), obj.GetType());
        // The field 1 header is written unconditionally, before the error code is checked against
        // the table.
        var errorCode = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Maps each error to a fixed wire number from its case label rather than its underlying
        // enum value. For example, USER_NOT_LOGGED_IN writes 1, BAD_CREDENTIALS writes 7 and
        // DUPLICATE_TRANSACTION writes 42. No case here writes 6, 41, 50 or 65.
        switch (errorCode) {
            default:
                // An unlisted error value is passed to ThrowEnumException. These cases end in
                // break rather than return, so a listed value carries on to the chunk list below.
                ProtoWriter.ThrowEnumException(dest, errorCode);
            break;
            case ActionError.USER_NOT_LOGGED_IN:
                ProtoWriter.WriteInt32(1, dest);
            break;
            case ActionError.ACTION_UNSUPPORTED:
                ProtoWriter.WriteInt32(2, dest);
            break;
            case ActionError.INVALID_NICKNAME:
                ProtoWriter.WriteInt32(3, dest);
            break;
            case ActionError.INVALID_DEVICE_ID:
                ProtoWriter.WriteInt32(4, dest);
            break;
            case ActionError.DOUBLE_LOGIN:
                ProtoWriter.WriteInt32(5, dest);
            break;
            case ActionError.BAD_CREDENTIALS:
                ProtoWriter.WriteInt32(7, dest);
            break;
            case ActionError.MAP_NOT_JOINED:
                ProtoWriter.WriteInt32(8, dest);
            break;
            case ActionError.DOUBLE_JOIN_MAP:
                ProtoWriter.WriteInt32(9, dest);
            break;
            case ActionError.PLAYER_LIMIT_EXCEEDED:
                ProtoWriter.WriteInt32(10, dest);
            break;
            case ActionError.PLAYER_MOVE_FAILED:
                ProtoWriter.WriteInt32(11, dest);
            break;
            case ActionError.NONSUBSCRIBED_CHUNK:
                ProtoWriter.WriteInt32(12, dest);
            break;
            case ActionError.PUT_BLOCK_FAILED:
                ProtoWriter.WriteInt32(13, dest);
            break;
            case ActionError.INTERNAL_SERVER:
                ProtoWriter.WriteInt32(14, dest);
            break;
            case ActionError.INVALID_CHAT_MESSAGE:
                ProtoWriter.WriteInt32(15, dest);
            break;
            case ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
                ProtoWriter.WriteInt32(16, dest);
            break;
            case ActionError.INVALID_HAND_ITEM_CHANGE:
                ProtoWriter.WriteInt32(17, dest);
            break;
            case ActionError.CANT_LOGOUT_ON_MAP:
                ProtoWriter.WriteInt32(18, dest);
            break;
            case ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
                ProtoWriter.WriteInt32(19, dest);
            break;
            case ActionError.MOVE_STEP_EXCEEDED:
                ProtoWriter.WriteInt32(20, dest);
            break;
            case ActionError.INVALID_MOVE_TIME:
                ProtoWriter.WriteInt32(21, dest);
            break;
            case ActionError.INVALID_PLAYER_POSITION:
                ProtoWriter.WriteInt32(22, dest);
            break;
            case ActionError.MOVE_SPEED_EXCEEDED:
                ProtoWriter.WriteInt32(23, dest);
            break;
            case ActionError.PURCHASE_LIMIT_REACHED:
                ProtoWriter.WriteInt32(24, dest);
            break;
            case ActionError.BANNED_USER:
                ProtoWriter.WriteInt32(25, dest);
            break;
            case ActionError.PERMANENTLY_BANNED_USER:
                ProtoWriter.WriteInt32(26, dest);
            break;
            case ActionError.BAD_WORD:
                ProtoWriter.WriteInt32(27, dest);
            break;
            case ActionError.SPAWN_ZONE_RESTRICTION:
                ProtoWriter.WriteInt32(28, dest);
            break;
            case ActionError.INVALID_BLOCK_INDEX:
                ProtoWriter.WriteInt32(29, dest);
            break;
            case ActionError.INVALID_BLOCK_TYPE:
                ProtoWriter.WriteInt32(30, dest);
            break;
            case ActionError.INVALID_BLOCK_DATA:
                ProtoWriter.WriteInt32(31, dest);
            break;
            case ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(32, dest);
            break;
            case ActionError.BASEMENT_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(33, dest);
            break;
            case ActionError.ILLEGAL_BLOCK_POSITION:
                ProtoWriter.WriteInt32(34, dest);
            break;
            case ActionError.INVALID_BASEMENT:
                ProtoWriter.WriteInt32(35, dest);
            break;
            case ActionError.INVALID_PLACEMENT:
                ProtoWriter.WriteInt32(36, dest);
            break;
            case ActionError.IMMUTABLE_BLOCK:
                ProtoWriter.WriteInt32(37, dest);
            break;
            case ActionError.IMMUTABLE_BLOCK_POSITION:
                ProtoWriter.WriteInt32(38, dest);
            break;
            case ActionError.INSUFFICIENT_FUNDS:
                ProtoWriter.WriteInt32(39, dest);
            break;
            case ActionError.PRIVATE_CHUNK_RESTRICTION:
                ProtoWriter.WriteInt32(40, dest);
            break;
            case ActionError.DUPLICATE_TRANSACTION:
                // DUPLICATE_TRANSACTION writes 42, so the numbering here runs one ahead of the
                // member order from this point on.
                ProtoWriter.WriteInt32(42, dest);
            break;
            case ActionError.USER_NOT_FOUND:
                ProtoWriter.WriteInt32(43, dest);
            break;
            case ActionError.DB_TRANSACTION_FAILED:
                ProtoWriter.WriteInt32(44, dest);
            break;
            case ActionError.ILLEGAL_COINS_VALUE:
                ProtoWriter.WriteInt32(45, dest);
            break;
            case ActionError.INVALID_TRANSACTION_ID:
                ProtoWriter.WriteInt32(46, dest);
            break;
            case ActionError.FORBIDDEN_RENT_ZONE:
                ProtoWriter.WriteInt32(47, dest);
            break;
            case ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
                ProtoWriter.WriteInt32(48, dest);
            break;
            case ActionError.INVALID_PURCHASE_RECEIPT:
                ProtoWriter.WriteInt32(49, dest);
            break;
            case ActionError.INVALID_REQUEST:
                // INVALID_REQUEST writes 51 directly after INVALID_PURCHASE_RECEIPT wrote 49.
                ProtoWriter.WriteInt32(51, dest);
            break;
            case ActionError.CONNECTION_ERROR:
                ProtoWriter.WriteInt32(52, dest);
            break;
            case ActionError.UNKNOWN_USER:
                ProtoWriter.WriteInt32(53, dest);
            break;
            case ActionError.UNUSABLE_BLOCK_USED:
                ProtoWriter.WriteInt32(54, dest);
            break;
            case ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
                ProtoWriter.WriteInt32(55, dest);
            break;
            case ActionError.PROTOCOL_SETUP_REQUIRED:
                ProtoWriter.WriteInt32(56, dest);
            break;
            case ActionError.DOUBLE_PROTOCOL_SETUP:
                ProtoWriter.WriteInt32(57, dest);
            break;
            case ActionError.UPDATE_REQUIRED:
                ProtoWriter.WriteInt32(58, dest);
            break;
            case ActionError.FACEBOOK_REMOTE:
                ProtoWriter.WriteInt32(59, dest);
            break;
            case ActionError.NEIGHBOUR_NOT_ON_MAP:
                ProtoWriter.WriteInt32(60, dest);
            break;
            case ActionError.INVALID_TELEPORT_POSITION:
                ProtoWriter.WriteInt32(61, dest);
            break;
            case ActionError.REMOTE_SERVICE_UNAVAILABLE:
                ProtoWriter.WriteInt32(62, dest);
            break;
            case ActionError.TOO_MANY_REQUESTS:
                ProtoWriter.WriteInt32(63, dest);
            break;
            case ActionError.ENTITY_NOT_FOUND:
                ProtoWriter.WriteInt32(64, dest);
            break;
            case ActionError.CRAFTING_FAILED:
                // CRAFTING_FAILED writes 66, following ENTITY_NOT_FOUND at 64.
                ProtoWriter.WriteInt32(66, dest);
            break;
            case ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                ProtoWriter.WriteInt32(67, dest);
            break;
            case ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                ProtoWriter.WriteInt32(68, dest);
            break;
            case ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                ProtoWriter.WriteInt32(69, dest);
            break;
            case ActionError.HIT_DISTANCE_EXCEEDED:
                ProtoWriter.WriteInt32(70, dest);
            break;
            case ActionError.INVALID_VITAL_STATUS:
                ProtoWriter.WriteInt32(71, dest);
            break;
            case ActionError.CANT_LEAVE_MAP_IN_BATTLE:
                ProtoWriter.WriteInt32(72, dest);
            break;
            case ActionError.PORTAL_IS_UNAVAILABLE:
                ProtoWriter.WriteInt32(73, dest);
            break;
            case ActionError.FIGHTING_IS_NOT_ALLOWED:
                ProtoWriter.WriteInt32(74, dest);
            break;
            case ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
                ProtoWriter.WriteInt32(75, dest);
            break;
            case ActionError.DUPLICATE_NICKNAME:
                ProtoWriter.WriteInt32(76, dest);
            break;
            case ActionError.ITEM_STACK_VALIDATION_FAILED:
                ProtoWriter.WriteInt32(77, dest);
            break;
            case ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
                ProtoWriter.WriteInt32(78, dest);
            break;
            case ActionError.OUTDATED_USER_INFO:
                ProtoWriter.WriteInt32(79, dest);
            break;
            case ActionError.ACCOUNT_LIMIT_REACHED:
                ProtoWriter.WriteInt32(80, dest);
            break;
            case ActionError.UNKNOWN_STANDARD_SKIN_ID:
                ProtoWriter.WriteInt32(81, dest);
            break;
            case ActionError.SKIN_NOT_PURCHASED:
                ProtoWriter.WriteInt32(82, dest);
            break;
            case ActionError.CHUNK_TITLE_TOO_LONG:
                ProtoWriter.WriteInt32(83, dest);
            break;
            case ActionError.IS_NOT_CHUNK_RENTER:
                ProtoWriter.WriteInt32(84, dest);
            break;
            case ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
                ProtoWriter.WriteInt32(85, dest);
            break;
            case ActionError.DUPLICATE_TASK_REWARDING:
                ProtoWriter.WriteInt32(86, dest);
            break;
            case ActionError.UNKNOWN_ERROR1:
                // The UNKNOWN_ERROR members take 87 through 94 in order. UNKNOWN_ERROR8 at 94 is
                // the highest number this writer produces.
                ProtoWriter.WriteInt32(87, dest);
            break;
            case ActionError.UNKNOWN_ERROR2:
                ProtoWriter.WriteInt32(88, dest);
            break;
            case ActionError.UNKNOWN_ERROR3:
                ProtoWriter.WriteInt32(89, dest);
            break;
            case ActionError.UNKNOWN_ERROR4:
                ProtoWriter.WriteInt32(90, dest);
            break;
            case ActionError.UNKNOWN_ERROR5:
                ProtoWriter.WriteInt32(91, dest);
            break;
            case ActionError.UNKNOWN_ERROR6:
                ProtoWriter.WriteInt32(92, dest);
            break;
            case ActionError.UNKNOWN_ERROR7:
                ProtoWriter.WriteInt32(93, dest);
            break;
            case ActionError.UNKNOWN_ERROR8:
                ProtoWriter.WriteInt32(94, dest);
            break;
        }
        // Field 2 is written only when subscribed_chunks is non-null, with one length-delimited
        // sub-item per position in list order.
        List<pChunkPosition> subscribedChunks = obj.subscribed_chunks;
        if (subscribedChunks != null) {
            List<pChunkPosition>.Enumerator enumerator = subscribedChunks.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pChunkPosition current = enumerator.Current;
                    // Uses field 2 because field 1 already holds the error code, so a reader tells
                    // the two apart by field number.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Appends any unrecognized fields stored on the reply after the error code and the chunk
        // positions.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
