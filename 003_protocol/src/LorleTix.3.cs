public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    private static void Write(protocol.pActionFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this method cannot
        // write, so it is rejected here rather than serialized with data missing.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pActionFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pActionFailedEvent), ((object) obj).GetType());
        protocol.ActionError actionError = obj.error_code;
        // Field 1 is written on every call, even when error_code holds its default, so the
        // receiver always gets an explicit code. The header goes out before the switch below. If
        // the value is not in the table, the exception fires after a header with no value has
        // already been written, and the writer's output is left incomplete.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // This table maps each ActionError member to a fixed wire number, and the Read method
        // below holds the inverse table. Both tables must change together. Wire numbers 6, 41, 50
        // and 65 are never produced here and are not accepted on read. A new member added to one
        // table only either throws on write or throws on read.
        switch (actionError)
        {
            case protocol.ActionError.ACTION_INVALID:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.ActionError.ENTITY_ALREADY_EXISTS:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.ActionError.ENTITY_INSTANCED:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.ActionError.ENTITY_NOT_INSTANCED:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case protocol.ActionError.SERVER_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.ActionError.PLAYER_INSIDE_SHAPE:
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.ActionError.DUPE_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_BLOCKS:
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_COINS:
                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case protocol.ActionError.UPGRADE_LEVEL_OUT_OF_RANGE:
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case protocol.ActionError.SHAPE_TOO_MANY_CORNERS:
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case protocol.ActionError.RENAME_PERMISSION_FAILURE:
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case protocol.ActionError.SELECTED_PLAYER_NOT_IN_GROUP:
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case protocol.ActionError.DELETE_PERMISSION_FAILURE:
                ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case protocol.ActionError.SHAPE_DOES_NOT_FOLLOW_PATH:
                ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case protocol.ActionError.GATE_NOT_CLOSED_WHEN_SET_INTERACTING:
                ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case protocol.ActionError.SHAPE_TOO_CLOSE:
                ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            case protocol.ActionError.LAST_ACTION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                break;
            case protocol.ActionError.INVENTORY_AT_MAX_BLOCK_COUNT:
                ProtoBuf.ProtoWriter.WriteInt32(21, writer);
                break;
            case protocol.ActionError.MAXED_BUDDY_METERS:
                ProtoBuf.ProtoWriter.WriteInt32(22, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_CRYSTALS:
                ProtoBuf.ProtoWriter.WriteInt32(23, writer);
                break;
            case protocol.ActionError.BUDDY_NOT_INSTANCED:
                ProtoBuf.ProtoWriter.WriteInt32(24, writer);
                break;
            case protocol.ActionError.BUDDY_NOT_APPLIED:
                ProtoBuf.ProtoWriter.WriteInt32(25, writer);
                break;
            case protocol.ActionError.CANT_MOVE_STATIONARY_BUDDY:
                ProtoBuf.ProtoWriter.WriteInt32(26, writer);
                break;
            case protocol.ActionError.WRITE_FAIL:
                ProtoBuf.ProtoWriter.WriteInt32(27, writer);
                break;
            case protocol.ActionError.BUDDY_NOT_IDLE:
                ProtoBuf.ProtoWriter.WriteInt32(28, writer);
                break;
            case protocol.ActionError.BUDDY_BUSY:
                ProtoBuf.ProtoWriter.WriteInt32(29, writer);
                break;
            case protocol.ActionError.RESTORE_FAIL:
                ProtoBuf.ProtoWriter.WriteInt32(30, writer);
                break;
            case protocol.ActionError.CUSTOM_BLOCK_INVALID:
                ProtoBuf.ProtoWriter.WriteInt32(31, writer);
                break;
            case protocol.ActionError.NOT_ENOUGH_COMPLETED_MISSIONS:
                ProtoBuf.ProtoWriter.WriteInt32(32, writer);
                break;
            case protocol.ActionError.MISSION_NOT_UNLOCKED:
                ProtoBuf.ProtoWriter.WriteInt32(33, writer);
                break;
            case protocol.ActionError.USERNAME_INVALID:
                ProtoBuf.ProtoWriter.WriteInt32(34, writer);
                break;
            case protocol.ActionError.CANT_LINK_FACEBOOK:
                ProtoBuf.ProtoWriter.WriteInt32(35, writer);
                break;
            case protocol.ActionError.GROUP_NO_LONGER_VALID:
                ProtoBuf.ProtoWriter.WriteInt32(36, writer);
                break;
            case protocol.ActionError.NOT_IN_GROUP:
                ProtoBuf.ProtoWriter.WriteInt32(37, writer);
                break;
            case protocol.ActionError.GROUP_INVITE_INVALID:
                ProtoBuf.ProtoWriter.WriteInt32(38, writer);
                break;
            case protocol.ActionError.GROUP_NOT_MEMBER:
                ProtoBuf.ProtoWriter.WriteInt32(39, writer);
                break;
            case protocol.ActionError.GROUP_ALREADY_MEMBER:
                ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                break;
            case protocol.ActionError.GROUP_MEMBER_LIMIT_REACHED:
                ProtoBuf.ProtoWriter.WriteInt32(42, writer);
                break;
            case protocol.ActionError.GROUP_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(43, writer);
                break;
            case protocol.ActionError.GROUP_DUPLICATE:
                ProtoBuf.ProtoWriter.WriteInt32(44, writer);
                break;
            case protocol.ActionError.BUDDY_IN_COOLDOWN:
                ProtoBuf.ProtoWriter.WriteInt32(45, writer);
                break;
            case protocol.ActionError.VERIFICATION_CODE_INVALID:
                ProtoBuf.ProtoWriter.WriteInt32(46, writer);
                break;
            case protocol.ActionError.VERIFICATION_CODE_UNDERSPAM:
                ProtoBuf.ProtoWriter.WriteInt32(47, writer);
                break;
            case protocol.ActionError.VERIFICATION_CODE_OVERSPAM:
                ProtoBuf.ProtoWriter.WriteInt32(48, writer);
                break;
            case protocol.ActionError.VERIFICATION_GENERAL_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(49, writer);
                break;
            case protocol.ActionError.DEFERRAL_REQUESTED:
                ProtoBuf.ProtoWriter.WriteInt32(51, writer);
                break;
            case protocol.ActionError.TEST:
                ProtoBuf.ProtoWriter.WriteInt32(52, writer);
                break;
            case protocol.ActionError.SHAPE_OVERLAPPING:
                ProtoBuf.ProtoWriter.WriteInt32(53, writer);
                break;
            case protocol.ActionError.SHAPE_MIN_MAX_SIZE_VIOLATION:
                ProtoBuf.ProtoWriter.WriteInt32(54, writer);
                break;
            case protocol.ActionError.SHAPE_NO_LONGER_BUILDABLE:
                ProtoBuf.ProtoWriter.WriteInt32(55, writer);
                break;
            case protocol.ActionError.SHAPE_ALRADY_BUILT:
                ProtoBuf.ProtoWriter.WriteInt32(56, writer);
                break;
            case protocol.ActionError.SHAPE_PARENT_NOT_BUILT_YET:
                ProtoBuf.ProtoWriter.WriteInt32(57, writer);
                break;
            case protocol.ActionError.SHAPE_INVALID_PARENT_RESOURCE:
                ProtoBuf.ProtoWriter.WriteInt32(58, writer);
                break;
            case protocol.ActionError.SHAPE_INVALID_RESOURCE:
                ProtoBuf.ProtoWriter.WriteInt32(59, writer);
                break;
            case protocol.ActionError.SHAPE_AREA_LOCKED:
                ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                break;
            case protocol.ActionError.SHAPE_AREA_LOCKED_BY_ANOTHER_PLAYER:
                ProtoBuf.ProtoWriter.WriteInt32(61, writer);
                break;
            case protocol.ActionError.SHAPE_CAN_ONLY_BE_SHARED_ONCE_BUILT:
                ProtoBuf.ProtoWriter.WriteInt32(62, writer);
                break;
            case protocol.ActionError.SHAPE_CANNOT_BE_SHARED_TO_GROUP:
                ProtoBuf.ProtoWriter.WriteInt32(63, writer);
                break;
            case protocol.ActionError.SHAPE_DEPLOYERS_ONLY_SHAREABLE_TO_SELF:
                ProtoBuf.ProtoWriter.WriteInt32(64, writer);
                break;
            case protocol.ActionError.SHAPE_TOO_SMALL_FOR_DEPLOYER:
                ProtoBuf.ProtoWriter.WriteInt32(66, writer);
                break;
            case protocol.ActionError.SHAPE_TOO_LARGE_FOR_DEPLOYER:
                ProtoBuf.ProtoWriter.WriteInt32(67, writer);
                break;
            case protocol.ActionError.SHAPE_SCALE_NEEDS_TO_BE_UNITY:
                ProtoBuf.ProtoWriter.WriteInt32(68, writer);
                break;
            case protocol.ActionError.SHAPE_CANNOT_ROTATE:
                ProtoBuf.ProtoWriter.WriteInt32(69, writer);
                break;
            case protocol.ActionError.SHAPE_SNAPSHOTS_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                break;
            case protocol.ActionError.TARGET_IS_ALREADY_APPLIED_TO:
                ProtoBuf.ProtoWriter.WriteInt32(71, writer);
                break;
            case protocol.ActionError.CANNOT_APPLY_ITEM_TO_SELF:
                ProtoBuf.ProtoWriter.WriteInt32(72, writer);
                break;
            case protocol.ActionError.BLUEPRINT_DOES_NOT_EXIST:
                ProtoBuf.ProtoWriter.WriteInt32(73, writer);
                break;
            case protocol.ActionError.BLUEPRINT_IS_ALREADY_SAVING:
                ProtoBuf.ProtoWriter.WriteInt32(74, writer);
                break;
            case protocol.ActionError.NOT_ALLOWED_TO_PLAY_RECORDINGS:
                ProtoBuf.ProtoWriter.WriteInt32(75, writer);
                break;
            case protocol.ActionError.RECORDINGS_DISABLED_FOR_MAP:
                ProtoBuf.ProtoWriter.WriteInt32(76, writer);
                break;
            case protocol.ActionError.UPLOAD_FAILURE:
                ProtoBuf.ProtoWriter.WriteInt32(77, writer);
                break;
            case protocol.ActionError.DOMAIN_VERIFICATION_FAILURE:
                ProtoBuf.ProtoWriter.WriteInt32(78, writer);
                break;
            case protocol.ActionError.BLUEPRINT_APPLY_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(79, writer);
                break;
            case protocol.ActionError.BLUEPRINT_READ_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(80, writer);
                break;
            case protocol.ActionError.CAPACITY_EXCEEDED:
                ProtoBuf.ProtoWriter.WriteInt32(81, writer);
                break;
            case protocol.ActionError.CANT_DELETE_IN_USE:
                ProtoBuf.ProtoWriter.WriteInt32(82, writer);
                break;
            case protocol.ActionError.PASTEPOOL_ON_COOLDOWN:
                ProtoBuf.ProtoWriter.WriteInt32(83, writer);
                break;
            case protocol.ActionError.UNREGULATED_CHARACTERS:
                ProtoBuf.ProtoWriter.WriteInt32(84, writer);
                break;
            case protocol.ActionError.SERVER_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(85, writer);
                break;
            case protocol.ActionError.SERVER_CONNECTION_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(86, writer);
                break;
            case protocol.ActionError.SERVER_AUTH_FAILED:
                ProtoBuf.ProtoWriter.WriteInt32(87, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(88, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_NOT_IN_WORLD:
                ProtoBuf.ProtoWriter.WriteInt32(89, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_DISABLED:
                ProtoBuf.ProtoWriter.WriteInt32(90, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_UNKNOWN_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32(91, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_NO_KEYS:
                ProtoBuf.ProtoWriter.WriteInt32(92, writer);
                break;
            case protocol.ActionError.WORLD_PORTAL_RESTRICTED:
                ProtoBuf.ProtoWriter.WriteInt32(93, writer);
                break;
            case protocol.ActionError.REWARD_PORTAL_NOT_FOUND:
                ProtoBuf.ProtoWriter.WriteInt32(94, writer);
                break;
            default:
                // Any ActionError value without a case here throws, including an undefined integer
                // cast to the enum. Nothing is silently written as zero.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) actionError);
                break;
        }
        // action_type is optional on the wire. It is emitted only when the Specified flag is set,
        // so a value of 0 with the flag cleared sends nothing, while 0 with the flag set sends the
        // field.
        if (obj.action_typeSpecified)
        {
            int actionType = obj.action_type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(actionType, writer);
        }
        // Fields that were read but not recognised are kept on the object and appended after the
        // known fields. This lets the message pass through this code without losing data sent by a
        // newer peer.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    private static protocol.pActionFailedEvent Read(protocol.pActionFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // This starts at the enum's zero value and is overwritten each time field 1 appears. If
        // field 1 occurs more than once, the last occurrence wins, as protobuf expects for scalar
        // fields.
        protocol.ActionError actionError = new protocol.ActionError();
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The object is created lazily on the first field, so a caller-supplied
                    // instance is filled in place. NoteObject registers the new instance with the
                    // reader before any content is read, so protobuf-net's reference tracking can
                    // resolve references to it.
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    int errorValue = reader.ReadInt32();
                    // Each wire number from the write table is turned back into its member. Wire
                    // numbers 6, 41, 50 and 65, and anything above 94, fall through to the
                    // exception.
                    switch (errorValue)
                    {
                        case 1:
                            actionError = protocol.ActionError.ACTION_INVALID;
                            break;
                        case 2:
                            actionError = protocol.ActionError.ENTITY_ALREADY_EXISTS;
                            break;
                        case 3:
                            actionError = protocol.ActionError.ENTITY_NOT_FOUND;
                            break;
                        case 4:
                            actionError = protocol.ActionError.ENTITY_INSTANCED;
                            break;
                        case 5:
                            actionError = protocol.ActionError.ENTITY_NOT_INSTANCED;
                            break;
                        case 7:
                            actionError = protocol.ActionError.SERVER_ERROR;
                            break;
                        case 8:
                            actionError = protocol.ActionError.PLAYER_INSIDE_SHAPE;
                            break;
                        case 9:
                            actionError = protocol.ActionError.DUPE_ERROR;
                            break;
                        case 10:
                            actionError = protocol.ActionError.NOT_ENOUGH_BLOCKS;
                            break;
                        case 11:
                            actionError = protocol.ActionError.NOT_ENOUGH_COINS;
                            break;
                        case 12:
                            actionError = protocol.ActionError.UPGRADE_LEVEL_OUT_OF_RANGE;
                            break;
                        case 13:
                            actionError = protocol.ActionError.SHAPE_TOO_MANY_CORNERS;
                            break;
                        case 14:
                            actionError = protocol.ActionError.RENAME_PERMISSION_FAILURE;
                            break;
                        case 15:
                            actionError = protocol.ActionError.SELECTED_PLAYER_NOT_IN_GROUP;
                            break;
                        case 16:
                            actionError = protocol.ActionError.DELETE_PERMISSION_FAILURE;
                            break;
                        case 17:
                            actionError = protocol.ActionError.SHAPE_DOES_NOT_FOLLOW_PATH;
                            break;
                        case 18:
                            actionError = protocol.ActionError.GATE_NOT_CLOSED_WHEN_SET_INTERACTING;
                            break;
                        case 19:
                            actionError = protocol.ActionError.SHAPE_TOO_CLOSE;
                            break;
                        case 20:
                            actionError = protocol.ActionError.LAST_ACTION_FAILED;
                            break;
                        case 21:
                            actionError = protocol.ActionError.INVENTORY_AT_MAX_BLOCK_COUNT;
                            break;
                        case 22:
                            actionError = protocol.ActionError.MAXED_BUDDY_METERS;
                            break;
                        case 23:
                            actionError = protocol.ActionError.NOT_ENOUGH_CRYSTALS;
                            break;
                        case 24:
                            actionError = protocol.ActionError.BUDDY_NOT_INSTANCED;
                            break;
                        case 25:
                            actionError = protocol.ActionError.BUDDY_NOT_APPLIED;
                            break;
                        case 26:
                            actionError = protocol.ActionError.CANT_MOVE_STATIONARY_BUDDY;
                            break;
                        case 27:
                            actionError = protocol.ActionError.WRITE_FAIL;
                            break;
                        case 28:
                            actionError = protocol.ActionError.BUDDY_NOT_IDLE;
                            break;
                        case 29:
                            actionError = protocol.ActionError.BUDDY_BUSY;
                            break;
                        case 30:
                            actionError = protocol.ActionError.RESTORE_FAIL;
                            break;
                        case 31:
                            actionError = protocol.ActionError.CUSTOM_BLOCK_INVALID;
                            break;
                        case 32:
                            actionError = protocol.ActionError.NOT_ENOUGH_COMPLETED_MISSIONS;
                            break;
                        case 33:
                            actionError = protocol.ActionError.MISSION_NOT_UNLOCKED;
                            break;
                        case 34:
                            actionError = protocol.ActionError.USERNAME_INVALID;
                            break;
                        case 35:
                            actionError = protocol.ActionError.CANT_LINK_FACEBOOK;
                            break;
                        case 36:
                            actionError = protocol.ActionError.GROUP_NO_LONGER_VALID;
                            break;
                        case 37:
                            actionError = protocol.ActionError.NOT_IN_GROUP;
                            break;
                        case 38:
                            actionError = protocol.ActionError.GROUP_INVITE_INVALID;
                            break;
                        case 39:
                            actionError = protocol.ActionError.GROUP_NOT_MEMBER;
                            break;
                        case 40:
                            actionError = protocol.ActionError.GROUP_ALREADY_MEMBER;
                            break;
                        case 42:
                            actionError = protocol.ActionError.GROUP_MEMBER_LIMIT_REACHED;
                            break;
                        case 43:
                            actionError = protocol.ActionError.GROUP_NOT_FOUND;
                            break;
                        case 44:
                            actionError = protocol.ActionError.GROUP_DUPLICATE;
                            break;
                        case 45:
                            actionError = protocol.ActionError.BUDDY_IN_COOLDOWN;
                            break;
                        case 46:
                            actionError = protocol.ActionError.VERIFICATION_CODE_INVALID;
                            break;
                        case 47:
                            actionError = protocol.ActionError.VERIFICATION_CODE_UNDERSPAM;
                            break;
                        case 48:
                            actionError = protocol.ActionError.VERIFICATION_CODE_OVERSPAM;
                            break;
                        case 49:
                            actionError = protocol.ActionError.VERIFICATION_GENERAL_ERROR;
                            break;
                        case 51:
                            actionError = protocol.ActionError.DEFERRAL_REQUESTED;
                            break;
                        case 52:
                            actionError = protocol.ActionError.TEST;
                            break;
                        case 53:
                            actionError = protocol.ActionError.SHAPE_OVERLAPPING;
                            break;
                        case 54:
                            actionError = protocol.ActionError.SHAPE_MIN_MAX_SIZE_VIOLATION;
                            break;
                        case 55:
                            actionError = protocol.ActionError.SHAPE_NO_LONGER_BUILDABLE;
                            break;
                        case 56:
                            actionError = protocol.ActionError.SHAPE_ALRADY_BUILT;
                            break;
                        case 57:
                            actionError = protocol.ActionError.SHAPE_PARENT_NOT_BUILT_YET;
                            break;
                        case 58:
                            actionError = protocol.ActionError.SHAPE_INVALID_PARENT_RESOURCE;
                            break;
                        case 59:
                            actionError = protocol.ActionError.SHAPE_INVALID_RESOURCE;
                            break;
                        case 60:
                            actionError = protocol.ActionError.SHAPE_AREA_LOCKED;
                            break;
                        case 61:
                            actionError = protocol.ActionError.SHAPE_AREA_LOCKED_BY_ANOTHER_PLAYER;
                            break;
                        case 62:
                            actionError = protocol.ActionError.SHAPE_CAN_ONLY_BE_SHARED_ONCE_BUILT;
                            break;
                        case 63:
                            actionError = protocol.ActionError.SHAPE_CANNOT_BE_SHARED_TO_GROUP;
                            break;
                        case 64:
                            actionError = protocol.ActionError.SHAPE_DEPLOYERS_ONLY_SHAREABLE_TO_SELF;
                            break;
                        case 66:
                            actionError = protocol.ActionError.SHAPE_TOO_SMALL_FOR_DEPLOYER;
                            break;
                        case 67:
                            actionError = protocol.ActionError.SHAPE_TOO_LARGE_FOR_DEPLOYER;
                            break;
                        case 68:
                            actionError = protocol.ActionError.SHAPE_SCALE_NEEDS_TO_BE_UNITY;
                            break;
                        case 69:
                            actionError = protocol.ActionError.SHAPE_CANNOT_ROTATE;
                            break;
                        case 70:
                            actionError = protocol.ActionError.SHAPE_SNAPSHOTS_EXCEEDED;
                            break;
                        case 71:
                            actionError = protocol.ActionError.TARGET_IS_ALREADY_APPLIED_TO;
                            break;
                        case 72:
                            actionError = protocol.ActionError.CANNOT_APPLY_ITEM_TO_SELF;
                            break;
                        case 73:
                            actionError = protocol.ActionError.BLUEPRINT_DOES_NOT_EXIST;
                            break;
                        case 74:
                            actionError = protocol.ActionError.BLUEPRINT_IS_ALREADY_SAVING;
                            break;
                        case 75:
                            actionError = protocol.ActionError.NOT_ALLOWED_TO_PLAY_RECORDINGS;
                            break;
                        case 76:
                            actionError = protocol.ActionError.RECORDINGS_DISABLED_FOR_MAP;
                            break;
                        case 77:
                            actionError = protocol.ActionError.UPLOAD_FAILURE;
                            break;
                        case 78:
                            actionError = protocol.ActionError.DOMAIN_VERIFICATION_FAILURE;
                            break;
                        case 79:
                            actionError = protocol.ActionError.BLUEPRINT_APPLY_FAILED;
                            break;
                        case 80:
                            actionError = protocol.ActionError.BLUEPRINT_READ_FAILED;
                            break;
                        case 81:
                            actionError = protocol.ActionError.CAPACITY_EXCEEDED;
                            break;
                        case 82:
                            actionError = protocol.ActionError.CANT_DELETE_IN_USE;
                            break;
                        case 83:
                            actionError = protocol.ActionError.PASTEPOOL_ON_COOLDOWN;
                            break;
                        case 84:
                            actionError = protocol.ActionError.UNREGULATED_CHARACTERS;
                            break;
                        case 85:
                            actionError = protocol.ActionError.SERVER_NOT_FOUND;
                            break;
                        case 86:
                            actionError = protocol.ActionError.SERVER_CONNECTION_FAILED;
                            break;
                        case 87:
                            actionError = protocol.ActionError.SERVER_AUTH_FAILED;
                            break;
                        case 88:
                            actionError = protocol.ActionError.WORLD_PORTAL_NOT_FOUND;
                            break;
                        case 89:
                            actionError = protocol.ActionError.WORLD_PORTAL_NOT_IN_WORLD;
                            break;
                        case 90:
                            actionError = protocol.ActionError.WORLD_PORTAL_DISABLED;
                            break;
                        case 91:
                            actionError = protocol.ActionError.WORLD_PORTAL_UNKNOWN_ERROR;
                            break;
                        case 92:
                            actionError = protocol.ActionError.WORLD_PORTAL_NO_KEYS;
                            break;
                        case 93:
                            actionError = protocol.ActionError.WORLD_PORTAL_RESTRICTED;
                            break;
                        case 94:
                            actionError = protocol.ActionError.REWARD_PORTAL_NOT_FOUND;
                            break;
                        default:
                            // An unknown error number throws instead of being stored. Peers must
                            // therefore send only codes this table knows, or the whole message
                            // fails to read.
                            reader.ThrowEnumException(typeof (protocol.ActionError), errorValue);
                            break;
                    }
                    obj.error_code = actionError;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    int actionType = reader.ReadInt32();
                    obj.action_type = actionType;
                    // Setting the flag here means a message that carried field 2 is written back
                    // with field 2, even when the value read was 0. Without it, a round trip would
                    // drop the field.
                    obj.action_typeSpecified = true;
                    continue;
                // Unrecognised field numbers are stored as extension data rather than skipped, so
                // they survive being written back out.
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pActionFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        // A stream with no fields still yields a new, default-valued object, never null.
        // error_code then keeps the value it had at construction.
        if (obj == null)
        {
            obj = new protocol.pActionFailedEvent();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    private static void Write(protocol.pAmazonPurchaseAction obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check, as in the other writers. A subclass of the receipt message throws
        // instead of being written.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pAmazonPurchaseAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pAmazonPurchaseAction), ((object) obj).GetType());
        string str = obj.receipt;
        // A null receipt omits field 1 entirely. An empty string is still written, as a
        // zero-length field.
        if (str != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// A receipt message has only field 1. Every other field number is kept as extension data, so
    /// it can be written back unchanged.
    /// </summary>
    private static protocol.pAmazonPurchaseAction Read(protocol.pAmazonPurchaseAction obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new protocol.pAmazonPurchaseAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    string str = reader.ReadString();
                    // A null string leaves the existing receipt untouched. If field 1 is repeated,
                    // the last non-null value wins.
                    if (str != null)
                    {
                        obj.receipt = str;
                        continue;
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pAmazonPurchaseAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        if (obj == null)
        {
            obj = new protocol.pAmazonPurchaseAction();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    private static void Write(protocol.pApplyItemToBlockAction obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check. Subclasses are rejected because their extra members would be silently
        // lost.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pApplyItemToBlockAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pApplyItemToBlockAction), ((object) obj).GetType());
        protocol.pChunkPosition pChunkPosition = obj.chunk_position;
        if (pChunkPosition != null)
        {
            // WireType.String is the length-delimited wire type, which protobuf uses for embedded
            // messages as well as text. A null position writes nothing, so field 1 is simply
            // absent and the reader leaves chunk_position as it was.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can prefix the
            // sub-message with its byte length. Every StartSubItem must be matched by exactly one
            // EndSubItem on the same writer, or the length prefix is never completed.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) pChunkPosition, writer);
            Write(pChunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int blockIndex = obj.block_index;
        // block_index has no presence flag, so it is always sent, including 0. Its value is a
        // plain varint. For example, 300 takes two bytes, while any negative value takes ten,
        // because it is sign-extended to 64 bits.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(blockIndex, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    private static protocol.pApplyItemToBlockAction Read(protocol.pApplyItemToBlockAction obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    // The position already on the object is passed in, so a second field 1 in the
                    // same stream merges into the first position instead of replacing it. When no
                    // position exists yet, the nested Read creates one.
                    protocol.pChunkPosition existingPosition = obj.chunk_position;
                    // The nested position is length-delimited. StartSubItem confines the reader to
                    // that length, so Read(pChunkPosition) cannot consume fields that belong to
                    // this message. EndSubItem then checks that the sub-message was fully consumed
                    // before the outer loop resumes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition readPosition = Read(existingPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.pChunkPosition pChunkPosition = readPosition;
                    // A null result leaves the current chunk_position in place rather than
                    // clearing it.
                    if (pChunkPosition != null)
                    {
                        obj.chunk_position = pChunkPosition;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    int blockIndex = reader.ReadInt32();
                    // Because there is no Specified flag, a missing field 2 cannot be told apart
                    // from a block_index of 0 after reading.
                    obj.block_index = blockIndex;
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new protocol.pApplyItemToBlockAction();
                        ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    continue;
            }
        }
        if (obj == null)
        {
            obj = new protocol.pApplyItemToBlockAction();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    private static void Write(protocol.pApplyItemToEntityAction obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check, matching the other writers in this model.
        if ((object) ((object) obj).GetType() != (object) typeof (protocol.pApplyItemToEntityAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pApplyItemToEntityAction), ((object) obj).GetType());
        // This block follows the same rules as the block action above: a null position omits field
        // 1, and a non-null one is written as a length-prefixed sub-message.
        protocol.pChunkPosition pChunkPosition = obj.chunk_position;
        if (pChunkPosition != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) pChunkPosition, writer);
            Write(pChunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        long entityId = obj.entity_id;
        // entity_id is always written, 0 included, as a 64-bit varint. Large or negative ids take
        // up to ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(entityId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }
}
