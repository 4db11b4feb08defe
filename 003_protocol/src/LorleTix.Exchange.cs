/*
 * Writes four exchange-related message types to the protobuf wire format by hand and reads three
 * of them back, as static Write and Read overloads on a partial TypeModel subclass. Each Write
 * first rejects subclasses, then emits fields in ascending field-number order: required scalars
 * always, optional ones only when their Specified flag is set, and last any unknown fields kept
 * from an earlier read. Each Read loops over field headers, creates the target object lazily on
 * the first field, and assigns values and Specified flags. It also stores unrecognised fields as
 * extension data so a later Write can re-emit them. Enum fields go through explicit
 * member-to-number tables rather than casts.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using protocol;
public sealed partial class LorleTix : TypeModel
{
    #region Read/Write protocol.pExchange
    /// <summary>
    /// Emits pExchange as fields 1 to 7. With id 5 the output begins with tag byte 0x08 (field 1,
    /// wire type 0) followed by 0x05. A type of SKIN is written as 0x20 0x03 (field 4, value 3),
    /// and the optional fields 5 to 7 follow only when flagged.
    /// </summary>
    private static void Write(protocol.pExchange obj, ProtoWriter writer)
    {
        // Compares Type references for exact identity, so a subclass of pExchange is rejected
        // instead of having its extra members silently left out of the output.
        if((object)obj.GetType() != (object)typeof(protocol.pExchange))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchange), obj.GetType());
        // Locals are declared once and reused across regions; each region loads one member into
        // the matching local before writing it.
        int val;
        string str;
        long lval;
        protocol.ExchangeType e;

        #region obj.id
        val = obj.id;
        // id has no Specified flag, so it is written every time, zero included, and a reader
        // always sees field 1. Negative values are written as sign-extended varints and take ten
        // bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        #region obj.key
        str = obj.key;
        // A null key is skipped entirely, while an empty string is still written as a zero-length
        // field, so the two stay distinguishable on the wire.
        if (str != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(str, writer);
        }
        #endregion
        #region obj.price
        lval = obj.price;
        // price is a 64-bit varint and, like id, is written unconditionally.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(lval, writer);
        #endregion
        #region obj.type
        e = obj.type;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        // Maps each ExchangeType member to a fixed wire number instead of casting, so the numbers
        // on the wire do not depend on the enum's underlying values. Read holds the inverse table,
        // and the two must change together.
        switch (e)
        {
            case global::protocol.ExchangeType.REMOVE_ADS: ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.ExchangeType.SKIN_PACK: ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.ExchangeType.SKIN: ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.ExchangeType.ITEM: ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.ExchangeType.ITEM_PACK: ProtoWriter.WriteInt32(5, writer); break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE1: ProtoWriter.WriteInt32(6, writer); break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE2: ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE3: ProtoWriter.WriteInt32(8, writer); break;
            // Any value outside the eight listed members, such as an arbitrary number cast into
            // the enum, throws here. By then the header for field 4 has already been written, so
            // the writer is left mid-field.
            default: ProtoWriter.ThrowEnumException(writer, e); break;
        }
        #endregion
        // The three trailing fields are optional and are written only when their Specified flag is
        // true, whatever the value. A zero with the flag set is still sent, and a non-zero value
        // without it is dropped.
        if(obj.revenue_amountSpecified)
        {
            #region obj.revenue_amount
            lval = obj.revenue_amount;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(lval, writer);
            #endregion
        }
        if(obj.parent_idSpecified)
        {
            #region obj.parent_id
            val = obj.parent_id;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        if(obj.inventory_item_typeSpecified)
        {
            #region obj.inventory_item_type
            val = obj.inventory_item_type;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        // Re-emits fields that Read did not recognise and stored on the object. They go after all
        // known fields, so a message passed through this code keeps data it does not understand.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj, or a new pExchange if obj is null, from the reader. Fields may arrive in any
    /// order, and a field number seen twice overwrites the earlier value because each case simply
    /// assigns.
    /// </summary>
    private static protocol.pExchange Read(protocol.pExchange obj, ProtoReader reader)
    {
        int field;
        string str;
        // Starts at the default because the compiler cannot see that ThrowEnumException never
        // returns, and e must be definitely assigned before it is stored.
        protocol.ExchangeType e = default(protocol.ExchangeType);
        // ReadFieldHeader yields the next field number, or zero at the end of the message, which
        // ends the loop; each case then decodes the value that follows its header.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    // Every case repeats this lazy creation so the object exists before the first
                    // assignment. NoteObject registers the new instance with the reader as soon as
                    // it is created.
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.id
                    // field is reused to carry the value just read. This is harmless because the
                    // loop condition overwrites it with the next header before the switch runs
                    // again.
                    field = reader.ReadInt32();
                    obj.id = field;
                    #endregion
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.key
                    str = reader.ReadString();
                    // Only a non-null string replaces key; a null result leaves any key already on
                    // obj unchanged.
                    if(str != null)
                        obj.key = str;
                    #endregion
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.price
                    // Switch sections share one scope, so the val declared here is the same
                    // variable assigned in case 5. That case assigns it before use, so the order
                    // in which fields 3 and 5 arrive does not matter.
                    long val = reader.ReadInt64();
                    obj.price = val;
                    #endregion
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.type
                    // Inverse of the table in Write: wire value 3 becomes SKIN, and an unlisted
                    // number such as 9 throws instead of being stored as an undefined enum value.
                    field = reader.ReadInt32();
                    switch (field)
                    {
                        case 1: e = global::protocol.ExchangeType.REMOVE_ADS; break;
                        case 2: e = global::protocol.ExchangeType.SKIN_PACK; break;
                        case 3: e = global::protocol.ExchangeType.SKIN; break;
                        case 4: e = global::protocol.ExchangeType.ITEM; break;
                        case 5: e = global::protocol.ExchangeType.ITEM_PACK; break;
                        case 6: e = global::protocol.ExchangeType.UNKNOWN_EXCHANGE1; break;
                        case 7: e = global::protocol.ExchangeType.UNKNOWN_EXCHANGE2; break;
                        case 8: e = global::protocol.ExchangeType.UNKNOWN_EXCHANGE3; break;
                        default: reader.ThrowEnumException(typeof(protocol.ExchangeType), field); break;
                    }
                    // Assigned only after the switch. If field 4 never appears, this line is not
                    // reached and obj.type keeps whatever value it already had.
                    obj.type = e;
                    #endregion
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.revenue_amount
                    // Reading a field also sets its Specified flag, so a later Write emits it
                    // again. Fields absent from the input keep the flag and value obj already had,
                    // or the defaults of a new instance.
                    val = reader.ReadInt64();
                    obj.revenue_amount = val;
                    obj.revenue_amountSpecified = true;
                    #endregion
                    break;
                case 6:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.parent_id
                    field = reader.ReadInt32();
                    obj.parent_id = field;
                    obj.parent_idSpecified = true;
                    #endregion
                    break;
                case 7:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.inventory_item_type
                    field = reader.ReadInt32();
                    obj.inventory_item_type = field;
                    obj.inventory_item_typeSpecified = true;
                    #endregion
                    break;
                // Unknown field numbers are not dropped: the reader copies them into the object's
                // extension data, which Write appends back.
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An empty message with no fields at all still yields an object instead of null,
        // registered the same way as in the cases.
        if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
        return obj;
    }
    #endregion
    #region Read/Write protocol.pExchangeAction
    /// <summary>
    /// Same pattern as the pExchange writer with two fields. exchange_id is always written as field
    /// 1, and amount is written as field 2 only when amountSpecified is set.
    /// </summary>
    private static void Write(protocol.pExchangeAction obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangeAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeAction), obj.GetType());
        int val;

        #region obj.exchange_id
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        // With amount 0 and amountSpecified true, the output is 0x08, the id varint, then 0x10
        // 0x00. With the flag false, only field 1 is written.
        if(obj.amountSpecified)
        {
            #region obj.amount
            val = obj.amount;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirror of the writer. Field 1 sets exchange_id, field 2 sets both amount and
    /// amountSpecified, anything else is kept as extension data, and input with no fields still
    /// returns a new instance.
    /// </summary>
    private static protocol.pExchangeAction Read(protocol.pExchangeAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangeAction(), reader);
                    #region obj.exchange_id
                    field = reader.ReadInt32();
                    obj.exchange_id = field;
                    #endregion
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangeAction(), reader);
                    #region obj.amount
                    field = reader.ReadInt32();
                    obj.amount = field;
                    obj.amountSpecified = true;
                    #endregion
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangeAction(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangeAction(), reader);
        return obj;
    }
    #endregion
    #region Read/Write protocol.pExchangedItem
    /// <summary>
    /// Writes pExchangedItem exactly like pExchangeAction, except that the optional second field is
    /// count, guarded by countSpecified. The two types share field numbers but are separate types,
    /// so each needs its own overloads.
    /// </summary>
    private static void Write(protocol.pExchangedItem obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangedItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangedItem), obj.GetType());
        int val;

        #region obj.exchange_id
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        if(obj.countSpecified)
        {
            #region obj.count
            val = obj.count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        // Unknown fields are appended last here too, so a round trip through Read and Write
        // preserves them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pExchangedItem Read(protocol.pExchangedItem obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangedItem(), reader);
                    #region obj.exchange_id
                    field = reader.ReadInt32();
                    obj.exchange_id = field;
                    #endregion
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangedItem(), reader);
                    #region obj.count
                    field = reader.ReadInt32();
                    obj.count = field;
                    // Setting the flag here means an explicit zero count on the wire survives a
                    // later Write instead of being omitted.
                    obj.countSpecified = true;
                    #endregion
                    break;
                default:
                    // Any field other than 1 or 2 lands in extension data rather than being
                    // discarded.
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangedItem(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchangedItem(), reader);
        return obj;
    }
    #endregion
    #region Read/Write protocol.pExchangeFailedEvent
    /// <summary>
    /// Writes pExchangeFailedEvent as an error code in field 1, an exchange_id in field 2 and an
    /// optional available_inventory_space in field 3, with the same exact-type check as the other
    /// writers.
    /// </summary>
    private static void Write(protocol.pExchangeFailedEvent obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangeFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeFailedEvent), obj.GetType());
        int val;
        protocol.ActionError e;

        #region obj.error_code
        e = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Translates each ActionError member to its wire number. The numbers are not contiguous
        // (BAD_CREDENTIALS is 7 right after DOUBLE_LOGIN at 5, and DUPLICATE_TRANSACTION is 42
        // after 40), so they cannot be derived from position. They must stay in step with whatever
        // decodes this field.
        switch (e)
        {
            case global::protocol.ActionError.USER_NOT_LOGGED_IN: ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.ActionError.ACTION_UNSUPPORTED: ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.ActionError.INVALID_NICKNAME: ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.ActionError.INVALID_DEVICE_ID: ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.ActionError.DOUBLE_LOGIN: ProtoWriter.WriteInt32(5, writer); break;
            case global::protocol.ActionError.BAD_CREDENTIALS: ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.ActionError.MAP_NOT_JOINED: ProtoWriter.WriteInt32(8, writer); break;
            case global::protocol.ActionError.DOUBLE_JOIN_MAP: ProtoWriter.WriteInt32(9, writer); break;
            case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED: ProtoWriter.WriteInt32(10, writer); break;
            case global::protocol.ActionError.PLAYER_MOVE_FAILED: ProtoWriter.WriteInt32(11, writer); break;
            case global::protocol.ActionError.NONSUBSCRIBED_CHUNK: ProtoWriter.WriteInt32(12, writer); break;
            case global::protocol.ActionError.PUT_BLOCK_FAILED: ProtoWriter.WriteInt32(13, writer); break;
            case global::protocol.ActionError.INTERNAL_SERVER: ProtoWriter.WriteInt32(14, writer); break;
            case global::protocol.ActionError.INVALID_CHAT_MESSAGE: ProtoWriter.WriteInt32(15, writer); break;
            case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED: ProtoWriter.WriteInt32(16, writer); break;
            case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE: ProtoWriter.WriteInt32(17, writer); break;
            case global::protocol.ActionError.CANT_LOGOUT_ON_MAP: ProtoWriter.WriteInt32(18, writer); break;
            case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK: ProtoWriter.WriteInt32(19, writer); break;
            case global::protocol.ActionError.MOVE_STEP_EXCEEDED: ProtoWriter.WriteInt32(20, writer); break;
            case global::protocol.ActionError.INVALID_MOVE_TIME: ProtoWriter.WriteInt32(21, writer); break;
            case global::protocol.ActionError.INVALID_PLAYER_POSITION: ProtoWriter.WriteInt32(22, writer); break;
            case global::protocol.ActionError.MOVE_SPEED_EXCEEDED: ProtoWriter.WriteInt32(23, writer); break;
            case global::protocol.ActionError.PURCHASE_LIMIT_REACHED: ProtoWriter.WriteInt32(24, writer); break;
            case global::protocol.ActionError.BANNED_USER: ProtoWriter.WriteInt32(25, writer); break;
            case global::protocol.ActionError.PERMANENTLY_BANNED_USER: ProtoWriter.WriteInt32(26, writer); break;
            case global::protocol.ActionError.BAD_WORD: ProtoWriter.WriteInt32(27, writer); break;
            case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION: ProtoWriter.WriteInt32(28, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_INDEX: ProtoWriter.WriteInt32(29, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_TYPE: ProtoWriter.WriteInt32(30, writer); break;
            case global::protocol.ActionError.INVALID_BLOCK_DATA: ProtoWriter.WriteInt32(31, writer); break;
            case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(32, writer); break;
            case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED: ProtoWriter.WriteInt32(33, writer); break;
            case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION: ProtoWriter.WriteInt32(34, writer); break;
            case global::protocol.ActionError.INVALID_BASEMENT: ProtoWriter.WriteInt32(35, writer); break;
            case global::protocol.ActionError.INVALID_PLACEMENT: ProtoWriter.WriteInt32(36, writer); break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK: ProtoWriter.WriteInt32(37, writer); break;
            case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION: ProtoWriter.WriteInt32(38, writer); break;
            case global::protocol.ActionError.INSUFFICIENT_FUNDS: ProtoWriter.WriteInt32(39, writer); break;
            case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION: ProtoWriter.WriteInt32(40, writer); break;
            case global::protocol.ActionError.DUPLICATE_TRANSACTION: ProtoWriter.WriteInt32(42, writer); break;
            case global::protocol.ActionError.USER_NOT_FOUND: ProtoWriter.WriteInt32(43, writer); break;
            case global::protocol.ActionError.DB_TRANSACTION_FAILED: ProtoWriter.WriteInt32(44, writer); break;
            case global::protocol.ActionError.ILLEGAL_COINS_VALUE: ProtoWriter.WriteInt32(45, writer); break;
            case global::protocol.ActionError.INVALID_TRANSACTION_ID: ProtoWriter.WriteInt32(46, writer); break;
            case global::protocol.ActionError.FORBIDDEN_RENT_ZONE: ProtoWriter.WriteInt32(47, writer); break;
            case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE: ProtoWriter.WriteInt32(48, writer); break;
            case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT: ProtoWriter.WriteInt32(49, writer); break;
            case global::protocol.ActionError.INVALID_REQUEST: ProtoWriter.WriteInt32(51, writer); break;
            case global::protocol.ActionError.CONNECTION_ERROR: ProtoWriter.WriteInt32(52, writer); break;
            case global::protocol.ActionError.UNKNOWN_USER: ProtoWriter.WriteInt32(53, writer); break;
            case global::protocol.ActionError.UNUSABLE_BLOCK_USED: ProtoWriter.WriteInt32(54, writer); break;
            case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED: ProtoWriter.WriteInt32(55, writer); break;
            case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED: ProtoWriter.WriteInt32(56, writer); break;
            case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP: ProtoWriter.WriteInt32(57, writer); break;
            case global::protocol.ActionError.UPDATE_REQUIRED: ProtoWriter.WriteInt32(58, writer); break;
            case global::protocol.ActionError.FACEBOOK_REMOTE: ProtoWriter.WriteInt32(59, writer); break;
            case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP: ProtoWriter.WriteInt32(60, writer); break;
            case global::protocol.ActionError.INVALID_TELEPORT_POSITION: ProtoWriter.WriteInt32(61, writer); break;
            case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE: ProtoWriter.WriteInt32(62, writer); break;
            case global::protocol.ActionError.TOO_MANY_REQUESTS: ProtoWriter.WriteInt32(63, writer); break;
            case global::protocol.ActionError.ENTITY_NOT_FOUND: ProtoWriter.WriteInt32(64, writer); break;
            case global::protocol.ActionError.CRAFTING_FAILED: ProtoWriter.WriteInt32(66, writer); break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS: ProtoWriter.WriteInt32(67, writer); break;
            case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE: ProtoWriter.WriteInt32(68, writer); break;
            case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION: ProtoWriter.WriteInt32(69, writer); break;
            case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(70, writer); break;
            case global::protocol.ActionError.INVALID_VITAL_STATUS: ProtoWriter.WriteInt32(71, writer); break;
            case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE: ProtoWriter.WriteInt32(72, writer); break;
            case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE: ProtoWriter.WriteInt32(73, writer); break;
            case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED: ProtoWriter.WriteInt32(74, writer); break;
            case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND: ProtoWriter.WriteInt32(75, writer); break;
            case global::protocol.ActionError.DUPLICATE_NICKNAME: ProtoWriter.WriteInt32(76, writer); break;
            case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED: ProtoWriter.WriteInt32(77, writer); break;
            case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS: ProtoWriter.WriteInt32(78, writer); break;
            case global::protocol.ActionError.OUTDATED_USER_INFO: ProtoWriter.WriteInt32(79, writer); break;
            case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED: ProtoWriter.WriteInt32(80, writer); break;
            case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID: ProtoWriter.WriteInt32(81, writer); break;
            case global::protocol.ActionError.SKIN_NOT_PURCHASED: ProtoWriter.WriteInt32(82, writer); break;
            case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG: ProtoWriter.WriteInt32(83, writer); break;
            case global::protocol.ActionError.IS_NOT_CHUNK_RENTER: ProtoWriter.WriteInt32(84, writer); break;
            case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED: ProtoWriter.WriteInt32(85, writer); break;
            case global::protocol.ActionError.DUPLICATE_TASK_REWARDING: ProtoWriter.WriteInt32(86, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR1: ProtoWriter.WriteInt32(87, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR2: ProtoWriter.WriteInt32(88, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR3: ProtoWriter.WriteInt32(89, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR4: ProtoWriter.WriteInt32(90, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR5: ProtoWriter.WriteInt32(91, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR6: ProtoWriter.WriteInt32(92, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR7: ProtoWriter.WriteInt32(93, writer); break;
            case global::protocol.ActionError.UNKNOWN_ERROR8: ProtoWriter.WriteInt32(94, writer); break;
            // A value missing from the table throws after the field 1 header has already been
            // written.
            default: ProtoWriter.ThrowEnumException(writer, e); break;
        }
        #endregion
        #region obj.exchange_id
        // exchange_id has no Specified flag and is written on every event, zero included.
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        // available_inventory_space is sent only when flagged, so a set flag with value 0 still
        // produces field 3.
        if(obj.available_inventory_spaceSpecified)
        {
            #region obj.available_inventory_space
            val = obj.available_inventory_space;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        // Unknown fields held on the event are appended last, after field 3.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    #endregion
}
