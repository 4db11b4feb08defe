/*
 * Reads and writes reward-task and chunk-title messages by hand with protobuf-net; warning 1591,
 * the missing XML doc comment warning, is off for the whole file. Each Read loops over field
 * headers and creates its target only when needed, registering it with NoteObject. It stores known
 * fields and passes unknown ones to AppendExtensionData, and it returns a non-null object even for
 * an empty message. Each Write rejects subclasses, writes its known fields in field-number order,
 * then replays stored extension data. The chunk-title messages nest a pChunkPosition, handled by
 * the pChunkPosition Read and Write overloads inside a length-prefixed sub-item.
 */
#pragma warning disable 1591

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges fields into obj when the caller passes one, otherwise creates it; an empty message
    /// leaves task_type at whatever value the new instance starts with.
    /// </summary>
    private static protocol.pRewardTaskAction Read(protocol.pRewardTaskAction obj, ProtoBuf.ProtoReader reader) {
        // Holds the decoded enum before it is copied to obj.task_type; if field 1 appears more
        // than once, each copy overwrites the previous one, so the last one wins.
        protocol.pPayableTaskType taskType = default(protocol.pPayableTaskType);
        int fieldNumber;
        // ReadFieldHeader returns the next field number and returns 0 at the end of the message or
        // current sub-item, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    // Any field number other than 1 is unknown here; an instance must exist first
                    // because AppendExtensionData stores the raw field on obj, and a later Write
                    // can emit it again.
                    if (obj == null) {
                        obj = new protocol.pRewardTaskAction();
                        // The new instance is registered with the reader as soon as it exists,
                        // before any field is stored; every branch that may create obj repeats
                        // this pattern.
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.pRewardTaskAction();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        // The enum travels as an int32 varint and is mapped value by value rather
                        // than cast, so only the raw numbers 1 to 11 are accepted; for example, 7
                        // becomes COMMUNITY and 9 becomes UNKNOWN_PAYABLE_TASK1.
                        int rawValue = reader.ReadInt32();
                        switch (rawValue) {
                            case 1:
                                taskType = protocol.pPayableTaskType.SPONSORED_VIDEO;
                                break;
                            case 2:
                                taskType = protocol.pPayableTaskType.TWITTER_POST;
                                break;
                            case 3:
                                taskType = protocol.pPayableTaskType.TWITTER_FOLLOW;
                                break;
                            case 4:
                                taskType = protocol.pPayableTaskType.FACEBOOK_POST;
                                break;
                            case 5:
                                taskType = protocol.pPayableTaskType.FACEBOOK_LIKE;
                                break;
                            case 6:
                                taskType = protocol.pPayableTaskType.YOUTUBE;
                                break;
                            case 7:
                                taskType = protocol.pPayableTaskType.COMMUNITY;
                                break;
                            case 8:
                                taskType = protocol.pPayableTaskType.GOOGLE_PLUS;
                                break;
                            case 9:
                                taskType = protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK1;
                                break;
                            case 10:
                                taskType = protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK2;
                                break;
                            case 11:
                                taskType = protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK3;
                                break;
                            default:
                                // Raw values outside 1 to 11, such as 0 or 12, are reported
                                // through ThrowEnumException with the enum type and the number
                                // that did not match.
                                reader.ThrowEnumException(typeof(protocol.pPayableTaskType), rawValue);
                                break;
                        }
                    }
                    // The value goes straight onto obj and replaces whatever a caller-supplied
                    // object or an earlier field 1 had set.
                    obj.task_type = taskType;
                    break;
            }
        }
        // Reached when the payload had no fields and no object was passed in; the caller still
        // gets a fresh instance, never null.
        if (obj == null) {
            obj = new protocol.pRewardTaskAction();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes field 1 every time, with no default check, so a zero reward still goes on the wire as
    /// a header followed by a varint 0.
    /// </summary>
    private static void Write(protocol.pRewardTaskSucceededEvent obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted; a subclass instance is rejected by
        // ThrowUnexpectedSubtype before any bytes are written.
        if (obj.GetType() != typeof(protocol.pRewardTaskSucceededEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRewardTaskSucceededEvent), obj.GetType());
        long rewardCoins = obj.reward_coins;
        // Variant matches the varint that WriteInt64 produces; int64 varints are not
        // zigzag-encoded, so a negative amount takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(rewardCoins, writer);
        // Unknown fields captured by an earlier Read in its default branch come after the known
        // fields, so they round-trip through this type.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same loop as the pRewardTaskAction reader, with field 1 read as a signed 64-bit varint into
    /// reward_coins; a repeated field 1 overwrites, so the last value wins.
    /// </summary>
    private static protocol.pRewardTaskSucceededEvent Read(protocol.pRewardTaskSucceededEvent obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if (obj == null) {
                        obj = new protocol.pRewardTaskSucceededEvent();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Fields other than 1 are kept as extension data, matching the Write above,
                    // which re-emits them after reward_coins.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.pRewardTaskSucceededEvent();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        long rewardCoins = reader.ReadInt64();
                        obj.reward_coins = rewardCoins;
                    }
                    break;
            }
        }
        // An empty payload with no object passed in still yields a new instance with reward_coins
        // at its initial value.
        if (obj == null) {
            obj = new protocol.pRewardTaskSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Both fields are optional on the wire: a null chunk_position or null title is left out, while
    /// an empty title string is still written because only null is tested.
    /// </summary>
    private static void Write(protocol.pSetChunkTitleAction obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.pSetChunkTitleAction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleAction), obj.GetType());
        protocol.pChunkPosition chunkPosition = obj.chunk_position;
        if (chunkPosition != null) {
            // A nested message uses the length-delimited String wire type; StartSubItem reserves
            // room for the length and EndSubItem, given the same token, fills it in once the
            // pChunkPosition overload has written the body.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(chunkPosition, writer);
            Write(chunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string title = obj.title;
        // The title follows the position, keeping field numbers in ascending order as protobuf
        // encoders normally emit them.
        if (title != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(title, writer);
        }
        // Stored unknown fields are written last, after both known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 is read as a nested pChunkPosition and field 2 as the title; obj may be passed in to
    /// merge into, and the result is never null.
    /// </summary>
    private static protocol.pSetChunkTitleAction Read(protocol.pSetChunkTitleAction obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if (obj == null) {
                        obj = new protocol.pSetChunkTitleAction();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.pSetChunkTitleAction();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        // The current position goes to the pChunkPosition reader, so a second
                        // field 1, or a caller-supplied object, merges into the existing embedded
                        // message rather than replacing it.
                        protocol.pChunkPosition existing = obj.chunk_position;
                        // StartSubItem confines the inner Read to the nested length-prefixed
                        // bytes, so its loop stops at the end of the position instead of consuming
                        // the title; EndSubItem must follow with the same token.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.pChunkPosition pos = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The null check keeps the existing position if the inner reader returns
                        // null.
                        if (pos != null) obj.chunk_position = pos;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        obj = new protocol.pSetChunkTitleAction();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        // The title is a length-prefixed string; a repeated field 2 replaces the
                        // earlier value, and the null check leaves the current title as it is if
                        // ReadString yields null.
                        string title = reader.ReadString();
                        if (title != null) obj.title = title;
                    }
                    break;
            }
        }
        // With no fields and no object passed in, the result is a fresh instance whose
        // chunk_position and title keep their initial values.
        if (obj == null) {
            obj = new protocol.pSetChunkTitleAction();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// error_code is written as field 1 on every call; each ActionError member is mapped explicitly
    /// to its wire number, so the enum's own C# numeric values play no part in the encoding.
    /// </summary>
    private static void Write(protocol.pSetChunkTitleFailedEvent obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.pSetChunkTitleFailedEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleFailedEvent), obj.GetType());
        protocol.ActionError errorCode = obj.error_code;
        // The header is written once before the switch, so each case only writes the varint value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Wire numbers run from 1 to 94 with gaps, since 6, 41, 50 and 65 are never produced; for
        // example, BAD_CREDENTIALS writes 7 rather than 6, and CHUNK_TITLE_TOO_LONG writes 83.
        switch (errorCode) {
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
            // UNKNOWN_ERROR1 to UNKNOWN_ERROR8 map in order onto 87 to 94.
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
            // Any ActionError value without a case here, including an integer cast into the enum,
            // goes to ThrowEnumException instead of being written as some number.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
                break;
        }
        // Unknown fields from an earlier read follow the error code, as in the other writers.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}

#pragma warning restore 1591
