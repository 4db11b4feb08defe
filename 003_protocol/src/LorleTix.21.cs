using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    private static void Write(protocol.pPickItemFailedEvent value, ProtoWriter writer)
    {
        // The check demands the exact type rather than assignability, because this writer knows
        // only the fields declared on pPickItemFailedEvent. A derived instance would otherwise
        // lose its extra members without warning, so ThrowUnexpectedSubtype rejects it instead.
        if (value.GetType() != typeof (protocol.pPickItemFailedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPickItemFailedEvent), value.GetType());
        }
        // Field 1 is written on every call, with no Specified flag and no default-value skip. An
        // error code is therefore always present on the wire.
        protocol.ActionError errorCode = value.error_code;
        // The header for field 1 goes out before the switch picks the wire number. So when the
        // default branch throws, the writer already holds a field header with no value after it,
        // and the buffer must be discarded.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The wire numbers below are written out one by one and are not cast from the enum. This
        // mapping must match the switch in Read entry for entry. If a member is added here but not
        // there, it can be sent but not received. If a number is reused for a different member,
        // the two sides read different meanings into the same bytes.
        switch (errorCode)
        {
            // The wire numbers run from 1 to 94 with gaps at 6, 41, 50 and 65. No member is ever
            // written under those numbers, and Read throws on them. Keep a gap free rather than
            // filling it with an unrelated member.
            case protocol.ActionError.INVALID_ITEM_PICK_MISSING_TARGET:
                ProtoWriter.WriteInt32(1, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_PICK_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(2, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_PICK_NOT_PICKABLE:
                ProtoWriter.WriteInt32(3, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_PICK_INVENTORY_FULL:
                ProtoWriter.WriteInt32(4, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_DROP_MISSING_TARGET:
                ProtoWriter.WriteInt32(5, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_DROP_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(7, writer);
                break;

            case protocol.ActionError.INVALID_ITEM_DROP_NOT_DROPPABLE:
                ProtoWriter.WriteInt32(8, writer);
                break;

            case protocol.ActionError.INVALID_QUICKSLOT_DRAG_TO_MISSING_SLOT:
                ProtoWriter.WriteInt32(9, writer);
                break;

            case protocol.ActionError.INVALID_QUICKSLOT_DRAG_TO_SELF:
                ProtoWriter.WriteInt32(10, writer);
                break;

            case protocol.ActionError.INVALID_QUICKSLOT_DRAG_EMPTY_DRAG_TARGET:
                ProtoWriter.WriteInt32(11, writer);
                break;

            case protocol.ActionError.INVALID_QUICKSLOT_DRAG_NOT_QUICKSLOT_ABLE:
                ProtoWriter.WriteInt32(12, writer);
                break;

            case protocol.ActionError.INVALID_QUICKSLOT_DRAG_MISSING_SOURCE:
                ProtoWriter.WriteInt32(13, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_MOVE_TO_MISSING_SLOT:
                ProtoWriter.WriteInt32(14, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_MOVE_TO_SELF:
                ProtoWriter.WriteInt32(15, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_MOVE_EMPTY_DRAG_TARGET:
                ProtoWriter.WriteInt32(16, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_MOVE_MISSING_SOURCE:
                ProtoWriter.WriteInt32(17, writer);
                break;

            case protocol.ActionError.ENTITY_NOT_FOUND:
                ProtoWriter.WriteInt32(18, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_ENABLE_SLOT_NO_KEYS:
                ProtoWriter.WriteInt32(19, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_SLOT_COUNT_VALUE:
                ProtoWriter.WriteInt32(20, writer);
                break;

            case protocol.ActionError.INVALID_INVENTORY_SLOT_COUNT_ENTITY:
                ProtoWriter.WriteInt32(21, writer);
                break;

            case protocol.ActionError.RAID_FAILED_REQUIRES_OWNER:
                ProtoWriter.WriteInt32(22, writer);
                break;

            case protocol.ActionError.RAID_FAILED_UNIT_MISSING:
                ProtoWriter.WriteInt32(23, writer);
                break;

            case protocol.ActionError.RAID_FAILED_NOT_ENOUGH_MATERIALS:
                ProtoWriter.WriteInt32(24, writer);
                break;

            case protocol.ActionError.RAID_FAILED_NOT_ENOUGH_KEYS:
                ProtoWriter.WriteInt32(25, writer);
                break;

            case protocol.ActionError.RAID_FAILED_NOT_ENOUGH_FUEL:
                ProtoWriter.WriteInt32(26, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_SMELTER_MISSING_TARGET:
                ProtoWriter.WriteInt32(27, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_SMELTER_INSUFFICIENT_AMOUNT_AVAILABLE_FUEL:
                ProtoWriter.WriteInt32(28, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_SMELTER_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(29, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_SMELTER_NOT_SMELTER:
                ProtoWriter.WriteInt32(30, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_TARGET_NOT_FOUND:
                ProtoWriter.WriteInt32(31, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_INVALID_SLOT_INDEX:
                ProtoWriter.WriteInt32(32, writer);
                break;

            case protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_INVALID_ENTITY_TYPE:
                ProtoWriter.WriteInt32(33, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_MISSING_TARGET:
                ProtoWriter.WriteInt32(34, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(35, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_NOT_CRAFTER:
                ProtoWriter.WriteInt32(36, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_ALREADY_IN_PROC:
                ProtoWriter.WriteInt32(37, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_INSUFFICIENT_MATERIALS:
                ProtoWriter.WriteInt32(38, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_INVENTORY_FULL:
                ProtoWriter.WriteInt32(39, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_RECIPE_UNLOCKED:
                ProtoWriter.WriteInt32(40, writer);
                break;

            case protocol.ActionError.INVALID_HEAL_INSUFFICIENT_AMOUNT_AVAILABLE_FOOD:
                ProtoWriter.WriteInt32(42, writer);
                break;

            case protocol.ActionError.INVALID_HEAL_DAMAGE_NOT_TAKEN:
                ProtoWriter.WriteInt32(43, writer);
                break;

            case protocol.ActionError.INVALID_EQUIP_MISSING_TARGET:
                ProtoWriter.WriteInt32(44, writer);
                break;

            case protocol.ActionError.INVALID_EQUIP_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(45, writer);
                break;

            case protocol.ActionError.INVALID_EQUIP_NOT_EQUIPPABLE:
                ProtoWriter.WriteInt32(46, writer);
                break;

            case protocol.ActionError.INVALID_EQUIP_ALREADY_EQUIPPED:
                ProtoWriter.WriteInt32(47, writer);
                break;

            case protocol.ActionError.INVALID_ATTACK_NOT_PLAYER:
                ProtoWriter.WriteInt32(48, writer);
                break;

            case protocol.ActionError.INVALID_ATTACK_MISSING_WEAPON:
                ProtoWriter.WriteInt32(49, writer);
                break;

            case protocol.ActionError.INVALID_ATTACK_SUDDEN_DEATH:
                ProtoWriter.WriteInt32(51, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_CAPTION:
                ProtoWriter.WriteInt32(52, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_PRIVILEGED_ONLY:
                ProtoWriter.WriteInt32(53, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_NO_CLOTHING_INVENTORY:
                ProtoWriter.WriteInt32(54, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_NOT_EQUIPPABLE:
                ProtoWriter.WriteInt32(55, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(56, writer);
                break;

            case protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_MISSING:
                ProtoWriter.WriteInt32(57, writer);
                break;

            case protocol.ActionError.INVALID_LOCK_BUY_INSUFFICIENT_AMOUNT_AVAILABLE_MONEY:
                ProtoWriter.WriteInt32(58, writer);
                break;

            case protocol.ActionError.INVALID_LOCK_BUY_INVALID_TYPE:
                ProtoWriter.WriteInt32(59, writer);
                break;

            case protocol.ActionError.INVALID_LOCK_BUY_ALREADY_BOUGHT:
                ProtoWriter.WriteInt32(60, writer);
                break;

            case protocol.ActionError.INVALID_AUTH_BUY_INSUFFICIENT_AMOUNT_AVAILABLE_MONEY:
                ProtoWriter.WriteInt32(61, writer);
                break;

            case protocol.ActionError.INVALID_AUTH_BUY_MISSING_TARGET:
                ProtoWriter.WriteInt32(62, writer);
                break;

            case protocol.ActionError.INVALID_AUTH_BUY_OUT_OF_RANGE:
                ProtoWriter.WriteInt32(63, writer);
                break;

            case protocol.ActionError.INVALID_AUTH_BUY_NON_POWER_TOOL:
                ProtoWriter.WriteInt32(64, writer);
                break;

            case protocol.ActionError.INVALID_GIFT_REQUEST_INSUFFICIENT_AMOUNT_AVAILABLE_SPIRIT:
                ProtoWriter.WriteInt32(66, writer);
                break;

            case protocol.ActionError.INVALID_GIFT_REQUEST_INVALID_TYPE:
                ProtoWriter.WriteInt32(67, writer);
                break;

            case protocol.ActionError.INVALID_GIFT_REQUEST_ALREADY_REQUESTED:
                ProtoWriter.WriteInt32(68, writer);
                break;

            case protocol.ActionError.GIFT_REQUEST_FAILED_TRADER_MISSING:
                ProtoWriter.WriteInt32(69, writer);
                break;

            case protocol.ActionError.GIFT_REQUEST_FAILED_ALREADY_RECEIVED_ITEM:
                ProtoWriter.WriteInt32(70, writer);
                break;

            case protocol.ActionError.GIFT_REQUEST_FAILED_ITEM_NOT_IN_WHITE_LIST:
                ProtoWriter.WriteInt32(71, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_TOO_POOR:
                ProtoWriter.WriteInt32(72, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_ITEM_ALREADY_BOUGHT:
                ProtoWriter.WriteInt32(73, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_ITEM_NO_TOWN:
                ProtoWriter.WriteInt32(74, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_ITEM_NOT_FOR_SALE:
                ProtoWriter.WriteInt32(75, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_ITEM_NO_MERCHANT:
                ProtoWriter.WriteInt32(76, writer);
                break;

            case protocol.ActionError.INVALID_CLIENT_BUY_TOO_POOR:
                ProtoWriter.WriteInt32(77, writer);
                break;

            case protocol.ActionError.INVALID_CLIENT_BUY_ITEM_ALREADY_BOUGHT:
                ProtoWriter.WriteInt32(78, writer);
                break;

            case protocol.ActionError.INVALID_SERVER_BUY_INVALID_TYPE:
                ProtoWriter.WriteInt32(79, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_MISSING_ICON_ITEM_TYPE:
                ProtoWriter.WriteInt32(80, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_CRAFT_QUANTITY:
                ProtoWriter.WriteInt32(81, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_INCORRECT_CRAFTABLE_ENTITY:
                ProtoWriter.WriteInt32(82, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_INVALID_ORDER_NUMBER:
                ProtoWriter.WriteInt32(83, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_ORDER_NOT_ACTIVE:
                ProtoWriter.WriteInt32(84, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_ORDER_CONTENIDO_COUNT:
                ProtoWriter.WriteInt32(85, writer);
                break;

            case protocol.ActionError.INVALID_CRAFT_ORDER_ENTITY_TYPE:
                ProtoWriter.WriteInt32(86, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_MISSING_STORE:
                ProtoWriter.WriteInt32(87, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_OUTSIDE:
                ProtoWriter.WriteInt32(88, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_TOO_POOR:
                ProtoWriter.WriteInt32(89, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_ALREADY_BOUGHT:
                ProtoWriter.WriteInt32(90, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_NO_TOWN:
                ProtoWriter.WriteInt32(91, writer);
                break;

            case protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_NOT_FOR_SALE:
                ProtoWriter.WriteInt32(92, writer);
                break;

            case protocol.ActionError.INVALID_ASSET_PURCHASE_NOT_AVAILABLE:
                ProtoWriter.WriteInt32(93, writer);
                break;

            case protocol.ActionError.CONTRIBUTIONS_CLOSED:
                ProtoWriter.WriteInt32(94, writer);
                break;

            // Any ActionError value not listed above throws here. That includes the value a
            // freshly constructed message holds, unless that value is one of the listed members.
            // So error_code must be set to a mapped member before this message is written.
            default:
                ProtoWriter.ThrowEnumException(writer, errorCode);
                break;
        }
        // Field 2 is also written unconditionally, so an entity_id of zero still costs a header
        // and one byte. As a plain Int64 varint, a negative id always takes ten bytes, for example
        // -1 encodes as ten bytes.
        long entityId = value.entity_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(entityId, writer);
        // Unknown fields captured by Read are written back after the known ones. A message that
        // passes through this code keeps fields that only a newer peer understands.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Read either fills a caller-supplied instance or creates one on first need. Fields present on
    /// the wire overwrite the instance's current values, and fields that are absent leave them
    /// untouched.
    /// </summary>
    private static protocol.pPickItemFailedEvent Read(protocol.pPickItemFailedEvent value, ProtoReader reader)
    {
        // This local only holds the decoded member between the inner switch and the assignment.
        // When field 1 never appears, value.error_code keeps whatever the instance already had and
        // is never reset to this default.
        protocol.ActionError errorCode = default(protocol.ActionError);
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the message, which ends the loop.
        // Fields may arrive in any order, and a field may arrive more than once.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only once a field is actually seen. NoteObject
                    // registers it with the reader before any member is set, so reference tracking
                    // sees the same object the caller gets back.
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The raw varint is read as Int32 and translated through the same explicit
                    // table as Write. For example, raw 7 becomes INVALID_ITEM_DROP_OUT_OF_RANGE,
                    // while raw 6 reaches the default branch and throws.
                    int rawErrorCode = reader.ReadInt32();
                    switch (rawErrorCode)
                    {
                        case 1:
                            errorCode = protocol.ActionError.INVALID_ITEM_PICK_MISSING_TARGET;
                            break;

                        case 2:
                            errorCode = protocol.ActionError.INVALID_ITEM_PICK_OUT_OF_RANGE;
                            break;

                        case 3:
                            errorCode = protocol.ActionError.INVALID_ITEM_PICK_NOT_PICKABLE;
                            break;

                        case 4:
                            errorCode = protocol.ActionError.INVALID_ITEM_PICK_INVENTORY_FULL;
                            break;

                        case 5:
                            errorCode = protocol.ActionError.INVALID_ITEM_DROP_MISSING_TARGET;
                            break;

                        case 7:
                            errorCode = protocol.ActionError.INVALID_ITEM_DROP_OUT_OF_RANGE;
                            break;

                        case 8:
                            errorCode = protocol.ActionError.INVALID_ITEM_DROP_NOT_DROPPABLE;
                            break;

                        case 9:
                            errorCode = protocol.ActionError.INVALID_QUICKSLOT_DRAG_TO_MISSING_SLOT;
                            break;

                        case 10:
                            errorCode = protocol.ActionError.INVALID_QUICKSLOT_DRAG_TO_SELF;
                            break;

                        case 11:
                            errorCode = protocol.ActionError.INVALID_QUICKSLOT_DRAG_EMPTY_DRAG_TARGET;
                            break;

                        case 12:
                            errorCode = protocol.ActionError.INVALID_QUICKSLOT_DRAG_NOT_QUICKSLOT_ABLE;
                            break;

                        case 13:
                            errorCode = protocol.ActionError.INVALID_QUICKSLOT_DRAG_MISSING_SOURCE;
                            break;

                        case 14:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_MOVE_TO_MISSING_SLOT;
                            break;

                        case 15:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_MOVE_TO_SELF;
                            break;

                        case 16:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_MOVE_EMPTY_DRAG_TARGET;
                            break;

                        case 17:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_MOVE_MISSING_SOURCE;
                            break;

                        case 18:
                            errorCode = protocol.ActionError.ENTITY_NOT_FOUND;
                            break;

                        case 19:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_ENABLE_SLOT_NO_KEYS;
                            break;

                        case 20:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_SLOT_COUNT_VALUE;
                            break;

                        case 21:
                            errorCode = protocol.ActionError.INVALID_INVENTORY_SLOT_COUNT_ENTITY;
                            break;

                        case 22:
                            errorCode = protocol.ActionError.RAID_FAILED_REQUIRES_OWNER;
                            break;

                        case 23:
                            errorCode = protocol.ActionError.RAID_FAILED_UNIT_MISSING;
                            break;

                        case 24:
                            errorCode = protocol.ActionError.RAID_FAILED_NOT_ENOUGH_MATERIALS;
                            break;

                        case 25:
                            errorCode = protocol.ActionError.RAID_FAILED_NOT_ENOUGH_KEYS;
                            break;

                        case 26:
                            errorCode = protocol.ActionError.RAID_FAILED_NOT_ENOUGH_FUEL;
                            break;

                        case 27:
                            errorCode = protocol.ActionError.INVALID_UPDATE_SMELTER_MISSING_TARGET;
                            break;

                        case 28:
                            errorCode = protocol.ActionError.INVALID_UPDATE_SMELTER_INSUFFICIENT_AMOUNT_AVAILABLE_FUEL;
                            break;

                        case 29:
                            errorCode = protocol.ActionError.INVALID_UPDATE_SMELTER_OUT_OF_RANGE;
                            break;

                        case 30:
                            errorCode = protocol.ActionError.INVALID_UPDATE_SMELTER_NOT_SMELTER;
                            break;

                        case 31:
                            errorCode = protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_TARGET_NOT_FOUND;
                            break;

                        case 32:
                            errorCode = protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_INVALID_SLOT_INDEX;
                            break;

                        case 33:
                            errorCode = protocol.ActionError.INVALID_UPDATE_QUICKSLOT_BIND_INVALID_ENTITY_TYPE;
                            break;

                        case 34:
                            errorCode = protocol.ActionError.INVALID_CRAFT_MISSING_TARGET;
                            break;

                        case 35:
                            errorCode = protocol.ActionError.INVALID_CRAFT_OUT_OF_RANGE;
                            break;

                        case 36:
                            errorCode = protocol.ActionError.INVALID_CRAFT_NOT_CRAFTER;
                            break;

                        case 37:
                            errorCode = protocol.ActionError.INVALID_CRAFT_ALREADY_IN_PROC;
                            break;

                        case 38:
                            errorCode = protocol.ActionError.INVALID_CRAFT_INSUFFICIENT_MATERIALS;
                            break;

                        case 39:
                            errorCode = protocol.ActionError.INVALID_CRAFT_INVENTORY_FULL;
                            break;

                        case 40:
                            errorCode = protocol.ActionError.INVALID_CRAFT_RECIPE_UNLOCKED;
                            break;

                        case 42:
                            errorCode = protocol.ActionError.INVALID_HEAL_INSUFFICIENT_AMOUNT_AVAILABLE_FOOD;
                            break;

                        case 43:
                            errorCode = protocol.ActionError.INVALID_HEAL_DAMAGE_NOT_TAKEN;
                            break;

                        case 44:
                            errorCode = protocol.ActionError.INVALID_EQUIP_MISSING_TARGET;
                            break;

                        case 45:
                            errorCode = protocol.ActionError.INVALID_EQUIP_OUT_OF_RANGE;
                            break;

                        case 46:
                            errorCode = protocol.ActionError.INVALID_EQUIP_NOT_EQUIPPABLE;
                            break;

                        case 47:
                            errorCode = protocol.ActionError.INVALID_EQUIP_ALREADY_EQUIPPED;
                            break;

                        case 48:
                            errorCode = protocol.ActionError.INVALID_ATTACK_NOT_PLAYER;
                            break;

                        case 49:
                            errorCode = protocol.ActionError.INVALID_ATTACK_MISSING_WEAPON;
                            break;

                        case 51:
                            errorCode = protocol.ActionError.INVALID_ATTACK_SUDDEN_DEATH;
                            break;

                        case 52:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_CAPTION;
                            break;

                        case 53:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_PRIVILEGED_ONLY;
                            break;

                        case 54:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_NO_CLOTHING_INVENTORY;
                            break;

                        case 55:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_NOT_EQUIPPABLE;
                            break;

                        case 56:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_OUT_OF_RANGE;
                            break;

                        case 57:
                            errorCode = protocol.ActionError.INVALID_CHANGE_CLOTHING_ITEM_MISSING;
                            break;

                        case 58:
                            errorCode = protocol.ActionError.INVALID_LOCK_BUY_INSUFFICIENT_AMOUNT_AVAILABLE_MONEY;
                            break;

                        case 59:
                            errorCode = protocol.ActionError.INVALID_LOCK_BUY_INVALID_TYPE;
                            break;

                        case 60:
                            errorCode = protocol.ActionError.INVALID_LOCK_BUY_ALREADY_BOUGHT;
                            break;

                        case 61:
                            errorCode = protocol.ActionError.INVALID_AUTH_BUY_INSUFFICIENT_AMOUNT_AVAILABLE_MONEY;
                            break;

                        case 62:
                            errorCode = protocol.ActionError.INVALID_AUTH_BUY_MISSING_TARGET;
                            break;

                        case 63:
                            errorCode = protocol.ActionError.INVALID_AUTH_BUY_OUT_OF_RANGE;
                            break;

                        case 64:
                            errorCode = protocol.ActionError.INVALID_AUTH_BUY_NON_POWER_TOOL;
                            break;

                        case 66:
                            errorCode = protocol.ActionError.INVALID_GIFT_REQUEST_INSUFFICIENT_AMOUNT_AVAILABLE_SPIRIT;
                            break;

                        case 67:
                            errorCode = protocol.ActionError.INVALID_GIFT_REQUEST_INVALID_TYPE;
                            break;

                        case 68:
                            errorCode = protocol.ActionError.INVALID_GIFT_REQUEST_ALREADY_REQUESTED;
                            break;

                        case 69:
                            errorCode = protocol.ActionError.GIFT_REQUEST_FAILED_TRADER_MISSING;
                            break;

                        case 70:
                            errorCode = protocol.ActionError.GIFT_REQUEST_FAILED_ALREADY_RECEIVED_ITEM;
                            break;

                        case 71:
                            errorCode = protocol.ActionError.GIFT_REQUEST_FAILED_ITEM_NOT_IN_WHITE_LIST;
                            break;

                        case 72:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_TOO_POOR;
                            break;

                        case 73:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_ITEM_ALREADY_BOUGHT;
                            break;

                        case 74:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_ITEM_NO_TOWN;
                            break;

                        case 75:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_ITEM_NOT_FOR_SALE;
                            break;

                        case 76:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_ITEM_NO_MERCHANT;
                            break;

                        case 77:
                            errorCode = protocol.ActionError.INVALID_CLIENT_BUY_TOO_POOR;
                            break;

                        case 78:
                            errorCode = protocol.ActionError.INVALID_CLIENT_BUY_ITEM_ALREADY_BOUGHT;
                            break;

                        case 79:
                            errorCode = protocol.ActionError.INVALID_SERVER_BUY_INVALID_TYPE;
                            break;

                        case 80:
                            errorCode = protocol.ActionError.INVALID_CRAFT_MISSING_ICON_ITEM_TYPE;
                            break;

                        case 81:
                            errorCode = protocol.ActionError.INVALID_CRAFT_CRAFT_QUANTITY;
                            break;

                        case 82:
                            errorCode = protocol.ActionError.INVALID_CRAFT_INCORRECT_CRAFTABLE_ENTITY;
                            break;

                        case 83:
                            errorCode = protocol.ActionError.INVALID_CRAFT_INVALID_ORDER_NUMBER;
                            break;

                        case 84:
                            errorCode = protocol.ActionError.INVALID_CRAFT_ORDER_NOT_ACTIVE;
                            break;

                        case 85:
                            errorCode = protocol.ActionError.INVALID_CRAFT_ORDER_CONTENIDO_COUNT;
                            break;

                        case 86:
                            errorCode = protocol.ActionError.INVALID_CRAFT_ORDER_ENTITY_TYPE;
                            break;

                        case 87:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_MISSING_STORE;
                            break;

                        case 88:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_OUTSIDE;
                            break;

                        case 89:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_TOO_POOR;
                            break;

                        case 90:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_ALREADY_BOUGHT;
                            break;

                        case 91:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_NO_TOWN;
                            break;

                        case 92:
                            errorCode = protocol.ActionError.INVALID_SPECIALTY_STORE_BUY_ITEM_NOT_FOR_SALE;
                            break;

                        case 93:
                            errorCode = protocol.ActionError.INVALID_ASSET_PURCHASE_NOT_AVAILABLE;
                            break;

                        case 94:
                            errorCode = protocol.ActionError.CONTRIBUTIONS_CLOSED;
                            break;

                        // Numbers outside the table, including the gaps 6, 41, 50 and 65 and
                        // anything above 94, abort the whole read. They are not stored as a raw
                        // integer and are not kept as extension data.
                        default:
                            reader.ThrowEnumException(typeof (protocol.ActionError), rawErrorCode);
                            break;
                    }
                    // When field 1 is repeated, each occurrence overwrites the previous one, so
                    // the last one on the wire wins.
                    value.error_code = errorCode;
                    continue;

                case 2:
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // A repeated field 2 follows the same rule, and the last entity id read is
                    // kept.
                    long entityId = reader.ReadInt64();
                    value.entity_id = entityId;
                    continue;

                // Unrecognised field numbers are stored on the object instead of being skipped.
                // This lets Write emit them again and keeps the message forward compatible.
                default:
                    if (value == null)
                    {
                        protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        // An empty payload still yields a registered instance rather than null. Callers can rely
        // on a non-null result.
        if (value == null)
        {
            protocol.pPickItemFailedEvent created = new protocol.pPickItemFailedEvent();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// is_user_active is optional on the wire. Its Specified flag, not the bool itself, decides
    /// whether field 1 is emitted.
    /// </summary>
    private static void Write(protocol.pPingAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPingAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPingAction), value.GetType());
        }
        // When the flag is false the field is left out entirely. A receiver can then tell "not
        // sent" apart from an explicit false. Setting is_user_active without also setting the flag
        // sends nothing.
        if (value.is_user_activeSpecified)
        {
            bool isUserActive = value.is_user_active;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // An explicit false is still written, as the header plus a single zero byte.
            ProtoWriter.WriteBoolean(isUserActive, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reading field 1 always marks it as specified, even when the decoded value is false. A
    /// message read and then written again emits the field exactly when it was received.
    /// </summary>
    private static protocol.pPingAction Read(protocol.pPingAction value, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        protocol.pPingAction created = new protocol.pPingAction();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    bool isUserActive = reader.ReadBoolean();
                    value.is_user_active = isUserActive;
                    // The Specified flag is set only here. A payload without field 1 leaves the
                    // flag as the instance already had it.
                    value.is_user_activeSpecified = true;
                    continue;

                default:
                    if (value == null)
                    {
                        protocol.pPingAction created = new protocol.pPingAction();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Unknown fields, including any field other than 1, are kept as extension data
                    // for a later Write.
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        // An empty ping still returns a registered instance, with is_user_active left unspecified.
        if (value == null)
        {
            protocol.pPingAction created = new protocol.pPingAction();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// pPingEvent declares no fields of its own. Its encoding holds only the extension data
    /// captured on read, so a freshly built reply encodes to zero bytes.
    /// </summary>
    private static void Write(protocol.pPingEvent value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPingEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPingEvent), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Every field header is treated as unknown and appended to extension data. Nothing is
    /// interpreted, so no field number is ever rejected here.
    /// </summary>
    private static protocol.pPingEvent Read(protocol.pPingEvent value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            // The instance is created on the first field, or after the loop for an empty payload.
            // Either way, exactly one object is registered with the reader.
            if (value == null)
            {
                protocol.pPingEvent created = new protocol.pPingEvent();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pPingEvent created = new protocol.pPingEvent();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// pPlayerActivatedAction carries no declared fields. Writing emits only the extension data
    /// carried over from a previous read, which is nothing for a new instance.
    /// </summary>
    private static void Write(protocol.pPlayerActivatedAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof (protocol.pPlayerActivatedAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pPlayerActivatedAction), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// As with the ping reply, every field on the wire is stored as extension data without being
    /// interpreted. The result is never null, even for an empty payload.
    /// </summary>
    private static protocol.pPlayerActivatedAction Read(protocol.pPlayerActivatedAction value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                protocol.pPlayerActivatedAction created = new protocol.pPlayerActivatedAction();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pPlayerActivatedAction created = new protocol.pPlayerActivatedAction();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
}
