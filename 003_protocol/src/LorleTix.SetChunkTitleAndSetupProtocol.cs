#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006

using ProtoBuf;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Accepts an existing instance to merge into, or null. A new pSetChunkTitleFailedEvent is
    /// created as soon as a field arrives, or at the end if none does, so an empty message still
    /// yields a non-null object. Field 1 carries error_code, and every other field number is kept
    /// as extension data.
    /// </summary>
    private static protocol.pSetChunkTitleFailedEvent Read(protocol.pSetChunkTitleFailedEvent instance, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the message or its enclosing
        // length-limited section ends, which stops the loop. Fields may arrive in any order and
        // may repeat, so each one is handled independently.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                // Unknown field numbers are not dropped. The instance is created if needed and the
                // raw field is stored as extension data. The Write methods re-emit it through
                // AppendExtensionData, so the field survives a read-then-write round trip.
                default:
                    if (instance == null) {
                        var tmp = new protocol.pSetChunkTitleFailedEvent();
                        // NoteObject records the newly created object with the reader before any
                        // of its content is read, as protobuf-net expects for objects it creates
                        // during deserialization.
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    // Each case repeats the lazy creation because any field may be the first one
                    // in the stream, and the instance must exist before a value is assigned to it.
                    if (instance == null) {
                        var tmp = new protocol.pSetChunkTitleFailedEvent();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // The enum arrives as a plain varint. Reading it as Int32 and then matching
                    // gives explicit control over which numbers are accepted. If field 1 appears
                    // twice, each occurrence overwrites error_code, so the last one wins.
                    int tmp0 = source.ReadInt32();
                    switch (tmp0)
                    {
                        // Any number without a case below throws rather than being stored. The
                        // mapping has gaps: 6, 41, 50 and 65 have no member, so a wire value of 6
                        // throws just like 0, a negative value or 95. The break after the throw
                        // only satisfies the switch syntax.
                        default: source.ThrowEnumException(typeof(protocol.ActionError), tmp0); break;
                        // Example: wire value 1 maps to USER_NOT_LOGGED_IN and 83 maps to
                        // CHUNK_TITLE_TOO_LONG. This table must stay identical to the one in the
                        // pSetupProtocolFailedEvent writer below, or values will not round-trip.
                        case 1: instance.error_code = protocol.ActionError.USER_NOT_LOGGED_IN; break;
                        case 2: instance.error_code = protocol.ActionError.ACTION_UNSUPPORTED; break;
                        case 3: instance.error_code = protocol.ActionError.INVALID_NICKNAME; break;
                        case 4: instance.error_code = protocol.ActionError.INVALID_DEVICE_ID; break;
                        case 5: instance.error_code = protocol.ActionError.DOUBLE_LOGIN; break;
                        case 7: instance.error_code = protocol.ActionError.BAD_CREDENTIALS; break;
                        case 8: instance.error_code = protocol.ActionError.MAP_NOT_JOINED; break;
                        case 9: instance.error_code = protocol.ActionError.DOUBLE_JOIN_MAP; break;
                        case 10: instance.error_code = protocol.ActionError.PLAYER_LIMIT_EXCEEDED; break;
                        case 11: instance.error_code = protocol.ActionError.PLAYER_MOVE_FAILED; break;
                        case 12: instance.error_code = protocol.ActionError.NONSUBSCRIBED_CHUNK; break;
                        case 13: instance.error_code = protocol.ActionError.PUT_BLOCK_FAILED; break;
                        case 14: instance.error_code = protocol.ActionError.INTERNAL_SERVER; break;
                        case 15: instance.error_code = protocol.ActionError.INVALID_CHAT_MESSAGE; break;
                        case 16: instance.error_code = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED; break;
                        case 17: instance.error_code = protocol.ActionError.INVALID_HAND_ITEM_CHANGE; break;
                        case 18: instance.error_code = protocol.ActionError.CANT_LOGOUT_ON_MAP; break;
                        case 19: instance.error_code = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK; break;
                        case 20: instance.error_code = protocol.ActionError.MOVE_STEP_EXCEEDED; break;
                        case 21: instance.error_code = protocol.ActionError.INVALID_MOVE_TIME; break;
                        case 22: instance.error_code = protocol.ActionError.INVALID_PLAYER_POSITION; break;
                        case 23: instance.error_code = protocol.ActionError.MOVE_SPEED_EXCEEDED; break;
                        case 24: instance.error_code = protocol.ActionError.PURCHASE_LIMIT_REACHED; break;
                        case 25: instance.error_code = protocol.ActionError.BANNED_USER; break;
                        case 26: instance.error_code = protocol.ActionError.PERMANENTLY_BANNED_USER; break;
                        case 27: instance.error_code = protocol.ActionError.BAD_WORD; break;
                        case 28: instance.error_code = protocol.ActionError.SPAWN_ZONE_RESTRICTION; break;
                        case 29: instance.error_code = protocol.ActionError.INVALID_BLOCK_INDEX; break;
                        case 30: instance.error_code = protocol.ActionError.INVALID_BLOCK_TYPE; break;
                        case 31: instance.error_code = protocol.ActionError.INVALID_BLOCK_DATA; break;
                        case 32: instance.error_code = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED; break;
                        case 33: instance.error_code = protocol.ActionError.BASEMENT_NOT_SPECIFIED; break;
                        case 34: instance.error_code = protocol.ActionError.ILLEGAL_BLOCK_POSITION; break;
                        case 35: instance.error_code = protocol.ActionError.INVALID_BASEMENT; break;
                        case 36: instance.error_code = protocol.ActionError.INVALID_PLACEMENT; break;
                        case 37: instance.error_code = protocol.ActionError.IMMUTABLE_BLOCK; break;
                        case 38: instance.error_code = protocol.ActionError.IMMUTABLE_BLOCK_POSITION; break;
                        case 39: instance.error_code = protocol.ActionError.INSUFFICIENT_FUNDS; break;
                        case 40: instance.error_code = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION; break;
                        case 42: instance.error_code = protocol.ActionError.DUPLICATE_TRANSACTION; break;
                        case 43: instance.error_code = protocol.ActionError.USER_NOT_FOUND; break;
                        case 44: instance.error_code = protocol.ActionError.DB_TRANSACTION_FAILED; break;
                        case 45: instance.error_code = protocol.ActionError.ILLEGAL_COINS_VALUE; break;
                        case 46: instance.error_code = protocol.ActionError.INVALID_TRANSACTION_ID; break;
                        case 47: instance.error_code = protocol.ActionError.FORBIDDEN_RENT_ZONE; break;
                        case 48: instance.error_code = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE; break;
                        case 49: instance.error_code = protocol.ActionError.INVALID_PURCHASE_RECEIPT; break;
                        case 51: instance.error_code = protocol.ActionError.INVALID_REQUEST; break;
                        case 52: instance.error_code = protocol.ActionError.CONNECTION_ERROR; break;
                        case 53: instance.error_code = protocol.ActionError.UNKNOWN_USER; break;
                        case 54: instance.error_code = protocol.ActionError.UNUSABLE_BLOCK_USED; break;
                        case 55: instance.error_code = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED; break;
                        case 56: instance.error_code = protocol.ActionError.PROTOCOL_SETUP_REQUIRED; break;
                        case 57: instance.error_code = protocol.ActionError.DOUBLE_PROTOCOL_SETUP; break;
                        case 58: instance.error_code = protocol.ActionError.UPDATE_REQUIRED; break;
                        case 59: instance.error_code = protocol.ActionError.FACEBOOK_REMOTE; break;
                        case 60: instance.error_code = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP; break;
                        case 61: instance.error_code = protocol.ActionError.INVALID_TELEPORT_POSITION; break;
                        case 62: instance.error_code = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE; break;
                        case 63: instance.error_code = protocol.ActionError.TOO_MANY_REQUESTS; break;
                        case 64: instance.error_code = protocol.ActionError.ENTITY_NOT_FOUND; break;
                        case 66: instance.error_code = protocol.ActionError.CRAFTING_FAILED; break;
                        case 67: instance.error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS; break;
                        case 68: instance.error_code = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE; break;
                        case 69: instance.error_code = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION; break;
                        case 70: instance.error_code = protocol.ActionError.HIT_DISTANCE_EXCEEDED; break;
                        case 71: instance.error_code = protocol.ActionError.INVALID_VITAL_STATUS; break;
                        case 72: instance.error_code = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE; break;
                        case 73: instance.error_code = protocol.ActionError.PORTAL_IS_UNAVAILABLE; break;
                        case 74: instance.error_code = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED; break;
                        case 75: instance.error_code = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND; break;
                        case 76: instance.error_code = protocol.ActionError.DUPLICATE_NICKNAME; break;
                        case 77: instance.error_code = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED; break;
                        case 78: instance.error_code = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS; break;
                        case 79: instance.error_code = protocol.ActionError.OUTDATED_USER_INFO; break;
                        case 80: instance.error_code = protocol.ActionError.ACCOUNT_LIMIT_REACHED; break;
                        case 81: instance.error_code = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID; break;
                        case 82: instance.error_code = protocol.ActionError.SKIN_NOT_PURCHASED; break;
                        case 83: instance.error_code = protocol.ActionError.CHUNK_TITLE_TOO_LONG; break;
                        case 84: instance.error_code = protocol.ActionError.IS_NOT_CHUNK_RENTER; break;
                        case 85: instance.error_code = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED; break;
                        case 86: instance.error_code = protocol.ActionError.DUPLICATE_TASK_REWARDING; break;
                        case 87: instance.error_code = protocol.ActionError.UNKNOWN_ERROR1; break;
                        case 88: instance.error_code = protocol.ActionError.UNKNOWN_ERROR2; break;
                        case 89: instance.error_code = protocol.ActionError.UNKNOWN_ERROR3; break;
                        case 90: instance.error_code = protocol.ActionError.UNKNOWN_ERROR4; break;
                        case 91: instance.error_code = protocol.ActionError.UNKNOWN_ERROR5; break;
                        case 92: instance.error_code = protocol.ActionError.UNKNOWN_ERROR6; break;
                        case 93: instance.error_code = protocol.ActionError.UNKNOWN_ERROR7; break;
                        case 94: instance.error_code = protocol.ActionError.UNKNOWN_ERROR8; break;
                    }
                    break;
            }
        }
        // This branch runs when the stream had no fields at all and no instance was passed in. The
        // caller then receives a new, registered instance with default values rather than null. A
        // non-null instance that was passed in is returned as merged.
        if (instance == null) {
            var tmp = new protocol.pSetChunkTitleFailedEvent();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// The message has no declared fields, so the output consists only of the extension data the
    /// instance carried, which may be nothing. An empty body is valid protobuf for a message like
    /// this.
    /// </summary>
    private static void Write(protocol.pSetChunkTitleSucceededEvent instance, ProtoWriter dest)
    {
        // GetType is compared exactly, so a derived class is rejected through
        // ThrowUnexpectedSubtype instead of being written with this type's layout and losing its
        // extra members. The instance must not be null, because GetType is called on it first.
        if(instance.GetType() != typeof(protocol.pSetChunkTitleSucceededEvent)) ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleSucceededEvent), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With no known fields, every field header goes to the default branch and is kept as extension
    /// data. The loop still has to run, because it is what consumes the message body from the
    /// reader.
    /// </summary>
    private static protocol.pSetChunkTitleSucceededEvent Read(protocol.pSetChunkTitleSucceededEvent instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if (instance == null) {
                        var tmp = new protocol.pSetChunkTitleSucceededEvent();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) {
            var tmp = new protocol.pSetChunkTitleSucceededEvent();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Emits fields 1 to 6 in number order, then the extension data. Field 1 is written
    /// unconditionally, so a protocol_version of 0 still produces bytes on the wire. The string
    /// fields are written only when present.
    /// </summary>
    private static void Write(protocol.pSetupProtocolAction instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(protocol.pSetupProtocolAction)) ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolAction), instance.GetType());
        int tmp0 = instance.protocol_version;
        // The header for field 1 with the varint wire type is the single tag byte (1 << 3) | 0 =
        // 8. A version of 3 then follows as the one byte 3. A negative version takes ten bytes,
        // because protobuf int32 sign-extends negative values to 64 bits.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp0, dest);
        {
            // app_version and app_platform have no Specified flag, so a null value alone means
            // absent and is skipped. When present, field 2 is written with the tag byte (2 << 3) |
            // 2 = 18, followed by a length prefix and the string's bytes.
            string tmp = instance.app_version;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            string tmp = instance.app_platform;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        // market, bundle_id and language are written only when their Specified flag is set and the
        // value is non-null. Assigning the string without setting the flag leaves it off the wire.
        // Read sets each flag when its field arrives, so a decoded message re-encodes with the
        // same optional fields.
        if (instance.marketSpecified)
        {
            string tmp = instance.market;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        if (instance.bundle_idSpecified)
        {
            string tmp = instance.bundle_id;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        if (instance.languageSpecified)
        {
            string tmp = instance.language;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        // Extension data goes after the known fields, so unknown fields kept by Read come back at
        // the end of the message rather than in their original positions.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fills protocol_version and the five strings from fields 1 to 6. A field that is not present
    /// keeps whatever value the passed-in or newly constructed instance already has, which lets a
    /// caller merge a message into an existing object.
    /// </summary>
    private static protocol.pSetupProtocolAction Read(protocol.pSetupProtocolAction instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // A later field 1 overwrites an earlier one, which follows protobuf's
                    // last-value-wins rule for scalar fields.
                    instance.protocol_version = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    {
                        string tmp = source.ReadString();
                        // The null check keeps the current app_version if the reader yields no
                        // string, instead of clearing it.
                        if(tmp != null) instance.app_version = tmp;
                    }
                    break;
                case 3:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) instance.app_platform = tmp;
                    }
                    break;
                case 4:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) instance.market = tmp;
                    }
                    // The flag is set after the read, outside the null check, which marks market
                    // as received. As a result, the writer above emits field 4 again on the next
                    // Write.
                    instance.marketSpecified = true;
                    break;
                case 5:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) instance.bundle_id = tmp;
                    }
                    // As with market, this flag makes the writer include field 5 on re-encoding.
                    // Without it, a received bundle_id would be silently left out.
                    instance.bundle_idSpecified = true;
                    break;
                case 6:
                    if (instance == null) {
                        var tmp = new protocol.pSetupProtocolAction();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) instance.language = tmp;
                    }
                    // Setting languageSpecified completes the rule that each optional string read
                    // from the wire also has its Specified flag set.
                    instance.languageSpecified = true;
                    break;
            }
        }
        // An empty body leaves instance null until here, so the caller gets a default
        // pSetupProtocolAction with all three Specified flags false and protocol_version left at
        // its default.
        if (instance == null) {
            var tmp = new protocol.pSetupProtocolAction();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes error_code as field 1 and the optional market_url as field 2, then any extension
    /// data. The exact-type check comes first, as in the other writers.
    /// </summary>
    private static void Write(protocol.pSetupProtocolFailedEvent instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(protocol.pSetupProtocolFailedEvent)) ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolFailedEvent), instance.GetType());
        protocol.ActionError tmp0 = instance.error_code;
        // error_code has no Specified flag, so field 1 is written for every instance. The value
        // that follows comes from the switch, not from the enum member's underlying numeric value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (tmp0)
        {
            // Members outside the table cause ThrowEnumException. Example: INVALID_REQUEST writes
            // 51 and DUPLICATE_TRANSACTION writes 42, which are the numbers the failed-event
            // reader above accepts for those same members. The two tables must change together.
            default: ProtoWriter.ThrowEnumException(dest, tmp0); break;
            case protocol.ActionError.USER_NOT_LOGGED_IN: ProtoWriter.WriteInt32(1, dest); break;
            case protocol.ActionError.ACTION_UNSUPPORTED: ProtoWriter.WriteInt32(2, dest); break;
            case protocol.ActionError.INVALID_NICKNAME: ProtoWriter.WriteInt32(3, dest); break;
            case protocol.ActionError.INVALID_DEVICE_ID: ProtoWriter.WriteInt32(4, dest); break;
            case protocol.ActionError.DOUBLE_LOGIN: ProtoWriter.WriteInt32(5, dest); break;
            case protocol.ActionError.BAD_CREDENTIALS: ProtoWriter.WriteInt32(7, dest); break;
            case protocol.ActionError.MAP_NOT_JOINED: ProtoWriter.WriteInt32(8, dest); break;
            case protocol.ActionError.DOUBLE_JOIN_MAP: ProtoWriter.WriteInt32(9, dest); break;
            case protocol.ActionError.PLAYER_LIMIT_EXCEEDED: ProtoWriter.WriteInt32(10, dest); break;
            case protocol.ActionError.PLAYER_MOVE_FAILED: ProtoWriter.WriteInt32(11, dest); break;
            case protocol.ActionError.NONSUBSCRIBED_CHUNK: ProtoWriter.WriteInt32(12, dest); break;
            case protocol.ActionError.PUT_BLOCK_FAILED: ProtoWriter.WriteInt32(13, dest); break;
            case protocol.ActionError.INTERNAL_SERVER: ProtoWriter.WriteInt32(14, dest); break;
            case protocol.ActionError.INVALID_CHAT_MESSAGE: ProtoWriter.WriteInt32(15, dest); break;
            case protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED: ProtoWriter.WriteInt32(16, dest); break;
            case protocol.ActionError.INVALID_HAND_ITEM_CHANGE: ProtoWriter.WriteInt32(17, dest); break;
            case protocol.ActionError.CANT_LOGOUT_ON_MAP: ProtoWriter.WriteInt32(18, dest); break;
            case protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK: ProtoWriter.WriteInt32(19, dest); break;
            case protocol.ActionError.MOVE_STEP_EXCEEDED: ProtoWriter.WriteInt32(20, dest); break;
            case protocol.ActionError.INVALID_MOVE_TIME: ProtoWriter.WriteInt32(21, dest); break;
            case protocol.ActionError.INVALID_PLAYER_POSITION: ProtoWriter.WriteInt32(22, dest); break;
            case protocol.ActionError.MOVE_SPEED_EXCEEDED: ProtoWriter.WriteInt32(23, dest); break;
            case protocol.ActionError.PURCHASE_LIMIT_REACHED: ProtoWriter.WriteInt32(24, dest); break;
            case protocol.ActionError.BANNED_USER: ProtoWriter.WriteInt32(25, dest); break;
            case protocol.ActionError.PERMANENTLY_BANNED_USER: ProtoWriter.WriteInt32(26, dest); break;
            case protocol.ActionError.BAD_WORD: ProtoWriter.WriteInt32(27, dest); break;
            case protocol.ActionError.SPAWN_ZONE_RESTRICTION: ProtoWriter.WriteInt32(28, dest); break;
            case protocol.ActionError.INVALID_BLOCK_INDEX: ProtoWriter.WriteInt32(29, dest); break;
            case protocol.ActionError.INVALID_BLOCK_TYPE: ProtoWriter.WriteInt32(30, dest); break;
            case protocol.ActionError.INVALID_BLOCK_DATA: ProtoWriter.WriteInt32(31, dest); break;
            case protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(32, dest); break;
            case protocol.ActionError.BASEMENT_NOT_SPECIFIED: ProtoWriter.WriteInt32(33, dest); break;
            case protocol.ActionError.ILLEGAL_BLOCK_POSITION: ProtoWriter.WriteInt32(34, dest); break;
            case protocol.ActionError.INVALID_BASEMENT: ProtoWriter.WriteInt32(35, dest); break;
            case protocol.ActionError.INVALID_PLACEMENT: ProtoWriter.WriteInt32(36, dest); break;
            case protocol.ActionError.IMMUTABLE_BLOCK: ProtoWriter.WriteInt32(37, dest); break;
            case protocol.ActionError.IMMUTABLE_BLOCK_POSITION: ProtoWriter.WriteInt32(38, dest); break;
            case protocol.ActionError.INSUFFICIENT_FUNDS: ProtoWriter.WriteInt32(39, dest); break;
            case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION: ProtoWriter.WriteInt32(40, dest); break;
            case protocol.ActionError.DUPLICATE_TRANSACTION: ProtoWriter.WriteInt32(42, dest); break;
            case protocol.ActionError.USER_NOT_FOUND: ProtoWriter.WriteInt32(43, dest); break;
            case protocol.ActionError.DB_TRANSACTION_FAILED: ProtoWriter.WriteInt32(44, dest); break;
            case protocol.ActionError.ILLEGAL_COINS_VALUE: ProtoWriter.WriteInt32(45, dest); break;
            case protocol.ActionError.INVALID_TRANSACTION_ID: ProtoWriter.WriteInt32(46, dest); break;
            case protocol.ActionError.FORBIDDEN_RENT_ZONE: ProtoWriter.WriteInt32(47, dest); break;
            case protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE: ProtoWriter.WriteInt32(48, dest); break;
            case protocol.ActionError.INVALID_PURCHASE_RECEIPT: ProtoWriter.WriteInt32(49, dest); break;
            case protocol.ActionError.INVALID_REQUEST: ProtoWriter.WriteInt32(51, dest); break;
            case protocol.ActionError.CONNECTION_ERROR: ProtoWriter.WriteInt32(52, dest); break;
            case protocol.ActionError.UNKNOWN_USER: ProtoWriter.WriteInt32(53, dest); break;
            case protocol.ActionError.UNUSABLE_BLOCK_USED: ProtoWriter.WriteInt32(54, dest); break;
            case protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED: ProtoWriter.WriteInt32(55, dest); break;
            case protocol.ActionError.PROTOCOL_SETUP_REQUIRED: ProtoWriter.WriteInt32(56, dest); break;
            case protocol.ActionError.DOUBLE_PROTOCOL_SETUP: ProtoWriter.WriteInt32(57, dest); break;
            case protocol.ActionError.UPDATE_REQUIRED: ProtoWriter.WriteInt32(58, dest); break;
            case protocol.ActionError.FACEBOOK_REMOTE: ProtoWriter.WriteInt32(59, dest); break;
            case protocol.ActionError.NEIGHBOUR_NOT_ON_MAP: ProtoWriter.WriteInt32(60, dest); break;
            case protocol.ActionError.INVALID_TELEPORT_POSITION: ProtoWriter.WriteInt32(61, dest); break;
            case protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE: ProtoWriter.WriteInt32(62, dest); break;
            case protocol.ActionError.TOO_MANY_REQUESTS: ProtoWriter.WriteInt32(63, dest); break;
            case protocol.ActionError.ENTITY_NOT_FOUND: ProtoWriter.WriteInt32(64, dest); break;
            case protocol.ActionError.CRAFTING_FAILED: ProtoWriter.WriteInt32(66, dest); break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS: ProtoWriter.WriteInt32(67, dest); break;
            case protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE: ProtoWriter.WriteInt32(68, dest); break;
            case protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION: ProtoWriter.WriteInt32(69, dest); break;
            case protocol.ActionError.HIT_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(70, dest); break;
            case protocol.ActionError.INVALID_VITAL_STATUS: ProtoWriter.WriteInt32(71, dest); break;
            case protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE: ProtoWriter.WriteInt32(72, dest); break;
            case protocol.ActionError.PORTAL_IS_UNAVAILABLE: ProtoWriter.WriteInt32(73, dest); break;
            case protocol.ActionError.FIGHTING_IS_NOT_ALLOWED: ProtoWriter.WriteInt32(74, dest); break;
            case protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND: ProtoWriter.WriteInt32(75, dest); break;
            case protocol.ActionError.DUPLICATE_NICKNAME: ProtoWriter.WriteInt32(76, dest); break;
            case protocol.ActionError.ITEM_STACK_VALIDATION_FAILED: ProtoWriter.WriteInt32(77, dest); break;
            case protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS: ProtoWriter.WriteInt32(78, dest); break;
            case protocol.ActionError.OUTDATED_USER_INFO: ProtoWriter.WriteInt32(79, dest); break;
            case protocol.ActionError.ACCOUNT_LIMIT_REACHED: ProtoWriter.WriteInt32(80, dest); break;
            case protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID: ProtoWriter.WriteInt32(81, dest); break;
            case protocol.ActionError.SKIN_NOT_PURCHASED: ProtoWriter.WriteInt32(82, dest); break;
            case protocol.ActionError.CHUNK_TITLE_TOO_LONG: ProtoWriter.WriteInt32(83, dest); break;
            case protocol.ActionError.IS_NOT_CHUNK_RENTER: ProtoWriter.WriteInt32(84, dest); break;
            case protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED: ProtoWriter.WriteInt32(85, dest); break;
            case protocol.ActionError.DUPLICATE_TASK_REWARDING: ProtoWriter.WriteInt32(86, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR1: ProtoWriter.WriteInt32(87, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR2: ProtoWriter.WriteInt32(88, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR3: ProtoWriter.WriteInt32(89, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR4: ProtoWriter.WriteInt32(90, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR5: ProtoWriter.WriteInt32(91, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR6: ProtoWriter.WriteInt32(92, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR7: ProtoWriter.WriteInt32(93, dest); break;
            case protocol.ActionError.UNKNOWN_ERROR8: ProtoWriter.WriteInt32(94, dest); break;
        }
        // market_url follows the same rule as the optional strings in pSetupProtocolAction: it is
        // written only if market_urlSpecified is true and the value is non-null. Its header is
        // field 2 with the String wire type, which is the tag byte (2 << 3) | 2 = 18.
        if (instance.market_urlSpecified)
        {
            string tmp = instance.market_url;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
