/*
 * Reads five protocol messages in protobuf wire format through protobuf-net's ProtoReader, and
 * writes four of them through ProtoWriter: a rent-failure event carrying an ActionError code, two
 * messages with no declared fields, a rented-chunk record with a nested chunk position, and a
 * session-restore request holding two 64-bit values. Each Read loops over field headers until the
 * reader returns 0. It creates its target lazily when the first field arrives, or at the end for
 * an empty message, and registers it with NoteObject. Field numbers it does not handle go into the
 * object's extension data. Each Write rejects any runtime subtype, emits known fields in ascending
 * field-number order, then appends the stored extension data, so unknown fields read earlier are
 * passed on when the object is written again.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel {
    /// <summary>
    /// Fills obj, or a new pRentChunksFailedEvent when obj is null, from the current message; a
    /// caller that passes an existing object gets the incoming fields merged into it instead of a
    /// fresh instance.
    /// </summary>
    private static protocol.pRentChunksFailedEvent Read(protocol.pRentChunksFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the mapped code only until it is copied to obj.error_code; every accepted raw
        // value overwrites it, so this initial value never reaches the object.
        protocol.ActionError errorCode = default(protocol.ActionError);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop;
        // every positive value is a field number.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                // The object is created only once a field actually arrives, so an existing obj
                // passed by the caller is kept and filled in place.
                if (obj == null)
                {
                    protocol.pRentChunksFailedEvent root = new protocol.pRentChunksFailedEvent();
                    // Registers the new root with the reader before any of its fields are read, as
                    // protobuf-net expects for objects it may track by reference.
                    ProtoBuf.ProtoReader.NoteObject(root, reader);
                    obj = root;
                }
                // Any field other than 1 is kept as raw bytes in the object's extension store
                // instead of being dropped, so it can be written out again unchanged.
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    protocol.pRentChunksFailedEvent root = new protocol.pRentChunksFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(root, reader);
                    obj = root;
                }
                // The enum arrives as a plain varint, so it is read as Int32 and then checked
                // against the known values one by one.
                int rawValue = reader.ReadInt32();
                // Raw values map one-to-one onto ActionError members, and the list has gaps: 6,
                // 41, 50 and 65 are absent, as are 0, negatives and anything above 94. For
                // example, 39 becomes INSUFFICIENT_FUNDS, while 6 falls to the default branch.
                switch (rawValue)
                {
                    case 1: errorCode = protocol.ActionError.USER_NOT_LOGGED_IN; break;
                    case 2: errorCode = protocol.ActionError.ACTION_UNSUPPORTED; break;
                    case 3: errorCode = protocol.ActionError.INVALID_NICKNAME; break;
                    case 4: errorCode = protocol.ActionError.INVALID_DEVICE_ID; break;
                    case 5: errorCode = protocol.ActionError.DOUBLE_LOGIN; break;
                    case 7: errorCode = protocol.ActionError.BAD_CREDENTIALS; break;
                    case 8: errorCode = protocol.ActionError.MAP_NOT_JOINED; break;
                    case 9: errorCode = protocol.ActionError.DOUBLE_JOIN_MAP; break;
                    case 10: errorCode = protocol.ActionError.PLAYER_LIMIT_EXCEEDED; break;
                    case 11: errorCode = protocol.ActionError.PLAYER_MOVE_FAILED; break;
                    case 12: errorCode = protocol.ActionError.NONSUBSCRIBED_CHUNK; break;
                    case 13: errorCode = protocol.ActionError.PUT_BLOCK_FAILED; break;
                    case 14: errorCode = protocol.ActionError.INTERNAL_SERVER; break;
                    case 15: errorCode = protocol.ActionError.INVALID_CHAT_MESSAGE; break;
                    case 16: errorCode = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED; break;
                    case 17: errorCode = protocol.ActionError.INVALID_HAND_ITEM_CHANGE; break;
                    case 18: errorCode = protocol.ActionError.CANT_LOGOUT_ON_MAP; break;
                    case 19: errorCode = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK; break;
                    case 20: errorCode = protocol.ActionError.MOVE_STEP_EXCEEDED; break;
                    case 21: errorCode = protocol.ActionError.INVALID_MOVE_TIME; break;
                    case 22: errorCode = protocol.ActionError.INVALID_PLAYER_POSITION; break;
                    case 23: errorCode = protocol.ActionError.MOVE_SPEED_EXCEEDED; break;
                    case 24: errorCode = protocol.ActionError.PURCHASE_LIMIT_REACHED; break;
                    case 25: errorCode = protocol.ActionError.BANNED_USER; break;
                    case 26: errorCode = protocol.ActionError.PERMANENTLY_BANNED_USER; break;
                    case 27: errorCode = protocol.ActionError.BAD_WORD; break;
                    case 28: errorCode = protocol.ActionError.SPAWN_ZONE_RESTRICTION; break;
                    case 29: errorCode = protocol.ActionError.INVALID_BLOCK_INDEX; break;
                    case 30: errorCode = protocol.ActionError.INVALID_BLOCK_TYPE; break;
                    case 31: errorCode = protocol.ActionError.INVALID_BLOCK_DATA; break;
                    case 32: errorCode = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED; break;
                    case 33: errorCode = protocol.ActionError.BASEMENT_NOT_SPECIFIED; break;
                    case 34: errorCode = protocol.ActionError.ILLEGAL_BLOCK_POSITION; break;
                    case 35: errorCode = protocol.ActionError.INVALID_BASEMENT; break;
                    case 36: errorCode = protocol.ActionError.INVALID_PLACEMENT; break;
                    case 37: errorCode = protocol.ActionError.IMMUTABLE_BLOCK; break;
                    case 38: errorCode = protocol.ActionError.IMMUTABLE_BLOCK_POSITION; break;
                    case 39: errorCode = protocol.ActionError.INSUFFICIENT_FUNDS; break;
                    case 40: errorCode = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION; break;
                    case 42: errorCode = protocol.ActionError.DUPLICATE_TRANSACTION; break;
                    case 43: errorCode = protocol.ActionError.USER_NOT_FOUND; break;
                    case 44: errorCode = protocol.ActionError.DB_TRANSACTION_FAILED; break;
                    case 45: errorCode = protocol.ActionError.ILLEGAL_COINS_VALUE; break;
                    case 46: errorCode = protocol.ActionError.INVALID_TRANSACTION_ID; break;
                    case 47: errorCode = protocol.ActionError.FORBIDDEN_RENT_ZONE; break;
                    case 48: errorCode = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE; break;
                    case 49: errorCode = protocol.ActionError.INVALID_PURCHASE_RECEIPT; break;
                    case 51: errorCode = protocol.ActionError.INVALID_REQUEST; break;
                    case 52: errorCode = protocol.ActionError.CONNECTION_ERROR; break;
                    case 53: errorCode = protocol.ActionError.UNKNOWN_USER; break;
                    case 54: errorCode = protocol.ActionError.UNUSABLE_BLOCK_USED; break;
                    case 55: errorCode = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED; break;
                    case 56: errorCode = protocol.ActionError.PROTOCOL_SETUP_REQUIRED; break;
                    case 57: errorCode = protocol.ActionError.DOUBLE_PROTOCOL_SETUP; break;
                    case 58: errorCode = protocol.ActionError.UPDATE_REQUIRED; break;
                    case 59: errorCode = protocol.ActionError.FACEBOOK_REMOTE; break;
                    case 60: errorCode = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP; break;
                    case 61: errorCode = protocol.ActionError.INVALID_TELEPORT_POSITION; break;
                    case 62: errorCode = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE; break;
                    case 63: errorCode = protocol.ActionError.TOO_MANY_REQUESTS; break;
                    case 64: errorCode = protocol.ActionError.ENTITY_NOT_FOUND; break;
                    case 66: errorCode = protocol.ActionError.CRAFTING_FAILED; break;
                    case 67: errorCode = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS; break;
                    case 68: errorCode = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE; break;
                    case 69: errorCode = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION; break;
                    case 70: errorCode = protocol.ActionError.HIT_DISTANCE_EXCEEDED; break;
                    case 71: errorCode = protocol.ActionError.INVALID_VITAL_STATUS; break;
                    case 72: errorCode = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE; break;
                    case 73: errorCode = protocol.ActionError.PORTAL_IS_UNAVAILABLE; break;
                    case 74: errorCode = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED; break;
                    case 75: errorCode = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND; break;
                    case 76: errorCode = protocol.ActionError.DUPLICATE_NICKNAME; break;
                    case 77: errorCode = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED; break;
                    case 78: errorCode = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS; break;
                    case 79: errorCode = protocol.ActionError.OUTDATED_USER_INFO; break;
                    case 80: errorCode = protocol.ActionError.ACCOUNT_LIMIT_REACHED; break;
                    case 81: errorCode = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID; break;
                    case 82: errorCode = protocol.ActionError.SKIN_NOT_PURCHASED; break;
                    case 83: errorCode = protocol.ActionError.CHUNK_TITLE_TOO_LONG; break;
                    case 84: errorCode = protocol.ActionError.IS_NOT_CHUNK_RENTER; break;
                    case 85: errorCode = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED; break;
                    case 86: errorCode = protocol.ActionError.DUPLICATE_TASK_REWARDING; break;
                    case 87: errorCode = protocol.ActionError.UNKNOWN_ERROR1; break;
                    case 88: errorCode = protocol.ActionError.UNKNOWN_ERROR2; break;
                    case 89: errorCode = protocol.ActionError.UNKNOWN_ERROR3; break;
                    case 90: errorCode = protocol.ActionError.UNKNOWN_ERROR4; break;
                    case 91: errorCode = protocol.ActionError.UNKNOWN_ERROR5; break;
                    case 92: errorCode = protocol.ActionError.UNKNOWN_ERROR6; break;
                    case 93: errorCode = protocol.ActionError.UNKNOWN_ERROR7; break;
                    case 94: errorCode = protocol.ActionError.UNKNOWN_ERROR8; break;
                    default:
                        // Throws for any value not listed, so the assignment below is skipped and
                        // the message fails to read rather than holding an unmapped code.
                        reader.ThrowEnumException(typeof(protocol.ActionError), rawValue);
                        break;
                }
                // Runs once per occurrence of field 1, so if the field appears twice, the later
                // value wins.
                obj.error_code = errorCode;
            }
        }
        // An empty message has no field headers, so the loop never created the object; creating it
        // here means the method returns an object, never null.
        if (obj == null)
        {
            protocol.pRentChunksFailedEvent root = new protocol.pRentChunksFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// pRentChunksSucceededEvent declares no fields, so its encoding consists only of whatever
    /// extension data it carries; with none, it is zero bytes long.
    /// </summary>
    private static void Write(protocol.pRentChunksSucceededEvent obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        // An exact type match is required: an instance of any derived class is refused through
        // ThrowUnexpectedSubtype rather than being written as if it were the base type.
        if (type != typeof(protocol.pRentChunksSucceededEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentChunksSucceededEvent), type);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Because the message declares no fields, every header read here is stored as extension data,
    /// and an empty message still yields a new instance.
    /// </summary>
    private static protocol.pRentChunksSucceededEvent Read(protocol.pRentChunksSucceededEvent obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                protocol.pRentChunksSucceededEvent root = new protocol.pRentChunksSucceededEvent();
                ProtoBuf.ProtoReader.NoteObject(root, reader);
                obj = root;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            protocol.pRentChunksSucceededEvent root = new protocol.pRentChunksSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// Writes the fields in the order 1 to 4. Position and title are optional, while rent_time_left
    /// and daily_rent_price are emitted on every call.
    /// </summary>
    private static void Write(protocol.pRentedChunk obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(protocol.pRentedChunk))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentedChunk), type);
        }
        protocol.pChunkPosition pChunkPosition = obj.position;
        // A null position is skipped entirely, so on reading, the target's position property is
        // left as it was.
        if (pChunkPosition != null)
        {
            // Field 1, wire type String, gives the header byte 0x0A; the nested message then goes
            // out length-prefixed.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The token from StartSubItem must be passed back to EndSubItem after the nested
            // Write, so that the writer can complete the length prefix for the bytes written in
            // between.
            ProtoBuf.SubItemToken value = ProtoWriter.StartSubItem(pChunkPosition, writer);
            Write(pChunkPosition, writer);
            ProtoWriter.EndSubItem(value, writer);
        }
        long num = obj.rent_time_left;
        // Written even when zero: a rent_time_left of 0 still costs two bytes, the header 0x10
        // (field 2 << 3, varint) and the value 0x00. A negative value takes a ten-byte varint.
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(num, writer);
        // The title goes out only when titleSpecified is set and the string is non-null; a flag
        // that is set over a null title writes nothing.
        if (obj.titleSpecified)
        {
            string text = obj.title;
            if (text != null)
            {
                // Field 3, wire type String, gives the header byte 0x1A before the length-prefixed
                // UTF-8 text.
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
        }
        long daily_rent_price = obj.daily_rent_price;
        // Also emitted every time, with header byte 0x20 (field 4 << 3, varint).
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(daily_rent_price, writer);
        // Extension data comes after the known fields, so any unknown fields captured by Read
        // follow field 4 on the wire.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Dispatches on field numbers 1 to 4 through nested ifs; fields may arrive in any order, and a
    /// missing field leaves the property at its current value, which is 0 or null on a fresh
    /// object.
    /// </summary>
    private static protocol.pRentedChunk Read(protocol.pRentedChunk obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (obj == null)
                            {
                                protocol.pRentedChunk root = new protocol.pRentedChunk();
                                ProtoBuf.ProtoReader.NoteObject(root, reader);
                                obj = root;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                protocol.pRentedChunk root = new protocol.pRentedChunk();
                                ProtoBuf.ProtoReader.NoteObject(root, reader);
                                obj = root;
                            }
                            long num2 = reader.ReadInt64();
                            // A repeated field 4 overwrites the earlier value, so the last one on
                            // the wire wins; field 2 below behaves the same way.
                            obj.daily_rent_price = num2;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            protocol.pRentedChunk root = new protocol.pRentedChunk();
                            ProtoBuf.ProtoReader.NoteObject(root, reader);
                            obj = root;
                        }
                        // The title setter already raises titleSpecified; the explicit assignment
                        // below also raises it when no string is assigned, so a field-3 occurrence
                        // always leaves the flag set.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.title = text;
                        }
                        obj.titleSpecified = true;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        protocol.pRentedChunk root = new protocol.pRentedChunk();
                        ProtoBuf.ProtoReader.NoteObject(root, reader);
                        obj = root;
                    }
                    long num2 = reader.ReadInt64();
                    obj.rent_time_left = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    protocol.pRentedChunk root = new protocol.pRentedChunk();
                    ProtoBuf.ProtoReader.NoteObject(root, reader);
                    obj = root;
                }
                // The current position is passed into the nested Read, so a second field-1
                // occurrence merges into the position from the first rather than replacing it.
                protocol.pChunkPosition pChunkPosition = obj.position;
                // The sub-item token limits the nested Read to the length-prefixed bytes of the
                // position; EndSubItem then resumes reading the outer message.
                ProtoBuf.SubItemToken value = ProtoReader.StartSubItem(reader);
                protocol.pChunkPosition protocol_pChunkPosition = Read(pChunkPosition, reader);
                ProtoReader.EndSubItem(value, reader);
                protocol.pChunkPosition protocol_pChunkPosition2 = protocol_pChunkPosition;
                // The position property is assigned only when the nested Read returns a non-null
                // object.
                if (protocol_pChunkPosition2 != null)
                {
                    obj.position = protocol_pChunkPosition2;
                }
            }
        }
        // Covers an empty rented-chunk message: the result is a new instance whose longs are 0 and
        // whose title and position are null.
        if (obj == null)
        {
            protocol.pRentedChunk root = new protocol.pRentedChunk();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// pRespawnAction has no declared fields, so after the exact-type check, only its extension
    /// data is written.
    /// </summary>
    private static void Write(protocol.pRespawnAction obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(protocol.pRespawnAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRespawnAction), type);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each field header found goes to extension data; with no input fields, the method still
    /// returns a new, registered instance.
    /// </summary>
    private static protocol.pRespawnAction Read(protocol.pRespawnAction obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                protocol.pRespawnAction root = new protocol.pRespawnAction();
                ProtoBuf.ProtoReader.NoteObject(root, reader);
                obj = root;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            protocol.pRespawnAction root = new protocol.pRespawnAction();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// Both longs are written unconditionally as varints, user_id under field 1 and session_secret
    /// under field 2, so even a default object encodes as four bytes: 0x08 0x00 0x10 0x00.
    /// </summary>
    private static void Write(protocol.pRestoreUserSessionAction obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(protocol.pRestoreUserSessionAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRestoreUserSessionAction), type);
        }
        long num = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(num, writer);
        long session_secret = obj.session_secret;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(session_secret, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads user_id from field 1 and session_secret from field 2 in whichever order they arrive;
    /// all other fields are stored as extension data.
    /// </summary>
    private static protocol.pRestoreUserSessionAction Read(protocol.pRestoreUserSessionAction obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        protocol.pRestoreUserSessionAction root = new protocol.pRestoreUserSessionAction();
                        ProtoBuf.ProtoReader.NoteObject(root, reader);
                        obj = root;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        protocol.pRestoreUserSessionAction root = new protocol.pRestoreUserSessionAction();
                        ProtoBuf.ProtoReader.NoteObject(root, reader);
                        obj = root;
                    }
                    long num2 = reader.ReadInt64();
                    // Repeated occurrences overwrite each other, so the last session_secret on the
                    // wire wins, as the last user_id does below.
                    obj.session_secret = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    protocol.pRestoreUserSessionAction root = new protocol.pRestoreUserSessionAction();
                    ProtoBuf.ProtoReader.NoteObject(root, reader);
                    obj = root;
                }
                long num2 = reader.ReadInt64();
                obj.user_id = num2;
            }
        }
        // An empty input still yields an instance, with both values left at 0.
        if (obj == null)
        {
            protocol.pRestoreUserSessionAction root = new protocol.pRestoreUserSessionAction();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }
}
