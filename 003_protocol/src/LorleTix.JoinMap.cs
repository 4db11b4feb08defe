/*
 * Hand-written protobuf-net encoders and decoders for protocol messages: a reader for pItemStack,
 * a writer and a reader each for pJoinMapAction and pJoinMapFailedEvent, and a writer for
 * pJoinMapSucceededEvent. Each reader pulls field headers until the message ends, creates its
 * target object lazily, dispatches on the field number and stores unknown fields as extension
 * data. Each writer first rejects subclasses, then writes its known fields in ascending field
 * number, and appends extension data last. Nested messages go through other Read and Write
 * overloads of the same class, picked by the static argument type and bracketed by sub-item
 * tokens. ActionError codes cross the wire through two hand-kept tables, one for each direction,
 * that must agree entry for entry.
 */
using System;

public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a pItemStack from its protobuf fields. The object is created lazily: when obj is null
    /// on entry, it is built only once the first field arrives, and it is registered with
    /// NoteObject so reference tracking in protobuf-net can resolve it. If the stream has no fields
    /// at all, an empty pItemStack is still returned, so callers never get null back.
    /// </summary>
    private static global::protocol.pItemStack Read(global::protocol.pItemStack obj, global::ProtoBuf.ProtoReader source)
    {
        // num holds the field number from the latest header. The header's wire type stays inside
        // source and decides how the typed Read call that follows decodes the value. For example,
        // header byte 0x08 is field 1 with wire type Variant, and 0x12 is field 2 with wire type
        // String.
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Fields may arrive in any order, and a repeated field number overwrites the earlier
        // value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // A trace of the bytes 08 05 12 00 runs as follows. The first header gives 1, so size
            // becomes 5. The next header gives 2 with a zero-length nested pItem. At the end of
            // the data the loop stops.
            switch (num)
            {
                // A header byte of 0x08 selects this case. The value read below replaces any size
                // that the caller's object already held.
                case 1:
                    // Every case repeats this creation step because any field can be the first one
                    // read. Skipping it would dereference a null obj.
                    if (obj == null)
                    {
                        global::protocol.pItemStack pItemStack = new global::protocol.pItemStack();
                        global::ProtoBuf.ProtoReader.NoteObject(pItemStack, source);
                        // From here on obj is non-null, so every later field of this message lands
                        // on this same instance instead of creating another.
                        obj = pItemStack;
                    }
                    // Field 1 is the stack size, read as a plain Int32 varint. The stream imposes
                    // no range on it, so negative or zero sizes come through unchanged.
                    obj.size = source.ReadInt32();
                    break;
                // A header byte of 0x12 selects this case: field 2 with wire type String, carrying
                // the nested pItem as a length-prefixed payload.
                case 2:
                    {
                        if (obj == null)
                        {
                            global::protocol.pItemStack pItemStack2 = new global::protocol.pItemStack();
                            global::ProtoBuf.ProtoReader.NoteObject(pItemStack2, source);
                            obj = pItemStack2;
                        }
                        // The current item is passed in so the nested reader can merge into it
                        // instead of replacing it. When the field is repeated in the stream, the
                        // later data merges over the earlier item.
                        global::protocol.pItem item = obj.item;
                        // StartSubItem and EndSubItem bracket the length-prefixed nested message.
                        // They must be paired around the nested Read, or the reader's position
                        // gets out of step with the outer message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Overload resolution on the pItem argument sends this call to the pItem
                        // reader of this class. Inside that reader, ReadFieldHeader returns 0 at
                        // the boundary set by StartSubItem, so it stops at the end of the nested
                        // message and does not consume the outer fields.
                        global::protocol.pItem pItem = global::LorleTix.Read(item, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::protocol.pItem pItem2 = pItem;
                        // An item is assigned only when the nested read produced one. A null
                        // result leaves the existing item in place.
                        if (pItem2 != null)
                        {
                            // When item was null on entry, this is where a newly read pItem gets
                            // attached. When item was non-null, the nested reader received it and
                            // this stores its result back.
                            obj.item = pItem2;
                        }
                        break;
                    }
                // Unknown field numbers are kept as extension data instead of being dropped. This
                // lets a message from a newer schema round-trip through this code without losing
                // fields.
                default:
                    // An unknown field still forces the object to be created, because its raw
                    // bytes need an instance to be stored on.
                    if (obj == null)
                    {
                        global::protocol.pItemStack pItemStack3 = new global::protocol.pItemStack();
                        global::ProtoBuf.ProtoReader.NoteObject(pItemStack3, source);
                        obj = pItemStack3;
                    }
                    // AppendExtensionData copies the field's raw bytes into obj and also moves the
                    // reader past them. Without this call, the next ReadFieldHeader would start
                    // inside the unread value. The call needs obj as its store, which is why the
                    // lazy creation above must run first.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields in the stream, the loop never creates an object. This step makes sure an
        // empty message still gives a non-null instance.
        if (obj == null)
        {
            // This is reached only when the caller passed null and the message held no fields, for
            // example a nested length prefix of 0. In that case the loop exits at once.
            global::protocol.pItemStack pItemStack4 = new global::protocol.pItemStack();
            global::ProtoBuf.ProtoReader.NoteObject(pItemStack4, source);
            obj = pItemStack4;
        }
        // The caller must use the return value. When obj came in null, the result is a new
        // instance. Otherwise it is the same object, with fields overwritten or merged in place.
        return obj;
    }
    /// <summary>
    /// Writes a pJoinMapAction. The exact-type check rejects subclasses, because this writer only
    /// knows the base fields and would otherwise drop a subtype's data without notice.
    /// </summary>
    private static void Write(global::protocol.pJoinMapAction obj, global::ProtoBuf.ProtoWriter dest)
    {
        // obj must be non-null, because calling GetType on null throws NullReferenceException
        // before any bytes are written.
        if (obj.GetType() != typeof(global::protocol.pJoinMapAction))
        {
            // ThrowUnexpectedSubtype throws, so nothing below runs for a subclass instance and no
            // partial output is produced.
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pJoinMapAction), obj.GetType());
        }
        // Field 1 is always written, even when it is false. So the encoded message always carries
        // this flag, and an all-default message is never zero bytes long.
        bool should_restore_last_position = obj.should_restore_last_position;
        // The header byte is (1 << 3) | 0 = 0x08, which is field 1 with wire type Variant.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteBoolean emits a single varint byte: 1 for true and 0 for false. So a true flag with
        // no chunk position and no extension data encodes as exactly 08 01, and a false one as 08
        // 00.
        global::ProtoBuf.ProtoWriter.WriteBoolean(should_restore_last_position, dest);
        // Field 2 is optional. A null chunk_position writes nothing, and a reader then leaves its
        // chunk_position at whatever the target object already held.
        global::protocol.pChunkPosition chunk_position = obj.chunk_position;
        // Null is the only case that leaves out field 2. A non-null chunk position is always
        // written with the 0x12 header followed by its nested bytes, even when all of its own
        // values are defaults.
        if (chunk_position != null)
        {
            // The header byte here is (2 << 3) | 2 = 0x12. Wire type String marks a
            // length-prefixed payload, which is how a nested message is carried.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // The sub-item token wraps the nested Write so that the length prefix for the
            // wire-type String field can be filled in after the nested bytes are known.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(chunk_position, dest);
            // Overload resolution on the pChunkPosition type routes this call to that message's
            // writer in this class, not back into this method.
            global::LorleTix.Write(chunk_position, dest);
            // EndSubItem must receive the token from the matching StartSubItem. Tokens nest, so an
            // inner message has to be closed before its outer one.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data captured during a read is written back last. This preserves unknown
        // fields on round-trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a pJoinMapAction. It uses the same lazy-creation pattern as the pItemStack reader, so
    /// it returns a non-null instance even for an empty message.
    /// </summary>
    private static global::protocol.pJoinMapAction Read(global::protocol.pJoinMapAction obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends when ReadFieldHeader returns 0. Field numbers can come in any order, and a
        // repeated field 1 overwrites the flag with the later value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Reading 08 01 lands here with num set to 1. A header byte of 0x12 gives num 2
                // and runs the chunk position case instead.
                case 1:
                    if (obj == null)
                    {
                        global::protocol.pJoinMapAction pJoinMapAction = new global::protocol.pJoinMapAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pJoinMapAction, source);
                        obj = pJoinMapAction;
                    }
                    // Field 1 is decoded as a varint boolean. Any value other than zero is treated
                    // as true by the reader.
                    obj.should_restore_last_position = source.ReadBoolean();
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            global::protocol.pJoinMapAction pJoinMapAction2 = new global::protocol.pJoinMapAction();
                            global::ProtoBuf.ProtoReader.NoteObject(pJoinMapAction2, source);
                            obj = pJoinMapAction2;
                        }
                        // The existing chunk_position is handed to the nested reader so that
                        // repeated occurrences of field 2 merge rather than replace.
                        global::protocol.pChunkPosition chunk_position = obj.chunk_position;
                        // The token marks where the length-prefixed chunk position ends. The
                        // nested reader treats that point as the end of its message, and
                        // EndSubItem then resumes the outer fields after it.
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Overload resolution by argument type sends this call to the
                        // pChunkPosition reader of this class. The current value, which may be
                        // null, is passed as the object to fill.
                        global::protocol.pChunkPosition pChunkPosition = global::LorleTix.Read(chunk_position, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::protocol.pChunkPosition pChunkPosition2 = pChunkPosition;
                        // A null result from the nested read keeps the prior chunk_position.
                        if (pChunkPosition2 != null)
                        {
                            // With no prior chunk_position, this attaches the newly read one.
                            // Otherwise it stores the result of the merge back onto obj.
                            obj.chunk_position = pChunkPosition2;
                        }
                        break;
                    }
                // Any field number other than 1 or 2, for example 3, is captured here rather than
                // rejected.
                default:
                    if (obj == null)
                    {
                        global::protocol.pJoinMapAction pJoinMapAction3 = new global::protocol.pJoinMapAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pJoinMapAction3, source);
                        obj = pJoinMapAction3;
                    }
                    // The captured bytes are emitted again by the final AppendExtensionData call
                    // in the pJoinMapAction writer, after fields 1 and 2, when the same object is
                    // written back.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // This is only reached when the caller passed null and the message had no fields at all,
        // such as a zero-length sub-item.
        if (obj == null)
        {
            global::protocol.pJoinMapAction pJoinMapAction4 = new global::protocol.pJoinMapAction();
            global::ProtoBuf.ProtoReader.NoteObject(pJoinMapAction4, source);
            obj = pJoinMapAction4;
        }
        // The returned object may be the caller's own instance. Any field absent from the stream
        // keeps the value that instance already had.
        return obj;
    }
    /// <summary>
    /// Writes a pJoinMapFailedEvent. The enum is translated case by case to fixed wire numbers
    /// rather than cast, so the wire values stay stable even if the enum's underlying values
    /// change. Field 1 is always written.
    /// </summary>
    private static void Write(global::protocol.pJoinMapFailedEvent obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type rule applies as in the other writers: a subclass of
        // pJoinMapFailedEvent throws before anything is written.
        if (obj.GetType() != typeof(global::protocol.pJoinMapFailedEvent))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pJoinMapFailedEvent), obj.GetType());
        }
        // error_code is read into a local once, so the switch below tests a single fixed value.
        global::protocol.ActionError error_code = obj.error_code;
        // The header is written before the switch. If the enum value is unmapped,
        // ThrowEnumException fires after the header, so the writer is left holding a partial
        // message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The wire numbers are not contiguous: 6, 41, 50 and 65 are never produced. Any code added
        // to ActionError needs a matching case here and in the reader, or it throws instead of
        // being sent.
        switch (error_code)
        {
            // Each case writes a fixed wire number after the 0x08 header. Every wire number in
            // this table lies between 1 and 94, below 128, so the value always fits in one varint
            // byte and field 1 is always exactly two bytes. For example, USER_NOT_LOGGED_IN gives
            // 08 01.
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
            case global::protocol.ActionError.BAD_CREDENTIALS:
                // The numbering skips from 5 to 7 here, and 6 has no mapping in either direction.
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.ActionError.MAP_NOT_JOINED:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.ActionError.DOUBLE_JOIN_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            // PLAYER_LIMIT_EXCEEDED writes 10, which appears on the wire as 08 0A.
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
            case global::protocol.ActionError.DUPLICATE_TRANSACTION:
                // The numbering skips 41 here.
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
            // INVALID_REQUEST maps to 51, which is 0x33 in hex, so it is sent as 08 33.
            case global::protocol.ActionError.INVALID_REQUEST:
                // The numbering skips 50 here.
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
            case global::protocol.ActionError.CRAFTING_FAILED:
                // The numbering skips 65 here.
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
            // The eight UNKNOWN_ERROR values take the consecutive wire numbers 87 to 94, the
            // highest numbers this table produces.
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
            // An ActionError value with no case here, including one cast from an unlisted integer,
            // makes the write throw.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)error_code);
                break;
        }
        // Extension data is appended after the known field, matching the order the other writers
        // use.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a pJoinMapFailedEvent. The local error_code starts at the enum's default and is
    /// assigned to obj only when field 1 is present. Without field 1, obj.error_code keeps whatever
    /// the object already had.
    /// </summary>
    private static global::protocol.pJoinMapFailedEvent Read(global::protocol.pJoinMapFailedEvent obj, global::ProtoBuf.ProtoReader source)
    {
        // error_code is declared outside the loop, so each occurrence of field 1 updates the same
        // local before it is copied onto obj.
        global::protocol.ActionError error_code = default(global::protocol.ActionError);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // If field 1 appears more than once, each occurrence is decoded and stored in
                // turn, so the last one wins. For example, 08 07 08 09 ends with DOUBLE_JOIN_MAP.
                case 1:
                    if (obj == null)
                    {
                        global::protocol.pJoinMapFailedEvent pJoinMapFailedEvent = new global::protocol.pJoinMapFailedEvent();
                        global::ProtoBuf.ProtoReader.NoteObject(pJoinMapFailedEvent, source);
                        obj = pJoinMapFailedEvent;
                    }
                    // The wire integer is mapped back through the same table the writer uses. The
                    // two switches must stay mirror images, or the same code would decode to a
                    // different ActionError than it was sent as.
                    int value = source.ReadInt32();
                    // ReadInt32 returns the raw wire number. For the bytes 08 2A the value is 42,
                    // which the table below turns into DUPLICATE_TRANSACTION.
                    switch (value)
                    {
                        case 1:
                            error_code = global::protocol.ActionError.USER_NOT_LOGGED_IN;
                            break;
                        case 2:
                            error_code = global::protocol.ActionError.ACTION_UNSUPPORTED;
                            break;
                        case 3:
                            error_code = global::protocol.ActionError.INVALID_NICKNAME;
                            break;
                        case 4:
                            error_code = global::protocol.ActionError.INVALID_DEVICE_ID;
                            break;
                        case 5:
                            error_code = global::protocol.ActionError.DOUBLE_LOGIN;
                            break;
                        // Wire number 7 decodes to BAD_CREDENTIALS. Number 6 has no case, so
                        // reading it ends in the default branch.
                        case 7:
                            error_code = global::protocol.ActionError.BAD_CREDENTIALS;
                            break;
                        case 8:
                            error_code = global::protocol.ActionError.MAP_NOT_JOINED;
                            break;
                        case 9:
                            error_code = global::protocol.ActionError.DOUBLE_JOIN_MAP;
                            break;
                        case 10:
                            error_code = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                            break;
                        case 11:
                            error_code = global::protocol.ActionError.PLAYER_MOVE_FAILED;
                            break;
                        case 12:
                            error_code = global::protocol.ActionError.NONSUBSCRIBED_CHUNK;
                            break;
                        case 13:
                            error_code = global::protocol.ActionError.PUT_BLOCK_FAILED;
                            break;
                        case 14:
                            error_code = global::protocol.ActionError.INTERNAL_SERVER;
                            break;
                        case 15:
                            error_code = global::protocol.ActionError.INVALID_CHAT_MESSAGE;
                            break;
                        case 16:
                            error_code = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                            break;
                        case 17:
                            error_code = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                            break;
                        case 18:
                            error_code = global::protocol.ActionError.CANT_LOGOUT_ON_MAP;
                            break;
                        case 19:
                            error_code = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                            break;
                        case 20:
                            error_code = global::protocol.ActionError.MOVE_STEP_EXCEEDED;
                            break;
                        case 21:
                            error_code = global::protocol.ActionError.INVALID_MOVE_TIME;
                            break;
                        case 22:
                            error_code = global::protocol.ActionError.INVALID_PLAYER_POSITION;
                            break;
                        case 23:
                            error_code = global::protocol.ActionError.MOVE_SPEED_EXCEEDED;
                            break;
                        case 24:
                            error_code = global::protocol.ActionError.PURCHASE_LIMIT_REACHED;
                            break;
                        case 25:
                            error_code = global::protocol.ActionError.BANNED_USER;
                            break;
                        case 26:
                            error_code = global::protocol.ActionError.PERMANENTLY_BANNED_USER;
                            break;
                        case 27:
                            error_code = global::protocol.ActionError.BAD_WORD;
                            break;
                        case 28:
                            error_code = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                            break;
                        case 29:
                            error_code = global::protocol.ActionError.INVALID_BLOCK_INDEX;
                            break;
                        case 30:
                            error_code = global::protocol.ActionError.INVALID_BLOCK_TYPE;
                            break;
                        case 31:
                            error_code = global::protocol.ActionError.INVALID_BLOCK_DATA;
                            break;
                        case 32:
                            error_code = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                            break;
                        case 33:
                            error_code = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                            break;
                        case 34:
                            error_code = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                            break;
                        case 35:
                            error_code = global::protocol.ActionError.INVALID_BASEMENT;
                            break;
                        case 36:
                            error_code = global::protocol.ActionError.INVALID_PLACEMENT;
                            break;
                        case 37:
                            error_code = global::protocol.ActionError.IMMUTABLE_BLOCK;
                            break;
                        case 38:
                            error_code = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                            break;
                        case 39:
                            error_code = global::protocol.ActionError.INSUFFICIENT_FUNDS;
                            break;
                        case 40:
                            error_code = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                            break;
                        case 42:
                            error_code = global::protocol.ActionError.DUPLICATE_TRANSACTION;
                            break;
                        case 43:
                            error_code = global::protocol.ActionError.USER_NOT_FOUND;
                            break;
                        case 44:
                            error_code = global::protocol.ActionError.DB_TRANSACTION_FAILED;
                            break;
                        case 45:
                            error_code = global::protocol.ActionError.ILLEGAL_COINS_VALUE;
                            break;
                        case 46:
                            error_code = global::protocol.ActionError.INVALID_TRANSACTION_ID;
                            break;
                        case 47:
                            error_code = global::protocol.ActionError.FORBIDDEN_RENT_ZONE;
                            break;
                        case 48:
                            error_code = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                            break;
                        case 49:
                            error_code = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                            break;
                        // 51 decodes to INVALID_REQUEST, which mirrors the writer, where
                        // INVALID_REQUEST is sent as 0x33.
                        case 51:
                            error_code = global::protocol.ActionError.INVALID_REQUEST;
                            break;
                        case 52:
                            error_code = global::protocol.ActionError.CONNECTION_ERROR;
                            break;
                        case 53:
                            error_code = global::protocol.ActionError.UNKNOWN_USER;
                            break;
                        case 54:
                            error_code = global::protocol.ActionError.UNUSABLE_BLOCK_USED;
                            break;
                        case 55:
                            error_code = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                            break;
                        case 56:
                            error_code = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                            break;
                        case 57:
                            error_code = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                            break;
                        case 58:
                            error_code = global::protocol.ActionError.UPDATE_REQUIRED;
                            break;
                        case 59:
                            error_code = global::protocol.ActionError.FACEBOOK_REMOTE;
                            break;
                        case 60:
                            error_code = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                            break;
                        case 61:
                            error_code = global::protocol.ActionError.INVALID_TELEPORT_POSITION;
                            break;
                        case 62:
                            error_code = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                            break;
                        case 63:
                            error_code = global::protocol.ActionError.TOO_MANY_REQUESTS;
                            break;
                        case 64:
                            error_code = global::protocol.ActionError.ENTITY_NOT_FOUND;
                            break;
                        case 66:
                            error_code = global::protocol.ActionError.CRAFTING_FAILED;
                            break;
                        case 67:
                            error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                            break;
                        case 68:
                            error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                            break;
                        case 69:
                            error_code = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                            break;
                        case 70:
                            error_code = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                            break;
                        case 71:
                            error_code = global::protocol.ActionError.INVALID_VITAL_STATUS;
                            break;
                        case 72:
                            error_code = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                            break;
                        case 73:
                            error_code = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                            break;
                        case 74:
                            error_code = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                            break;
                        case 75:
                            error_code = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                            break;
                        case 76:
                            error_code = global::protocol.ActionError.DUPLICATE_NICKNAME;
                            break;
                        case 77:
                            error_code = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                            break;
                        case 78:
                            error_code = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                            break;
                        case 79:
                            error_code = global::protocol.ActionError.OUTDATED_USER_INFO;
                            break;
                        case 80:
                            error_code = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                            break;
                        case 81:
                            error_code = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                            break;
                        case 82:
                            error_code = global::protocol.ActionError.SKIN_NOT_PURCHASED;
                            break;
                        case 83:
                            error_code = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                            break;
                        case 84:
                            error_code = global::protocol.ActionError.IS_NOT_CHUNK_RENTER;
                            break;
                        case 85:
                            error_code = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                            break;
                        case 86:
                            error_code = global::protocol.ActionError.DUPLICATE_TASK_REWARDING;
                            break;
                        // Wire numbers 87 to 94 map in order to UNKNOWN_ERROR1 through
                        // UNKNOWN_ERROR8, matching the last block of the writer's table.
                        case 87:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR1;
                            break;
                        case 88:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR2;
                            break;
                        case 89:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR3;
                            break;
                        case 90:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR4;
                            break;
                        case 91:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR5;
                            break;
                        case 92:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR6;
                            break;
                        case 93:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR7;
                            break;
                        case 94:
                            error_code = global::protocol.ActionError.UNKNOWN_ERROR8;
                            break;
                        default:
                            // A wire number with no mapping, such as 6, 41, 50, 65 or anything
                            // above 94, throws here. It is not stored as a raw enum value.
                            source.ThrowEnumException(typeof(global::protocol.ActionError), value);
                            break;
                    }
                    // This assignment is reached only after a successful mapping, because the
                    // default case throws before it.
                    obj.error_code = error_code;
                    break;
                // Fields other than 1 are kept as extension data, so a pJoinMapFailedEvent can
                // carry extra fields through a read followed by a write.
                default:
                    if (obj == null)
                    {
                        global::protocol.pJoinMapFailedEvent pJoinMapFailedEvent2 = new global::protocol.pJoinMapFailedEvent();
                        global::ProtoBuf.ProtoReader.NoteObject(pJoinMapFailedEvent2, source);
                        obj = pJoinMapFailedEvent2;
                    }
                    // This consumes the bytes of the unknown field. The writer emits them again
                    // after field 1 when the same object is written.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // This gives a non-null result for an empty message, as in the other readers.
        if (obj == null)
        {
            global::protocol.pJoinMapFailedEvent pJoinMapFailedEvent3 = new global::protocol.pJoinMapFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(pJoinMapFailedEvent3, source);
            obj = pJoinMapFailedEvent3;
        }
        // When field 1 was absent, the returned object's error_code is either the caller's prior
        // value or whatever a new pJoinMapFailedEvent starts with.
        return obj;
    }
    /// <summary>
    /// Writes a pJoinMapSucceededEvent. Field numbering starts at 2, and field 1 is never written
    /// by this method.
    /// </summary>
    private static void Write(global::protocol.pJoinMapSucceededEvent obj, global::ProtoBuf.ProtoWriter dest)
    {
        // As in the other writers, obj must be non-null and of exactly this type, or nothing gets
        // written.
        if (obj.GetType() != typeof(global::protocol.pJoinMapSucceededEvent))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pJoinMapSucceededEvent), obj.GetType());
        }
        // tick is written unconditionally, so even a tick of zero costs two bytes: 10 00.
        long tick = obj.tick;
        // The tick is always written as a varint Int64. A negative tick encodes as the full
        // 10-byte varint, because WriteInt64 uses no zigzag encoding.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // The header byte 0x10 is (2 << 3) | 0. A tick of 300 encodes as 10 AC 02, because 300
        // needs two seven-bit groups: 0x2C with the continue bit set, then 0x02.
        global::ProtoBuf.ProtoWriter.WriteInt64(tick, dest);
        // player_info is read into a local once, so the null test and the nested write use the
        // same reference.
        global::protocol.pPlayerInfo player_info = obj.player_info;
        // player_info is optional. When it is null, field 3 is left out entirely instead of being
        // written as an empty message.
        if (player_info != null)
        {
            // The header byte 0x1A is (3 << 3) | 2, a length-prefixed field that carries the
            // nested pPlayerInfo.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(player_info, dest);
            // Overload resolution on the pPlayerInfo type sends this call to that message's writer
            // in this class.
            global::LorleTix.Write(player_info, dest);
            // EndSubItem has to run before AppendExtensionData. That way the kept extension bytes
            // land after the closed field 3 instead of being counted inside its length.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data from an earlier read is written after fields 2 and 3. The output order is
        // the 0x10 tick, then the optional 0x1A player info, then any kept unknown fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
