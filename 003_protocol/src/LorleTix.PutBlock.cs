/*
 * Reads and writes protobuf wire data for three put-block message types, using protobuf-net's
 * ProtoReader and ProtoWriter in static overloads on a TypeModel subclass. Each Read loops over
 * field headers until the reader reports none left. It creates the target object lazily on the
 * first field, merges known field numbers into it, keeps unknown ones as extension data, and
 * always returns a non-null object, even for an empty message. Each Write rejects subtypes, emits
 * its fields in ascending number order, and ends with the stored extension data, so fields a Read
 * kept are written back out. The chunk position travels as a nested length-delimited sub-item
 * handled by the pChunkPosition overloads, and the error code is translated through two explicit
 * switch tables that mirror each other.
 */
#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Merges fields from the reader into instance, or into a new object when instance is null, and
/// returns that object. Passing an existing object means later fields overwrite its earlier values
/// instead of starting from a blank object.
/// </summary>
private static global::protocol.pPutBlockAction Read(global::protocol.pPutBlockAction instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    // ReadFieldHeader returns the field number of the next tag, and zero at the end of the current
    // message or sub-item, so the loop stops exactly at the message boundary. A stream with no
    // fields skips the loop entirely.
    while ((num = source.ReadFieldHeader()) > 0)
    {
        ProtoBuf.SubItemToken token79;
        global::protocol.pChunkPosition chunkPosition;
        // Each branch handles one field number. Tags may arrive in any order and may repeat, so
        // nothing here depends on the order the writers use.
        switch (num)
        {
            // Any field number other than 1, 2 or 3 is not decoded here. AppendExtensionData
            // stores its raw bytes on the object through IExtensible, so an unrecognised field is
            // held rather than dropped. The object must exist before that call, which is why every
            // branch repeats the lazy creation.
            default:
                if (instance == null)
                {
                    global::protocol.pPutBlockAction obj80;
                    // NoteObject registers the freshly created object with the reader before any
                    // field is stored on it.
                    ProtoBuf.ProtoReader.NoteObject(obj80 = new global::protocol.pPutBlockAction(), source);
                    instance = obj80;
                }
                // AppendExtensionData consumes the whole unknown field, including any
                // length-delimited body, so the loop resumes cleanly at the next tag.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)(object)instance);
                break;
            // Field 1 carries the chunk position as a length-delimited nested message.
            case 1:
                if (instance == null)
                {
                    global::protocol.pPutBlockAction obj8176;
                    ProtoBuf.ProtoReader.NoteObject(obj8176 = new global::protocol.pPutBlockAction(), source);
                    instance = obj8176;
                }
                // The current chunk_position is handed to the nested Read. If field 1 arrives
                // twice, the second copy is merged into the same object, following protobuf merge
                // rules, instead of replacing the first.
                global::protocol.pChunkPosition _chunk_position78 = instance.chunk_position;
                // StartSubItem reads the length prefix and confines the reader to that many bytes.
                // EndSubItem must then be called with the same token. Without it, the reader stays
                // confined to the sub-message and the outer loop misreads the tags that follow.
                token79 = ProtoBuf.ProtoReader.StartSubItem(source);
                global::protocol.pChunkPosition obj8177 = Read(_chunk_position78, source);
                ProtoBuf.ProtoReader.EndSubItem(token79, source);
                chunkPosition = obj8177;
                // Only a non-null result replaces the field, so a nested Read returning null
                // leaves the previous position in place.
                if ((object)chunkPosition != null)
                    instance.chunk_position = chunkPosition;
                break;
            case 2:
                if (instance == null)
                {
                    global::protocol.pPutBlockAction obj81;
                    ProtoBuf.ProtoReader.NoteObject(obj81 = new global::protocol.pPutBlockAction(), source);
                    instance = obj81;
                }
                // ReadInt32 decodes the varint as a signed 32-bit value. A later duplicate of
                // field 2 overwrites the earlier one, so the last occurrence wins.
                int block_index81 = source.ReadInt32();
                instance.block_index = block_index81;
                break;
            case 3:
                if (instance == null)
                {
                    global::protocol.pPutBlockAction obj82;
                    ProtoBuf.ProtoReader.NoteObject(obj82 = new global::protocol.pPutBlockAction(), source);
                    instance = obj82;
                }
                // block_tdl follows the same last-one-wins rule as block_index.
                int block_tdl81 = source.ReadInt32();
                instance.block_tdl = block_tdl81;
                break;
        }
    }
    // An empty message never enters a branch, so the object is created here. Callers therefore
    // always receive a non-null result, with every field at its default.
    if (instance == null)
    {
        global::protocol.pPutBlockAction obj83;
        ProtoBuf.ProtoReader.NoteObject(obj83 = new global::protocol.pPutBlockAction(), source);
        instance = obj83;
    }
    // This is the object passed in when instance was non-null; otherwise it is the one created
    // inside the loop or just above.
    return instance;
}
/// <summary>
/// Writes fields 1 to 4 of a put-block event in ascending order, then any stored extension data.
/// The caller positions the writer, and the pChunkPosition overload writes the nested body.
/// </summary>
private static void Write(global::protocol.pPutBlockEvent instance, global::ProtoBuf.ProtoWriter dest)
{
    // Only the exact pPutBlockEvent type is accepted. A derived instance is rejected through
    // ThrowUnexpectedSubtype because this method writes only the fields it lists and would drop
    // any others.
    if (((object)instance).GetType() != typeof(global::protocol.pPutBlockEvent))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPutBlockEvent), ((object)instance).GetType());
    global::protocol.pChunkPosition chunk_position = instance.chunk_position;
    // A null chunk_position writes nothing for field 1. The reading side then sees the field as
    // absent and keeps its own value.
    if ((object)chunk_position != null)
    {
        // Wire type String is protobuf's length-delimited type, which nested messages also use.
        // The tag byte is 1 shifted left three bits plus 2, which is 10.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-prefixed region, the nested Write fills the body, and
        // EndSubItem records the final length. These three calls must stay paired in this order or
        // the prefix will not match the body.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)chunk_position, dest);
        Write(chunk_position, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // block_index is written unconditionally, even when zero, so it always takes at least two
    // bytes: tag 16 (2 shifted left three bits, wire type 0) and the varint. A negative value such
    // as -1 is sign-extended to 64 bits and takes ten varint bytes.
    int typed_Value = instance.block_index;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    // WriteInt32 writes the varint that the Variant header just announced. The header's wire type
    // and the write call must agree, or a reader would skip the field by the wrong rule.
    ProtoBuf.ProtoWriter.WriteInt32(typed_Value, dest);
    // block_tdl is likewise always written, under tag 24, whatever its value.
    int typed_Value1 = instance.block_tdl;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(typed_Value1, dest);
    // user_id is optional: it is written only when user_idSpecified is set. The Read overload
    // below sets that flag when field 4 arrives, so presence survives a round trip even when the
    // id is zero. A value of 5 becomes tag byte 32 followed by the single byte 5.
    if (instance.user_idSpecified)
    {
        long typed_Value2 = instance.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        // WriteInt64 pairs with the reader's ReadInt64, so the full 64-bit range of user_id is
        // kept.
        ProtoBuf.ProtoWriter.WriteInt64(typed_Value2, dest);
    }

    // Extension data that a Read stored on the object is written after the known fields, so
    // unrecognised incoming fields are passed back out.
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Works like the put-block action reader for fields 1 to 3 and adds optional field 4. As there, it
/// merges into instance when one is given and creates the object lazily otherwise.
/// </summary>
private static global::protocol.pPutBlockEvent Read(global::protocol.pPutBlockEvent instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        ProtoBuf.SubItemToken token64;
        global::protocol.pChunkPosition chunkPosition;
        switch (num)
        {
            // Unrecognised field numbers, including any above 4, are stored as extension data
            // instead of failing the read.
            default:
                if (instance == null)
                {
                    global::protocol.pPutBlockEvent obj65;
                    ProtoBuf.ProtoReader.NoteObject(obj65 = new global::protocol.pPutBlockEvent(), source);
                    instance = obj65;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)(object)instance);
                break;
            case 1:
                if (instance == null)
                {
                    global::protocol.pPutBlockEvent obj6561;
                    ProtoBuf.ProtoReader.NoteObject(obj6561 = new global::protocol.pPutBlockEvent(), source);
                    instance = obj6561;
                }
                // Passing the existing position keeps merge behaviour when field 1 repeats.
                global::protocol.pChunkPosition _chunk_position63 = instance.chunk_position;
                // The token ties EndSubItem to this nesting level, so the reader returns to the
                // outer message only after the nested position has been consumed.
                token64 = ProtoBuf.ProtoReader.StartSubItem(source);
                global::protocol.pChunkPosition obj6562 = Read(_chunk_position63, source);
                ProtoBuf.ProtoReader.EndSubItem(token64, source);
                chunkPosition = obj6562;
                if ((object)chunkPosition != null)
                    instance.chunk_position = chunkPosition;
                break;
            case 2:
                if (instance == null)
                {
                    global::protocol.pPutBlockEvent obj66;
                    ProtoBuf.ProtoReader.NoteObject(obj66 = new global::protocol.pPutBlockEvent(), source);
                    instance = obj66;
                }
                // Field 2 arrives as a Variant, and values written by the Write overload above
                // read back unchanged across the whole Int32 range.
                int block_index66 = source.ReadInt32();
                instance.block_index = block_index66;
                break;
            case 3:
                if (instance == null)
                {
                    global::protocol.pPutBlockEvent obj67;
                    ProtoBuf.ProtoReader.NoteObject(obj67 = new global::protocol.pPutBlockEvent(), source);
                    instance = obj67;
                }
                int block_tdl66 = source.ReadInt32();
                instance.block_tdl = block_tdl66;
                break;
            case 4:
                if (instance == null)
                {
                    global::protocol.pPutBlockEvent obj68;
                    ProtoBuf.ProtoReader.NoteObject(obj68 = new global::protocol.pPutBlockEvent(), source);
                    instance = obj68;
                }
                // ReadInt64 reads the varint as a signed 64-bit value, and the Specified flag is
                // set alongside it so Write emits field 4 again. Assigning user_id elsewhere
                // without setting the flag would make Write skip it.
                long user_id66 = source.ReadInt64();
                instance.user_id = user_id66;
                instance.user_idSpecified = true;
                break;
        }
    }
    // When no field was read, this returns a fresh event with default fields and user_idSpecified
    // false.
    if (instance == null)
    {
        global::protocol.pPutBlockEvent obj69;
        ProtoBuf.ProtoReader.NoteObject(obj69 = new global::protocol.pPutBlockEvent(), source);
        instance = obj69;
    }
    return instance;
}
/// <summary>
/// Writes field 1 as a varint error code, translating each ActionError member to a fixed wire
/// number through the switch rather than a cast. The bytes produced therefore depend only on this
/// table, not on the enum's underlying values.
/// </summary>
private static void Write(global::protocol.pPutBlockFailedEvent instance, global::ProtoBuf.ProtoWriter dest)
{
    // Same exact-type check as the event writer; derived instances are rejected before anything is
    // written.
    if (((object)instance).GetType() != typeof(global::protocol.pPutBlockFailedEvent))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPutBlockFailedEvent), ((object)instance).GetType());
    // There is no presence test, so field 1 is always emitted, with tag byte 8. The header goes
    // out before the code is looked up, so an unmapped code fails only after the header is already
    // in dest.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance.error_code)
    {
        // Any value without a case, including a number cast to ActionError that names no listed
        // member, goes to ThrowEnumException. That raises protobuf-net's enum error instead of
        // writing a number.
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.error_code);
            break;
        // The table skips wire numbers 6, 41, 50 and 65, so no member is ever written as one of
        // them. Adding a member means adding matching cases here and in the reader's switch;
        // otherwise writing it fails, or it cannot be read back.
        case global::protocol.ActionError.USER_NOT_LOGGED_IN:
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case global::protocol.ActionError.ACTION_UNSUPPORTED:
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case global::protocol.ActionError.INVALID_NICKNAME:
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        case global::protocol.ActionError.INVALID_DEVICE_ID:
            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        case global::protocol.ActionError.DOUBLE_LOGIN:
            ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
        case global::protocol.ActionError.BAD_CREDENTIALS:
            // For example, BAD_CREDENTIALS goes out as tag byte 8 followed by the single varint
            // byte 7.
            ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
        case global::protocol.ActionError.MAP_NOT_JOINED:
            ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            break;
        case global::protocol.ActionError.DOUBLE_JOIN_MAP:
            ProtoBuf.ProtoWriter.WriteInt32(9, dest);
            break;
        case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
            ProtoBuf.ProtoWriter.WriteInt32(10, dest);
            break;
        case global::protocol.ActionError.PLAYER_MOVE_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(11, dest);
            break;
        case global::protocol.ActionError.NONSUBSCRIBED_CHUNK:
            ProtoBuf.ProtoWriter.WriteInt32(12, dest);
            break;
        case global::protocol.ActionError.PUT_BLOCK_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(13, dest);
            break;
        case global::protocol.ActionError.INTERNAL_SERVER:
            ProtoBuf.ProtoWriter.WriteInt32(14, dest);
            break;
        case global::protocol.ActionError.INVALID_CHAT_MESSAGE:
            ProtoBuf.ProtoWriter.WriteInt32(15, dest);
            break;
        case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
            ProtoBuf.ProtoWriter.WriteInt32(16, dest);
            break;
        case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
            ProtoBuf.ProtoWriter.WriteInt32(17, dest);
            break;
        case global::protocol.ActionError.CANT_LOGOUT_ON_MAP:
            ProtoBuf.ProtoWriter.WriteInt32(18, dest);
            break;
        case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
            ProtoBuf.ProtoWriter.WriteInt32(19, dest);
            break;
        case global::protocol.ActionError.MOVE_STEP_EXCEEDED:
            ProtoBuf.ProtoWriter.WriteInt32(20, dest);
            break;
        case global::protocol.ActionError.INVALID_MOVE_TIME:
            ProtoBuf.ProtoWriter.WriteInt32(21, dest);
            break;
        case global::protocol.ActionError.INVALID_PLAYER_POSITION:
            ProtoBuf.ProtoWriter.WriteInt32(22, dest);
            break;
        case global::protocol.ActionError.MOVE_SPEED_EXCEEDED:
            ProtoBuf.ProtoWriter.WriteInt32(23, dest);
            break;
        case global::protocol.ActionError.PURCHASE_LIMIT_REACHED:
            ProtoBuf.ProtoWriter.WriteInt32(24, dest);
            break;
        case global::protocol.ActionError.BANNED_USER:
            ProtoBuf.ProtoWriter.WriteInt32(25, dest);
            break;
        case global::protocol.ActionError.PERMANENTLY_BANNED_USER:
            ProtoBuf.ProtoWriter.WriteInt32(26, dest);
            break;
        case global::protocol.ActionError.BAD_WORD:
            ProtoBuf.ProtoWriter.WriteInt32(27, dest);
            break;
        case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION:
            ProtoBuf.ProtoWriter.WriteInt32(28, dest);
            break;
        case global::protocol.ActionError.INVALID_BLOCK_INDEX:
            ProtoBuf.ProtoWriter.WriteInt32(29, dest);
            break;
        case global::protocol.ActionError.INVALID_BLOCK_TYPE:
            ProtoBuf.ProtoWriter.WriteInt32(30, dest);
            break;
        case global::protocol.ActionError.INVALID_BLOCK_DATA:
            ProtoBuf.ProtoWriter.WriteInt32(31, dest);
            break;
        case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
            ProtoBuf.ProtoWriter.WriteInt32(32, dest);
            break;
        case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED:
            ProtoBuf.ProtoWriter.WriteInt32(33, dest);
            break;
        case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION:
            ProtoBuf.ProtoWriter.WriteInt32(34, dest);
            break;
        case global::protocol.ActionError.INVALID_BASEMENT:
            ProtoBuf.ProtoWriter.WriteInt32(35, dest);
            break;
        case global::protocol.ActionError.INVALID_PLACEMENT:
            ProtoBuf.ProtoWriter.WriteInt32(36, dest);
            break;
        case global::protocol.ActionError.IMMUTABLE_BLOCK:
            ProtoBuf.ProtoWriter.WriteInt32(37, dest);
            break;
        case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
            ProtoBuf.ProtoWriter.WriteInt32(38, dest);
            break;
        case global::protocol.ActionError.INSUFFICIENT_FUNDS:
            ProtoBuf.ProtoWriter.WriteInt32(39, dest);
            break;
        case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
            ProtoBuf.ProtoWriter.WriteInt32(40, dest);
            break;
        // After 40 the next wire number is 42; 41 is never produced.
        case global::protocol.ActionError.DUPLICATE_TRANSACTION:
            ProtoBuf.ProtoWriter.WriteInt32(42, dest);
            break;
        case global::protocol.ActionError.USER_NOT_FOUND:
            ProtoBuf.ProtoWriter.WriteInt32(43, dest);
            break;
        case global::protocol.ActionError.DB_TRANSACTION_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(44, dest);
            break;
        case global::protocol.ActionError.ILLEGAL_COINS_VALUE:
            ProtoBuf.ProtoWriter.WriteInt32(45, dest);
            break;
        case global::protocol.ActionError.INVALID_TRANSACTION_ID:
            ProtoBuf.ProtoWriter.WriteInt32(46, dest);
            break;
        case global::protocol.ActionError.FORBIDDEN_RENT_ZONE:
            ProtoBuf.ProtoWriter.WriteInt32(47, dest);
            break;
        case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
            ProtoBuf.ProtoWriter.WriteInt32(48, dest);
            break;
        case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT:
            ProtoBuf.ProtoWriter.WriteInt32(49, dest);
            break;
        // The sequence jumps from 49 to 51, then runs without gaps up to 64 and resumes at 66.
        case global::protocol.ActionError.INVALID_REQUEST:
            ProtoBuf.ProtoWriter.WriteInt32(51, dest);
            break;
        case global::protocol.ActionError.CONNECTION_ERROR:
            ProtoBuf.ProtoWriter.WriteInt32(52, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_USER:
            ProtoBuf.ProtoWriter.WriteInt32(53, dest);
            break;
        case global::protocol.ActionError.UNUSABLE_BLOCK_USED:
            ProtoBuf.ProtoWriter.WriteInt32(54, dest);
            break;
        case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
            ProtoBuf.ProtoWriter.WriteInt32(55, dest);
            break;
        case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
            ProtoBuf.ProtoWriter.WriteInt32(56, dest);
            break;
        case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
            ProtoBuf.ProtoWriter.WriteInt32(57, dest);
            break;
        case global::protocol.ActionError.UPDATE_REQUIRED:
            ProtoBuf.ProtoWriter.WriteInt32(58, dest);
            break;
        case global::protocol.ActionError.FACEBOOK_REMOTE:
            ProtoBuf.ProtoWriter.WriteInt32(59, dest);
            break;
        case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
            ProtoBuf.ProtoWriter.WriteInt32(60, dest);
            break;
        case global::protocol.ActionError.INVALID_TELEPORT_POSITION:
            ProtoBuf.ProtoWriter.WriteInt32(61, dest);
            break;
        case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
            ProtoBuf.ProtoWriter.WriteInt32(62, dest);
            break;
        case global::protocol.ActionError.TOO_MANY_REQUESTS:
            ProtoBuf.ProtoWriter.WriteInt32(63, dest);
            break;
        case global::protocol.ActionError.ENTITY_NOT_FOUND:
            ProtoBuf.ProtoWriter.WriteInt32(64, dest);
            break;
        case global::protocol.ActionError.CRAFTING_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(66, dest);
            break;
        case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
            ProtoBuf.ProtoWriter.WriteInt32(67, dest);
            break;
        case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
            ProtoBuf.ProtoWriter.WriteInt32(68, dest);
            break;
        case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
            ProtoBuf.ProtoWriter.WriteInt32(69, dest);
            break;
        case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED:
            ProtoBuf.ProtoWriter.WriteInt32(70, dest);
            break;
        case global::protocol.ActionError.INVALID_VITAL_STATUS:
            ProtoBuf.ProtoWriter.WriteInt32(71, dest);
            break;
        case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
            ProtoBuf.ProtoWriter.WriteInt32(72, dest);
            break;
        case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE:
            ProtoBuf.ProtoWriter.WriteInt32(73, dest);
            break;
        case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
            ProtoBuf.ProtoWriter.WriteInt32(74, dest);
            break;
        case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
            ProtoBuf.ProtoWriter.WriteInt32(75, dest);
            break;
        case global::protocol.ActionError.DUPLICATE_NICKNAME:
            ProtoBuf.ProtoWriter.WriteInt32(76, dest);
            break;
        case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(77, dest);
            break;
        case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
            ProtoBuf.ProtoWriter.WriteInt32(78, dest);
            break;
        case global::protocol.ActionError.OUTDATED_USER_INFO:
            ProtoBuf.ProtoWriter.WriteInt32(79, dest);
            break;
        case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED:
            ProtoBuf.ProtoWriter.WriteInt32(80, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
            ProtoBuf.ProtoWriter.WriteInt32(81, dest);
            break;
        case global::protocol.ActionError.SKIN_NOT_PURCHASED:
            ProtoBuf.ProtoWriter.WriteInt32(82, dest);
            break;
        case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG:
            ProtoBuf.ProtoWriter.WriteInt32(83, dest);
            break;
        case global::protocol.ActionError.IS_NOT_CHUNK_RENTER:
            ProtoBuf.ProtoWriter.WriteInt32(84, dest);
            break;
        case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
            ProtoBuf.ProtoWriter.WriteInt32(85, dest);
            break;
        case global::protocol.ActionError.DUPLICATE_TASK_REWARDING:
            ProtoBuf.ProtoWriter.WriteInt32(86, dest);
            break;
        // The numbered UNKNOWN_ERROR members occupy wire values 87 to 94 in order, one value each,
        // and 94 is the highest value either table knows.
        case global::protocol.ActionError.UNKNOWN_ERROR1:
            ProtoBuf.ProtoWriter.WriteInt32(87, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR2:
            ProtoBuf.ProtoWriter.WriteInt32(88, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR3:
            ProtoBuf.ProtoWriter.WriteInt32(89, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR4:
            ProtoBuf.ProtoWriter.WriteInt32(90, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR5:
            ProtoBuf.ProtoWriter.WriteInt32(91, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR6:
            ProtoBuf.ProtoWriter.WriteInt32(92, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR7:
            ProtoBuf.ProtoWriter.WriteInt32(93, dest);
            break;
        case global::protocol.ActionError.UNKNOWN_ERROR8:
            ProtoBuf.ProtoWriter.WriteInt32(94, dest);
            break;
    }
    // Extension data follows the error code, as in the other writers.
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Decodes field 1 through the reverse table into error_code and stores all other fields as
/// extension data. The object is merged into when given and created lazily otherwise.
/// </summary>
private static global::protocol.pPutBlockFailedEvent Read(global::protocol.pPutBlockFailedEvent instance, global::ProtoBuf.ProtoReader source)
{
    // The decoded code sits in a local declared outside the loop and is copied to the instance
    // after each successful lookup. If field 1 never appears, error_code keeps whatever value
    // instance already held, or the default of a new object.
    global::protocol.ActionError error_code_53 = default(global::protocol.ActionError);
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        switch (num)
        {
            // Any field other than 1 is kept as extension data, so Write emits it again after the
            // error code.
            default:
                if (instance == null)
                {
                    global::protocol.pPutBlockFailedEvent obj54;
                    ProtoBuf.ProtoReader.NoteObject(obj54 = new global::protocol.pPutBlockFailedEvent(), source);
                    instance = obj54;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)(object)instance);
                break;
            case 1:
                if (instance == null)
                {
                    global::protocol.pPutBlockFailedEvent obj5455;
                    ProtoBuf.ProtoReader.NoteObject(obj5455 = new global::protocol.pPutBlockFailedEvent(), source);
                    instance = obj5455;
                }
                // The raw value is read as a signed 32-bit varint and matched exactly. A repeated
                // field 1 is decoded each time, and the last one wins.
                int num53 = source.ReadInt32();
                switch (num53)
                {
                    // Zero, negative numbers, the gap values 6, 41, 50 and 65, and anything above
                    // 94 have no case. They are rejected through ThrowEnumException, which
                    // receives the target enum type and the number read.
                    default:
                        source.ThrowEnumException(typeof(global::protocol.ActionError), num53);
                        break;
                    case 1:
                        error_code_53 = global::protocol.ActionError.USER_NOT_LOGGED_IN;
                        break;
                    case 2:
                        error_code_53 = global::protocol.ActionError.ACTION_UNSUPPORTED;
                        break;
                    case 3:
                        error_code_53 = global::protocol.ActionError.INVALID_NICKNAME;
                        break;
                    case 4:
                        error_code_53 = global::protocol.ActionError.INVALID_DEVICE_ID;
                        break;
                    case 5:
                        error_code_53 = global::protocol.ActionError.DOUBLE_LOGIN;
                        break;
                    // For example, the bytes 8, 7 on the wire reach this case and yield
                    // BAD_CREDENTIALS, the inverse of the writer's entry for that member.
                    case 7:
                        error_code_53 = global::protocol.ActionError.BAD_CREDENTIALS;
                        break;
                    case 8:
                        error_code_53 = global::protocol.ActionError.MAP_NOT_JOINED;
                        break;
                    case 9:
                        error_code_53 = global::protocol.ActionError.DOUBLE_JOIN_MAP;
                        break;
                    case 10:
                        error_code_53 = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                        break;
                    case 11:
                        error_code_53 = global::protocol.ActionError.PLAYER_MOVE_FAILED;
                        break;
                    case 12:
                        error_code_53 = global::protocol.ActionError.NONSUBSCRIBED_CHUNK;
                        break;
                    case 13:
                        error_code_53 = global::protocol.ActionError.PUT_BLOCK_FAILED;
                        break;
                    case 14:
                        error_code_53 = global::protocol.ActionError.INTERNAL_SERVER;
                        break;
                    case 15:
                        error_code_53 = global::protocol.ActionError.INVALID_CHAT_MESSAGE;
                        break;
                    case 16:
                        error_code_53 = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                        break;
                    case 17:
                        error_code_53 = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                        break;
                    case 18:
                        error_code_53 = global::protocol.ActionError.CANT_LOGOUT_ON_MAP;
                        break;
                    case 19:
                        error_code_53 = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                        break;
                    case 20:
                        error_code_53 = global::protocol.ActionError.MOVE_STEP_EXCEEDED;
                        break;
                    case 21:
                        error_code_53 = global::protocol.ActionError.INVALID_MOVE_TIME;
                        break;
                    case 22:
                        error_code_53 = global::protocol.ActionError.INVALID_PLAYER_POSITION;
                        break;
                    case 23:
                        error_code_53 = global::protocol.ActionError.MOVE_SPEED_EXCEEDED;
                        break;
                    case 24:
                        error_code_53 = global::protocol.ActionError.PURCHASE_LIMIT_REACHED;
                        break;
                    case 25:
                        error_code_53 = global::protocol.ActionError.BANNED_USER;
                        break;
                    case 26:
                        error_code_53 = global::protocol.ActionError.PERMANENTLY_BANNED_USER;
                        break;
                    case 27:
                        error_code_53 = global::protocol.ActionError.BAD_WORD;
                        break;
                    case 28:
                        error_code_53 = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                        break;
                    case 29:
                        error_code_53 = global::protocol.ActionError.INVALID_BLOCK_INDEX;
                        break;
                    case 30:
                        error_code_53 = global::protocol.ActionError.INVALID_BLOCK_TYPE;
                        break;
                    case 31:
                        error_code_53 = global::protocol.ActionError.INVALID_BLOCK_DATA;
                        break;
                    case 32:
                        error_code_53 = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                        break;
                    case 33:
                        error_code_53 = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                        break;
                    case 34:
                        error_code_53 = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                        break;
                    case 35:
                        error_code_53 = global::protocol.ActionError.INVALID_BASEMENT;
                        break;
                    case 36:
                        error_code_53 = global::protocol.ActionError.INVALID_PLACEMENT;
                        break;
                    case 37:
                        error_code_53 = global::protocol.ActionError.IMMUTABLE_BLOCK;
                        break;
                    case 38:
                        error_code_53 = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                        break;
                    case 39:
                        error_code_53 = global::protocol.ActionError.INSUFFICIENT_FUNDS;
                        break;
                    case 40:
                        error_code_53 = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                        break;
                    // 41 has no case, so it falls to the default branch like any other unknown
                    // number.
                    case 42:
                        error_code_53 = global::protocol.ActionError.DUPLICATE_TRANSACTION;
                        break;
                    case 43:
                        error_code_53 = global::protocol.ActionError.USER_NOT_FOUND;
                        break;
                    case 44:
                        error_code_53 = global::protocol.ActionError.DB_TRANSACTION_FAILED;
                        break;
                    case 45:
                        error_code_53 = global::protocol.ActionError.ILLEGAL_COINS_VALUE;
                        break;
                    case 46:
                        error_code_53 = global::protocol.ActionError.INVALID_TRANSACTION_ID;
                        break;
                    case 47:
                        error_code_53 = global::protocol.ActionError.FORBIDDEN_RENT_ZONE;
                        break;
                    case 48:
                        error_code_53 = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                        break;
                    case 49:
                        error_code_53 = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                        break;
                    // 50 has no case; this run starts again at 51.
                    case 51:
                        error_code_53 = global::protocol.ActionError.INVALID_REQUEST;
                        break;
                    case 52:
                        error_code_53 = global::protocol.ActionError.CONNECTION_ERROR;
                        break;
                    case 53:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_USER;
                        break;
                    case 54:
                        error_code_53 = global::protocol.ActionError.UNUSABLE_BLOCK_USED;
                        break;
                    case 55:
                        error_code_53 = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                        break;
                    case 56:
                        error_code_53 = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                        break;
                    case 57:
                        error_code_53 = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                        break;
                    case 58:
                        error_code_53 = global::protocol.ActionError.UPDATE_REQUIRED;
                        break;
                    case 59:
                        error_code_53 = global::protocol.ActionError.FACEBOOK_REMOTE;
                        break;
                    case 60:
                        error_code_53 = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                        break;
                    case 61:
                        error_code_53 = global::protocol.ActionError.INVALID_TELEPORT_POSITION;
                        break;
                    case 62:
                        error_code_53 = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                        break;
                    case 63:
                        error_code_53 = global::protocol.ActionError.TOO_MANY_REQUESTS;
                        break;
                    case 64:
                        error_code_53 = global::protocol.ActionError.ENTITY_NOT_FOUND;
                        break;
                    // 65 has no case; values from 66 up to 94 are all mapped.
                    case 66:
                        error_code_53 = global::protocol.ActionError.CRAFTING_FAILED;
                        break;
                    case 67:
                        error_code_53 = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                        break;
                    case 68:
                        error_code_53 = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                        break;
                    case 69:
                        error_code_53 = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                        break;
                    case 70:
                        error_code_53 = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                        break;
                    case 71:
                        error_code_53 = global::protocol.ActionError.INVALID_VITAL_STATUS;
                        break;
                    case 72:
                        error_code_53 = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                        break;
                    case 73:
                        error_code_53 = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                        break;
                    case 74:
                        error_code_53 = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                        break;
                    case 75:
                        error_code_53 = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                        break;
                    case 76:
                        error_code_53 = global::protocol.ActionError.DUPLICATE_NICKNAME;
                        break;
                    case 77:
                        error_code_53 = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                        break;
                    case 78:
                        error_code_53 = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                        break;
                    case 79:
                        error_code_53 = global::protocol.ActionError.OUTDATED_USER_INFO;
                        break;
                    case 80:
                        error_code_53 = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                        break;
                    case 81:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                        break;
                    case 82:
                        error_code_53 = global::protocol.ActionError.SKIN_NOT_PURCHASED;
                        break;
                    case 83:
                        error_code_53 = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                        break;
                    case 84:
                        error_code_53 = global::protocol.ActionError.IS_NOT_CHUNK_RENTER;
                        break;
                    case 85:
                        error_code_53 = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                        break;
                    case 86:
                        error_code_53 = global::protocol.ActionError.DUPLICATE_TASK_REWARDING;
                        break;
                    case 87:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR1;
                        break;
                    case 88:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR2;
                        break;
                    case 89:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR3;
                        break;
                    case 90:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR4;
                        break;
                    case 91:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR5;
                        break;
                    case 92:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR6;
                        break;
                    case 93:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR7;
                        break;
                    case 94:
                        error_code_53 = global::protocol.ActionError.UNKNOWN_ERROR8;
                        break;
                }
                // This store is reached only after a case matched, because the default branch
                // throws before getting here.
                instance.error_code = error_code_53;
                break;
        }
    }
    // An empty message leaves the loop at once, so a new event is created here with error_code at
    // its default.
    if (instance == null)
    {
        global::protocol.pPutBlockFailedEvent obj;
        ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pPutBlockFailedEvent(), source);
        instance = obj;
    }
    return instance;
}
}
