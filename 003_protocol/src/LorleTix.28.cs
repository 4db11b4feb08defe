using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel {
    /// <summary>
    /// Decodes into obj when one is passed, otherwise into an instance created on the first field.
    /// An empty message still yields a fresh default instance, never null.
    /// </summary>
    private static protocol.pRentChunksFailedEvent Read(protocol.pRentChunksFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // If field 1 repeats, each occurrence is assigned in turn, so the last one wins.
        protocol.ActionError errorCode = default(protocol.ActionError);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                // The instance is created lazily and registered with the reader through NoteObject
                // before any data is attached to it.
                if (obj == null)
                {
                    protocol.pRentChunksFailedEvent root = new protocol.pRentChunksFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(root, reader);
                    obj = root;
                }
                // Unknown field numbers are kept, not skipped, so they are emitted again when the
                // object is written.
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
                // Read as a plain int32 and mapped by hand. Numbers missing from this table, such
                // as 0, 6, 41, 50 and 65, fall to the default branch.
                int rawValue = reader.ReadInt32();
                switch (rawValue)
                {
                    case 1: errorCode = protocol.ActionError.BAD_INPUT; break;
                    case 2: errorCode = protocol.ActionError.CHUNK_ALREADY_RENTED; break;
                    case 3: errorCode = protocol.ActionError.CHUNK_NOT_AVAILABLE; break;
                    case 4: errorCode = protocol.ActionError.CHUNK_NOT_FOUND; break;
                    case 5: errorCode = protocol.ActionError.CHUNK_PRICE_INVALID; break;
                    case 7: errorCode = protocol.ActionError.CHUNK_PURCHASE_ALREADY_ACTIVE; break;
                    case 8: errorCode = protocol.ActionError.CHUNK_PURCHASE_NOT_AVAILABLE; break;
                    case 9: errorCode = protocol.ActionError.CHUNK_PURCHASE_ZERO_PURCHASES_LEFT; break;
                    case 10: errorCode = protocol.ActionError.BLOCKED_BY_PARENT_CHUNK; break;
                    case 11: errorCode = protocol.ActionError.CHUNK_NO_SNAPSHOTS; break;
                    case 12: errorCode = protocol.ActionError.CHUNK_RENTED_BY_DIFFERENT_USER; break;
                    case 13: errorCode = protocol.ActionError.SPAWN_RENT_LIMIT_EXCEEDED; break;
                    case 14: errorCode = protocol.ActionError.INVALID_PURCHASE_POSITION; break;
                    case 15: errorCode = protocol.ActionError.PERMISSION_DENIED; break;
                    case 16: errorCode = protocol.ActionError.SPAWN_NOT_INITIALIZED; break;
                    case 17: errorCode = protocol.ActionError.SPAWN_IS_DEAD; break;
                    case 18: errorCode = protocol.ActionError.USERNAME_TAKEN; break;
                    case 19: errorCode = protocol.ActionError.AVATAR_NAME_TOO_LONG; break;
                    case 20: errorCode = protocol.ActionError.AVATAR_NAME_TOO_SHORT; break;
                    case 21: errorCode = protocol.ActionError.AVATAR_NAME_WAIT_COOLDOWN; break;
                    case 22: errorCode = protocol.ActionError.SERVER_BUSY; break;
                    case 23: errorCode = protocol.ActionError.USERNAME_INVALID_CHARACTERS; break;
                    case 24: errorCode = protocol.ActionError.USERNAME_RESERVED; break;
                    case 25: errorCode = protocol.ActionError.USERNAME_VERIFICATION_EXPIRED; break;
                    case 26: errorCode = protocol.ActionError.USERNAME_VERIFICATION_FAILED; break;
                    case 27: errorCode = protocol.ActionError.USERNAME_VERIFICATION_INTERNAL_ERROR; break;
                    case 28: errorCode = protocol.ActionError.AVATAR_MALFORMED_SWATCHES; break;
                    case 29: errorCode = protocol.ActionError.REPORT_INVALID_TYPE; break;
                    case 30: errorCode = protocol.ActionError.REPORT_REASON_NOT_SET; break;
                    case 31: errorCode = protocol.ActionError.REPORT_REASON_MESSAGE_TOO_LONG; break;
                    case 32: errorCode = protocol.ActionError.REPORT_MATERIAL_KEYWORD_ONLY_AVAILABLE_ON_OWNED_CHUNKS_OR_DEVELOPER; break;
                    case 33: errorCode = protocol.ActionError.USER_BLOCK_INEXISTENT_TARGET; break;
                    case 34: errorCode = protocol.ActionError.CHUNK_EDITING_MODIFIER_MISSING; break;
                    case 35: errorCode = protocol.ActionError.BIOME_NAME_TOO_LONG; break;
                    case 36: errorCode = protocol.ActionError.SPAWN_ASSET_INVALID; break;
                    case 37: errorCode = protocol.ActionError.SPAWN_ASSET_NOT_FOUND; break;
                    case 38: errorCode = protocol.ActionError.SPAWN_TEMPLATE_ALREADY_SET; break;
                    case 39: errorCode = protocol.ActionError.INVALID_APP_VERSION; break;
                    case 40: errorCode = protocol.ActionError.MAX_CHAT_LENGTH_EXCEEDED; break;
                    case 42: errorCode = protocol.ActionError.PUBLIC_MAX_CHAT_LENGTH_EXCEEDED; break;
                    case 43: errorCode = protocol.ActionError.WHISPER_MAX_CHAT_LENGTH_EXCEEDED; break;
                    case 44: errorCode = protocol.ActionError.ACTION_FORBIDDEN_FOR_SPAWN; break;
                    case 45: errorCode = protocol.ActionError.INVITE_RESPONSE_INVALID_INVITE_TYPE; break;
                    case 46: errorCode = protocol.ActionError.INVITE_RESPONSE_INVALID_INVITE_ID; break;
                    case 47: errorCode = protocol.ActionError.INVITE_RESPONSE_INVALID_RESPONSE; break;
                    case 48: errorCode = protocol.ActionError.INVALID_CHUNK; break;
                    case 49: errorCode = protocol.ActionError.FEATURE_DISABLED; break;
                    case 51: errorCode = protocol.ActionError.SPAWN_ALREADY_IN_PUBLIC_CHUNK; break;
                    case 52: errorCode = protocol.ActionError.PUBLIC_CHUNK_INITIALIZATION_TIMEOUT; break;
                    case 53: errorCode = protocol.ActionError.SERVER_TIMEOUT; break;
                    case 54: errorCode = protocol.ActionError.DEVELOPER_ONLY; break;
                    case 55: errorCode = protocol.ActionError.WHISPER_TARGET_MUTED_TRANSPORT_ERROR; break;
                    case 56: errorCode = protocol.ActionError.WHISPER_RECEIVER_TRANSPORT_ERROR; break;
                    case 57: errorCode = protocol.ActionError.PVP_MODIFIER_NOT_SET; break;
                    case 58: errorCode = protocol.ActionError.CHUNK_OWNED_BY_DIFFERENT_USER; break;
                    case 59: errorCode = protocol.ActionError.CHAT_COMMAND_UNKNOWN; break;
                    case 60: errorCode = protocol.ActionError.SPAWN_REPUTATION_MINIMUM_NOT_REACHED; break;
                    case 61: errorCode = protocol.ActionError.PUBLIC_PLACE_NAME_NEEDED; break;
                    case 62: errorCode = protocol.ActionError.PUBLIC_PLACE_NAME_CANNOT_BE_UPDATED; break;
                    case 63: errorCode = protocol.ActionError.PARENT_CHUNK_NAME_CANNOT_BE_UPDATED; break;
                    case 64: errorCode = protocol.ActionError.USER_INFORMATION_UPDATE_LIMIT_EXCEEDED; break;
                    case 66: errorCode = protocol.ActionError.USER_INFORMATION_INCIDENT_REPORTED; break;
                    case 67: errorCode = protocol.ActionError.USER_INFORMATION_DESCRIPTION_TOO_LONG; break;
                    case 68: errorCode = protocol.ActionError.USER_INFORMATION_DESCRIPTION_TOO_SHORT; break;
                    case 69: errorCode = protocol.ActionError.USER_INFORMATION_PROFILE_LINK_TOO_LONG; break;
                    case 70: errorCode = protocol.ActionError.USER_INFORMATION_PROFILE_LINK_INVALID; break;
                    case 71: errorCode = protocol.ActionError.USER_INFORMATION_PROFILE_LINK_AND_DESCRIPTION_INVALID; break;
                    case 72: errorCode = protocol.ActionError.USER_INFORMATION_PROFILE_LINK_AND_DESCRIPTION_TOO_LONG; break;
                    case 73: errorCode = protocol.ActionError.USER_INFORMATION_PROFILE_LINK_AND_DESCRIPTION_TOO_SHORT; break;
                    case 74: errorCode = protocol.ActionError.PUBLIC_CHUNK_PARENT_LINK_INVALID; break;
                    case 75: errorCode = protocol.ActionError.CHUNK_VISIT_STATISTIC_DAY_NOT_AVAILABLE; break;
                    case 76: errorCode = protocol.ActionError.CHUNK_VISIT_STATISTIC_INVALID_MINMAX_VALUE; break;
                    case 77: errorCode = protocol.ActionError.CHUNK_NOSNAPSHOT_RENT_ACCESS; break;
                    case 78: errorCode = protocol.ActionError.CHUNK_CANT_BE_LOADED; break;
                    case 79: errorCode = protocol.ActionError.UNDEFINED_CHUNK_INFORMATION; break;
                    case 80: errorCode = protocol.ActionError.TARGET_ALREADY_MUTED; break;
                    case 81: errorCode = protocol.ActionError.INSUFFICIENT_PLAY_PASS_LEVEL; break;
                    case 82: errorCode = protocol.ActionError.FEATURE_FLAG_UNAVAILABLE; break;
                    case 83: errorCode = protocol.ActionError.SKILL_COOLDOWN_PERIOD; break;
                    case 84: errorCode = protocol.ActionError.SKILLED_SPAWN_ALREADY_IN_PUBLIC_CHUNK; break;
                    case 85: errorCode = protocol.ActionError.SPAWN_WORLD_CONFIGURATION_NOT_APPLICABLE; break;
                    case 86: errorCode = protocol.ActionError.INVALID_SPAWN_WORLD_CONFIGURATION; break;
                    case 87: errorCode = protocol.ActionError.RATE_LIMIT_REACHED; break;
                    case 88: errorCode = protocol.ActionError.STATIC_MODEL_BENCHMARK_NOT_FOUND; break;
                    case 89: errorCode = protocol.ActionError.STATIC_MODEL_NOT_FOUND; break;
                    case 90: errorCode = protocol.ActionError.USER_TRUSTSCORE_TOO_LOW; break;
                    case 91: errorCode = protocol.ActionError.SPAWN_INVALID_DATA; break;
                    case 92: errorCode = protocol.ActionError.SPAWN_INVALID_STATE; break;
                    case 93: errorCode = protocol.ActionError.PURCHASABLE_NATIVE_INVALID_STATE; break;
                    case 94: errorCode = protocol.ActionError.PURCHASABLE_NATIVE_NOT_FOUND; break;
                    // An unrecognised code throws instead of being kept, so the whole message
                    // fails to decode. An ActionError member added later needs a case here before
                    // it can be received.
                    default:
                        reader.ThrowEnumException(typeof(protocol.ActionError), rawValue);
                        break;
                }
                // Assigned only inside this branch, so error_code keeps its initial value when
                // field 1 is absent.
                obj.error_code = errorCode;
            }
        }
        // obj can still be null here only when the message contained no fields at all.
        if (obj == null)
        {
            protocol.pRentChunksFailedEvent root = new protocol.pRentChunksFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// Checks the exact type, so subclasses are rejected rather than written as this contract.
    /// </summary>
    private static void Write(protocol.pRentChunksSucceededEvent obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(protocol.pRentChunksSucceededEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentChunksSucceededEvent), type);
        }
        // With no declared fields, the output is only the retained extension data, which is empty
        // if none was read.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// No field belongs to this contract, so each one is copied into extension data.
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
    /// Writes fields in ascending number order (1, 2, 3, 4) and then the extension data.
    /// </summary>
    private static void Write(protocol.pRentedChunk obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(protocol.pRentedChunk))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentedChunk), type);
        }
        // A null position is omitted entirely, and a later Read then leaves the target's position
        // untouched.
        protocol.pChunkPosition pChunkPosition = obj.position;
        if (pChunkPosition != null)
        {
            // Length-delimited wire type: StartSubItem and EndSubItem frame the nested message
            // with its byte length.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken value = ProtoWriter.StartSubItem(pChunkPosition, writer);
            Write(pChunkPosition, writer);
            ProtoWriter.EndSubItem(value, writer);
        }
        // Written unconditionally as a varint. For example, 0 to 127 takes one byte, while any
        // negative value such as -1 takes ten.
        long num = obj.rent_time_left;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(num, writer);
        // Field 3 needs both the specified flag and a non-null value, so a specified null title is
        // left out.
        if (obj.titleSpecified)
        {
            string text = obj.title;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
        }
        // Always written, like rent_time_left, with zero included.
        long daily_rent_price = obj.daily_rent_price;
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(daily_rent_price, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges into obj when one is passed. Fields absent from the message keep their current
    /// values, and a repeated scalar field ends with the last value read.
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
                        // A null string leaves the previous title in place.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.title = text;
                        }
                        // Set explicitly because the title setter, which would also set it, is
                        // skipped when text is null.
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
                // Passes the existing position so the nested read merges into that instance
                // instead of building a new one.
                protocol.pChunkPosition pChunkPosition = obj.position;
                ProtoBuf.SubItemToken value = ProtoReader.StartSubItem(reader);
                protocol.pChunkPosition protocol_pChunkPosition = Read(pChunkPosition, reader);
                ProtoReader.EndSubItem(value, reader);
                protocol.pChunkPosition protocol_pChunkPosition2 = protocol_pChunkPosition;
                // Only a non-null result replaces the current position.
                if (protocol_pChunkPosition2 != null)
                {
                    obj.position = protocol_pChunkPosition2;
                }
            }
        }
        if (obj == null)
        {
            protocol.pRentedChunk root = new protocol.pRentedChunk();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }

    /// <summary>
    /// Has no fields, so only extension data is emitted.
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
    /// Every field read is stored as extension data. An empty body yields a new empty instance.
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
    /// user_id and session_secret are both written even when zero, as fields 1 and 2 in that order.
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
    /// Fields 1 and 2 may arrive in any order or repeat, and the last of each wins. A field that is
    /// missing keeps obj's current value, or zero on a newly created instance.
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
                    // Unknown fields are retained so that a later Write re-emits them.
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
        if (obj == null)
        {
            protocol.pRestoreUserSessionAction root = new protocol.pRestoreUserSessionAction();
            ProtoBuf.ProtoReader.NoteObject(root, reader);
            obj = root;
        }
        return obj;
    }
}
