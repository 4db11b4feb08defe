#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006

using ProtoBuf;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a chunk-title failure from the stream. It fills the given instance, or creates one
    /// when it is null, and returns it. Field 1 is the error code; any other field number is kept
    /// as extension data.
    /// </summary>
    private static protocol.pSetChunkTitleFailedEvent Read(protocol.pSetChunkTitleFailedEvent instance, ProtoReader source)
    {
        int num;
        // The loop stops when ReadFieldHeader returns zero or less, which marks the end of this
        // message. If a field number appears more than once, the last value read wins.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    // The instance is created only when the first field arrives. It is registered
                    // with NoteObject before any data is stored on it, so the reader's object
                    // tracking sees the same object that is returned.
                    if (instance == null) {
                        var tmp = new protocol.pSetChunkTitleFailedEvent();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Unknown field numbers are kept on the instance rather than dropped. A later
                    // Write passes them on through AppendExtensionData, so fields from a newer
                    // peer survive a round trip.
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        var tmp = new protocol.pSetChunkTitleFailedEvent();
                        ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // The wire value is an int32 varint. The codes are not contiguous: 6, 41, 50
                    // and 65 have no member, and neither does anything outside 1 to 94. Any such
                    // value reaches the default branch and throws. For example, a code of 41
                    // throws rather than being stored.
                    int tmp0 = source.ReadInt32();
                    switch (tmp0)
                    {
                        // The default branch throws, so an unmapped code never leaves error_code
                        // holding a raw number. A new ActionError member must be added here and in
                        // every Write switch with the same number, or messages carrying it fail in
                        // one direction.
                        default: source.ThrowEnumException(typeof(protocol.ActionError), tmp0); break;
                        case 1: instance.error_code = protocol.ActionError.NOT_CONNECTED; break;
                        case 2: instance.error_code = protocol.ActionError.ALREADY_JOINED; break;
                        case 3: instance.error_code = protocol.ActionError.INVALID_ACTION; break;
                        case 4: instance.error_code = protocol.ActionError.INVALID_DATA_PACKET; break;
                        case 5: instance.error_code = protocol.ActionError.INTERNAL_SERVER_ERROR; break;
                        case 7: instance.error_code = protocol.ActionError.INVALID_LANDMARK_CATEGORY; break;
                        case 8: instance.error_code = protocol.ActionError.INVALID_LANDMARK_ID; break;
                        case 9: instance.error_code = protocol.ActionError.LANDMARK_NOT_FOUND_OR_NOT_AUTHORIZED_TO_EDIT; break;
                        case 10: instance.error_code = protocol.ActionError.INVALID_POSITION; break;
                        case 11: instance.error_code = protocol.ActionError.INVALID_ROTATION; break;
                        case 12: instance.error_code = protocol.ActionError.INVALID_ASSET_FLAGS; break;
                        case 13: instance.error_code = protocol.ActionError.INVALID_PREFAB_ID; break;
                        case 14: instance.error_code = protocol.ActionError.INVALID_LANDMARK_TYPE; break;
                        case 15: instance.error_code = protocol.ActionError.INVALID_RESID; break;
                        case 16: instance.error_code = protocol.ActionError.INVALID_LATITUDE_LONGITUDE; break;
                        case 17: instance.error_code = protocol.ActionError.INVALID_CUSTOM_METADATA_LENGTH; break;
                        case 18: instance.error_code = protocol.ActionError.INVALID_TAG; break;
                        case 19: instance.error_code = protocol.ActionError.INVALID_CHUNK_POSITION; break;
                        case 20: instance.error_code = protocol.ActionError.INVALID_CHUNK_ROTATION; break;
                        case 21: instance.error_code = protocol.ActionError.INVALID_CHUNK_SCALE; break;
                        case 22: instance.error_code = protocol.ActionError.INVALID_CHUNK_RESID; break;
                        case 23: instance.error_code = protocol.ActionError.INVALID_CHUNK_TAG; break;
                        case 24: instance.error_code = protocol.ActionError.INVALID_SPAWNER_ASSET_TIER; break;
                        case 25: instance.error_code = protocol.ActionError.INVALID_EVENT_ID; break;
                        case 26: instance.error_code = protocol.ActionError.CHUNK_NOT_FOUND_OR_NOT_AUTHORIZED_TO_EDIT; break;
                        case 27: instance.error_code = protocol.ActionError.INVALID_IMAGE_CONTENT; break;
                        case 28: instance.error_code = protocol.ActionError.INVALID_IMAGE_CROPTOP; break;
                        case 29: instance.error_code = protocol.ActionError.INVALID_IMAGE_ROTATION; break;
                        case 30: instance.error_code = protocol.ActionError.INVALID_BILLBOARD_MODE; break;
                        case 31: instance.error_code = protocol.ActionError.INVALID_ACTORS; break;
                        case 32: instance.error_code = protocol.ActionError.INVALID_CHUNK_SCALING_FACTOR; break;
                        case 33: instance.error_code = protocol.ActionError.INVALID_AD_BILLBOARD_TYPE; break;
                        case 34: instance.error_code = protocol.ActionError.INVALID_SPAWNER_SIZE; break;
                        case 35: instance.error_code = protocol.ActionError.INVALID_SPAWNER_POSITION_X; break;
                        case 36: instance.error_code = protocol.ActionError.INVALID_SPAWNER_POSITION_Y; break;
                        case 37: instance.error_code = protocol.ActionError.INVALID_SPAWNER_POSITION_Z; break;
                        case 38: instance.error_code = protocol.ActionError.INVALID_SPAWNER_ROTATION_X; break;
                        case 39: instance.error_code = protocol.ActionError.INVALID_SPAWNER_ROTATION_Y; break;
                        case 40: instance.error_code = protocol.ActionError.INVALID_SPAWNER_ROTATION_Z; break;
                        case 42: instance.error_code = protocol.ActionError.INVALID_ASSET_YOUTUBE; break;
                        case 43: instance.error_code = protocol.ActionError.INVALID_IMAGE_URL; break;
                        case 44: instance.error_code = protocol.ActionError.INVALID_MODE_IGNORE_IMAGES; break;
                        case 45: instance.error_code = protocol.ActionError.INVALID_MODE_LOCATION_SEARCH; break;
                        case 46: instance.error_code = protocol.ActionError.INVALID_MODE_CHALLENGE_ID; break;
                        case 47: instance.error_code = protocol.ActionError.INVALID_MODE_JOIN_ACTION; break;
                        case 48: instance.error_code = protocol.ActionError.INVALID_MODE_VENUE_VIEW; break;
                        case 49: instance.error_code = protocol.ActionError.INVALID_MODE_TEXT; break;
                        case 51: instance.error_code = protocol.ActionError.INVALID_COLOR_R; break;
                        case 52: instance.error_code = protocol.ActionError.INVALID_COLOR_G; break;
                        case 53: instance.error_code = protocol.ActionError.INVALID_COLOR_B; break;
                        case 54: instance.error_code = protocol.ActionError.INVALID_COLOR_A; break;
                        case 55: instance.error_code = protocol.ActionError.INVALID_LIGHTMAP_DENSITY; break;
                        case 56: instance.error_code = protocol.ActionError.INVALID_BROADCASTER_POSITION_X; break;
                        case 57: instance.error_code = protocol.ActionError.INVALID_BROADCASTER_POSITION_Y; break;
                        case 58: instance.error_code = protocol.ActionError.INVALID_BROADCASTER_POSITION_Z; break;
                        case 59: instance.error_code = protocol.ActionError.INVALID_BROADCASTER_TAGS_LENGTH; break;
                        case 60: instance.error_code = protocol.ActionError.INVALID_CCTV_STREAM_ID; break;
                        case 61: instance.error_code = protocol.ActionError.INVALID_MUSIC_TRACK_ID; break;
                        case 62: instance.error_code = protocol.ActionError.INVALID_NODE_WIDTH; break;
                        case 63: instance.error_code = protocol.ActionError.INVALID_NODE_HEIGHT; break;
                        case 64: instance.error_code = protocol.ActionError.INVALID_FOLDER_WIDTH; break;
                        case 66: instance.error_code = protocol.ActionError.INVALID_FOLDER_HEIGHT; break;
                        case 67: instance.error_code = protocol.ActionError.INVALID_NORMAL_OFFSET_CENTER; break;
                        case 68: instance.error_code = protocol.ActionError.INVALID_NORMAL_OFFSET_WIDTH; break;
                        case 69: instance.error_code = protocol.ActionError.INVALID_NORMAL_OFFSET_HEIGHT; break;
                        case 70: instance.error_code = protocol.ActionError.INVALID_TEXTURE_FILE_NAME; break;
                        case 71: instance.error_code = protocol.ActionError.INVALID_TEXTURE_FRAME_COUNT; break;
                        case 72: instance.error_code = protocol.ActionError.INVALID_IMAGE_FILE_NAME; break;
                        case 73: instance.error_code = protocol.ActionError.INVALID_IMAGE_COLS; break;
                        case 74: instance.error_code = protocol.ActionError.INVALID_IMAGE_ROWS; break;
                        case 75: instance.error_code = protocol.ActionError.INVALID_IMAGE_FRAME_NUM; break;
                        case 76: instance.error_code = protocol.ActionError.INVALID_IMAGE_U; break;
                        case 77: instance.error_code = protocol.ActionError.INVALID_IMAGE_V; break;
                        case 78: instance.error_code = protocol.ActionError.INVALID_IMAGE_UVCOLS; break;
                        case 79: instance.error_code = protocol.ActionError.INVALID_IMAGE_UVROWS; break;
                        case 80: instance.error_code = protocol.ActionError.INVALID_UVW; break;
                        case 81: instance.error_code = protocol.ActionError.INVALID_COLOR_ANGLE; break;
                        case 82: instance.error_code = protocol.ActionError.INVALID_TEXT; break;
                        case 83: instance.error_code = protocol.ActionError.INVALID_HEADING_TEXT; break;
                        case 84: instance.error_code = protocol.ActionError.INVALID_ACTION_TEXT; break;
                        case 85: instance.error_code = protocol.ActionError.INVALID_ACTION_SCRIPT; break;
                        case 86: instance.error_code = protocol.ActionError.INVALID_TEXT_CHARACTER; break;
                        case 87: instance.error_code = protocol.ActionError.INVALID_ACTION_SCRIPT_CHARACTER; break;
                        case 88: instance.error_code = protocol.ActionError.INVALID_ICON_CHARACTER; break;
                        case 89: instance.error_code = protocol.ActionError.INVALID_CANVAS_WIDTH; break;
                        case 90: instance.error_code = protocol.ActionError.INVALID_CANVAS_HEIGHT; break;
                        case 91: instance.error_code = protocol.ActionError.INVALID_PATCH_SIZE; break;
                        case 92: instance.error_code = protocol.ActionError.INVALID_TEXTURE_SIZE; break;
                        case 93: instance.error_code = protocol.ActionError.INVALID_TEXTURE_INDEX; break;
                        case 94: instance.error_code = protocol.ActionError.CHUNK_ADS_LIMIT_EXCEEDED; break;
                    }
                    break;
            }
        }
        // An empty message has no fields, so the loop never runs. This still returns a registered
        // instance, so callers never get null back.
        if (instance == null) {
            var tmp = new protocol.pSetChunkTitleFailedEvent();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// The success event has no fields of its own. Writing it emits only any extension data kept
    /// from an earlier read.
    /// </summary>
    private static void Write(protocol.pSetChunkTitleSucceededEvent instance, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass would carry members this writer does not
        // know, so it throws instead of writing a partial message.
        if(instance.GetType() != typeof(protocol.pSetChunkTitleSucceededEvent)) ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleSucceededEvent), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a success event. Every field it finds is kept as extension data, because the message
    /// defines no known fields.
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
        // A zero-length body still yields a registered instance.
        if (instance == null) {
            var tmp = new protocol.pSetChunkTitleSucceededEvent();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes the setup request. Fields are emitted in ascending field-number order from 1 to 6,
    /// followed by any extension data kept from an earlier read.
    /// </summary>
    private static void Write(protocol.pSetupProtocolAction instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(protocol.pSetupProtocolAction)) ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolAction), instance.GetType());
        // protocol_version is written unconditionally, so the value is sent even when it is zero.
        // A reader therefore always sees field 1 from this writer.
        int tmp0 = instance.protocol_version;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        ProtoWriter.WriteInt32(tmp0, dest);
        {
            string tmp = instance.app_version;
            // app_version and app_platform have no Specified flag. A null value is simply left
            // out, and the reader then keeps its own default for that field.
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
        // For market, bundle_id and language, two conditions must both hold before anything is
        // written: the Specified flag must be set and the value must not be null. Setting the
        // string without setting its flag sends nothing.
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
        // Unknown fields kept from an earlier read are appended last, after the known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the setup request. Fields may arrive in any order, and each one is stored as it is
    /// met.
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
                    // protocol_version is read as a plain int32 with no range check here.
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
                        // A null result leaves any earlier value in place instead of clearing it.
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
                    // The Specified flag is set whenever field 4 appears, so a re-write sends
                    // market again. Keep the flag assignment paired with the read, or a round trip
                    // silently drops the field.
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
                    // Same pairing for bundle_id: reading field 5 marks it as present, so it is
                    // written back out.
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
                    // Same pairing for language: reading field 6 marks it as present, so it is
                    // written back out.
                    instance.languageSpecified = true;
                    break;
            }
        }
        // No fields at all still produces an instance, with every Specified flag left at its
        // default.
        if (instance == null) {
            var tmp = new protocol.pSetupProtocolAction();
            ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes a setup failure. Field 1 is always sent as the error code, and field 2 carries the
    /// store link only when it is marked as present.
    /// </summary>
    private static void Write(protocol.pSetupProtocolFailedEvent instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(protocol.pSetupProtocolFailedEvent)) ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolFailedEvent), instance.GetType());
        protocol.ActionError tmp0 = instance.error_code;
        // The field header is written before the value is known to be mappable. An unmapped enum
        // value throws after this point, so the output stream should not be reused after such an
        // exception.
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        // This table must stay the exact inverse of the one used by Read: the same numbers and the
        // same gaps at 6, 41, 50 and 65. A mismatch makes the other side decode a different error
        // or throw.
        switch (tmp0)
        {
            // Any ActionError value not listed here throws instead of being sent as a raw number.
            // This includes a numeric value cast into the enum.
            default: ProtoWriter.ThrowEnumException(dest, tmp0); break;
            case protocol.ActionError.NOT_CONNECTED: ProtoWriter.WriteInt32(1, dest); break;
            case protocol.ActionError.ALREADY_JOINED: ProtoWriter.WriteInt32(2, dest); break;
            case protocol.ActionError.INVALID_ACTION: ProtoWriter.WriteInt32(3, dest); break;
            case protocol.ActionError.INVALID_DATA_PACKET: ProtoWriter.WriteInt32(4, dest); break;
            case protocol.ActionError.INTERNAL_SERVER_ERROR: ProtoWriter.WriteInt32(5, dest); break;
            case protocol.ActionError.INVALID_LANDMARK_CATEGORY: ProtoWriter.WriteInt32(7, dest); break;
            case protocol.ActionError.INVALID_LANDMARK_ID: ProtoWriter.WriteInt32(8, dest); break;
            case protocol.ActionError.LANDMARK_NOT_FOUND_OR_NOT_AUTHORIZED_TO_EDIT: ProtoWriter.WriteInt32(9, dest); break;
            case protocol.ActionError.INVALID_POSITION: ProtoWriter.WriteInt32(10, dest); break;
            case protocol.ActionError.INVALID_ROTATION: ProtoWriter.WriteInt32(11, dest); break;
            case protocol.ActionError.INVALID_ASSET_FLAGS: ProtoWriter.WriteInt32(12, dest); break;
            case protocol.ActionError.INVALID_PREFAB_ID: ProtoWriter.WriteInt32(13, dest); break;
            case protocol.ActionError.INVALID_LANDMARK_TYPE: ProtoWriter.WriteInt32(14, dest); break;
            case protocol.ActionError.INVALID_RESID: ProtoWriter.WriteInt32(15, dest); break;
            case protocol.ActionError.INVALID_LATITUDE_LONGITUDE: ProtoWriter.WriteInt32(16, dest); break;
            case protocol.ActionError.INVALID_CUSTOM_METADATA_LENGTH: ProtoWriter.WriteInt32(17, dest); break;
            case protocol.ActionError.INVALID_TAG: ProtoWriter.WriteInt32(18, dest); break;
            case protocol.ActionError.INVALID_CHUNK_POSITION: ProtoWriter.WriteInt32(19, dest); break;
            case protocol.ActionError.INVALID_CHUNK_ROTATION: ProtoWriter.WriteInt32(20, dest); break;
            case protocol.ActionError.INVALID_CHUNK_SCALE: ProtoWriter.WriteInt32(21, dest); break;
            case protocol.ActionError.INVALID_CHUNK_RESID: ProtoWriter.WriteInt32(22, dest); break;
            case protocol.ActionError.INVALID_CHUNK_TAG: ProtoWriter.WriteInt32(23, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_ASSET_TIER: ProtoWriter.WriteInt32(24, dest); break;
            case protocol.ActionError.INVALID_EVENT_ID: ProtoWriter.WriteInt32(25, dest); break;
            case protocol.ActionError.CHUNK_NOT_FOUND_OR_NOT_AUTHORIZED_TO_EDIT: ProtoWriter.WriteInt32(26, dest); break;
            case protocol.ActionError.INVALID_IMAGE_CONTENT: ProtoWriter.WriteInt32(27, dest); break;
            case protocol.ActionError.INVALID_IMAGE_CROPTOP: ProtoWriter.WriteInt32(28, dest); break;
            case protocol.ActionError.INVALID_IMAGE_ROTATION: ProtoWriter.WriteInt32(29, dest); break;
            case protocol.ActionError.INVALID_BILLBOARD_MODE: ProtoWriter.WriteInt32(30, dest); break;
            case protocol.ActionError.INVALID_ACTORS: ProtoWriter.WriteInt32(31, dest); break;
            case protocol.ActionError.INVALID_CHUNK_SCALING_FACTOR: ProtoWriter.WriteInt32(32, dest); break;
            case protocol.ActionError.INVALID_AD_BILLBOARD_TYPE: ProtoWriter.WriteInt32(33, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_SIZE: ProtoWriter.WriteInt32(34, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_POSITION_X: ProtoWriter.WriteInt32(35, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_POSITION_Y: ProtoWriter.WriteInt32(36, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_POSITION_Z: ProtoWriter.WriteInt32(37, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_ROTATION_X: ProtoWriter.WriteInt32(38, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_ROTATION_Y: ProtoWriter.WriteInt32(39, dest); break;
            case protocol.ActionError.INVALID_SPAWNER_ROTATION_Z: ProtoWriter.WriteInt32(40, dest); break;
            case protocol.ActionError.INVALID_ASSET_YOUTUBE: ProtoWriter.WriteInt32(42, dest); break;
            case protocol.ActionError.INVALID_IMAGE_URL: ProtoWriter.WriteInt32(43, dest); break;
            case protocol.ActionError.INVALID_MODE_IGNORE_IMAGES: ProtoWriter.WriteInt32(44, dest); break;
            case protocol.ActionError.INVALID_MODE_LOCATION_SEARCH: ProtoWriter.WriteInt32(45, dest); break;
            case protocol.ActionError.INVALID_MODE_CHALLENGE_ID: ProtoWriter.WriteInt32(46, dest); break;
            case protocol.ActionError.INVALID_MODE_JOIN_ACTION: ProtoWriter.WriteInt32(47, dest); break;
            case protocol.ActionError.INVALID_MODE_VENUE_VIEW: ProtoWriter.WriteInt32(48, dest); break;
            case protocol.ActionError.INVALID_MODE_TEXT: ProtoWriter.WriteInt32(49, dest); break;
            case protocol.ActionError.INVALID_COLOR_R: ProtoWriter.WriteInt32(51, dest); break;
            case protocol.ActionError.INVALID_COLOR_G: ProtoWriter.WriteInt32(52, dest); break;
            case protocol.ActionError.INVALID_COLOR_B: ProtoWriter.WriteInt32(53, dest); break;
            case protocol.ActionError.INVALID_COLOR_A: ProtoWriter.WriteInt32(54, dest); break;
            case protocol.ActionError.INVALID_LIGHTMAP_DENSITY: ProtoWriter.WriteInt32(55, dest); break;
            case protocol.ActionError.INVALID_BROADCASTER_POSITION_X: ProtoWriter.WriteInt32(56, dest); break;
            case protocol.ActionError.INVALID_BROADCASTER_POSITION_Y: ProtoWriter.WriteInt32(57, dest); break;
            case protocol.ActionError.INVALID_BROADCASTER_POSITION_Z: ProtoWriter.WriteInt32(58, dest); break;
            case protocol.ActionError.INVALID_BROADCASTER_TAGS_LENGTH: ProtoWriter.WriteInt32(59, dest); break;
            case protocol.ActionError.INVALID_CCTV_STREAM_ID: ProtoWriter.WriteInt32(60, dest); break;
            case protocol.ActionError.INVALID_MUSIC_TRACK_ID: ProtoWriter.WriteInt32(61, dest); break;
            case protocol.ActionError.INVALID_NODE_WIDTH: ProtoWriter.WriteInt32(62, dest); break;
            case protocol.ActionError.INVALID_NODE_HEIGHT: ProtoWriter.WriteInt32(63, dest); break;
            case protocol.ActionError.INVALID_FOLDER_WIDTH: ProtoWriter.WriteInt32(64, dest); break;
            case protocol.ActionError.INVALID_FOLDER_HEIGHT: ProtoWriter.WriteInt32(66, dest); break;
            case protocol.ActionError.INVALID_NORMAL_OFFSET_CENTER: ProtoWriter.WriteInt32(67, dest); break;
            case protocol.ActionError.INVALID_NORMAL_OFFSET_WIDTH: ProtoWriter.WriteInt32(68, dest); break;
            case protocol.ActionError.INVALID_NORMAL_OFFSET_HEIGHT: ProtoWriter.WriteInt32(69, dest); break;
            case protocol.ActionError.INVALID_TEXTURE_FILE_NAME: ProtoWriter.WriteInt32(70, dest); break;
            case protocol.ActionError.INVALID_TEXTURE_FRAME_COUNT: ProtoWriter.WriteInt32(71, dest); break;
            case protocol.ActionError.INVALID_IMAGE_FILE_NAME: ProtoWriter.WriteInt32(72, dest); break;
            case protocol.ActionError.INVALID_IMAGE_COLS: ProtoWriter.WriteInt32(73, dest); break;
            case protocol.ActionError.INVALID_IMAGE_ROWS: ProtoWriter.WriteInt32(74, dest); break;
            case protocol.ActionError.INVALID_IMAGE_FRAME_NUM: ProtoWriter.WriteInt32(75, dest); break;
            case protocol.ActionError.INVALID_IMAGE_U: ProtoWriter.WriteInt32(76, dest); break;
            case protocol.ActionError.INVALID_IMAGE_V: ProtoWriter.WriteInt32(77, dest); break;
            case protocol.ActionError.INVALID_IMAGE_UVCOLS: ProtoWriter.WriteInt32(78, dest); break;
            case protocol.ActionError.INVALID_IMAGE_UVROWS: ProtoWriter.WriteInt32(79, dest); break;
            case protocol.ActionError.INVALID_UVW: ProtoWriter.WriteInt32(80, dest); break;
            case protocol.ActionError.INVALID_COLOR_ANGLE: ProtoWriter.WriteInt32(81, dest); break;
            case protocol.ActionError.INVALID_TEXT: ProtoWriter.WriteInt32(82, dest); break;
            case protocol.ActionError.INVALID_HEADING_TEXT: ProtoWriter.WriteInt32(83, dest); break;
            case protocol.ActionError.INVALID_ACTION_TEXT: ProtoWriter.WriteInt32(84, dest); break;
            case protocol.ActionError.INVALID_ACTION_SCRIPT: ProtoWriter.WriteInt32(85, dest); break;
            case protocol.ActionError.INVALID_TEXT_CHARACTER: ProtoWriter.WriteInt32(86, dest); break;
            case protocol.ActionError.INVALID_ACTION_SCRIPT_CHARACTER: ProtoWriter.WriteInt32(87, dest); break;
            case protocol.ActionError.INVALID_ICON_CHARACTER: ProtoWriter.WriteInt32(88, dest); break;
            case protocol.ActionError.INVALID_CANVAS_WIDTH: ProtoWriter.WriteInt32(89, dest); break;
            case protocol.ActionError.INVALID_CANVAS_HEIGHT: ProtoWriter.WriteInt32(90, dest); break;
            case protocol.ActionError.INVALID_PATCH_SIZE: ProtoWriter.WriteInt32(91, dest); break;
            case protocol.ActionError.INVALID_TEXTURE_SIZE: ProtoWriter.WriteInt32(92, dest); break;
            case protocol.ActionError.INVALID_TEXTURE_INDEX: ProtoWriter.WriteInt32(93, dest); break;
            case protocol.ActionError.CHUNK_ADS_LIMIT_EXCEEDED: ProtoWriter.WriteInt32(94, dest); break;
        }
        // The store link is written only when market_urlSpecified is set and the string is not
        // null.
        if (instance.market_urlSpecified)
        {
            string tmp = instance.market_url;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        // Extension data goes after field 2, keeping known fields first in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
