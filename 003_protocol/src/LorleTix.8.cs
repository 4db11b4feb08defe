using System;
using ProtoBuf;
using ProtoBuf.Meta;

using protocol;
public sealed partial class LorleTix : TypeModel
{
    #region Read/Write protocol.pExchange
    private static void Write(protocol.pExchange obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance throws, because its extra members
        // would have no field numbers in this model.
        if((object)obj.GetType() != (object)typeof(protocol.pExchange))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchange), obj.GetType());
        // These locals are reused across fields, so each one is reassigned before it is written.
        int val;
        string str;
        long lval;
        protocol.ExchangeType e;

        #region obj.id
        val = obj.id;
        // Field 1 is always written, even when the value is 0, so a reader can't tell a default
        // from an explicit zero.
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        #region obj.key
        str = obj.key;
        // A null key omits field 2 entirely. An empty string is still written as a zero-length
        // field.
        if (str != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(str, writer);
        }
        #endregion
        #region obj.price
        lval = obj.price;
        // Price is always written as a 64-bit varint. Negative values take the full ten bytes.
        ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
        ProtoWriter.WriteInt64(lval, writer);
        #endregion
        #region obj.type
        e = obj.type;
        ProtoWriter.WriteFieldHeader(4, WireType.Varint, writer);
        // Each member is written as an explicit wire number, not as its CLR value. Renumbering the
        // enum leaves the wire format alone, but a new member needs its own case here and in Read.
        // Without that case, the default throws.
        switch (e)
        {
            case global::protocol.ExchangeType.EXCHANGE_TYPE_CREDITS_ONLY: ProtoWriter.WriteInt32((int)1, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_CREDITS_AND_GOODS: ProtoWriter.WriteInt32((int)2, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_ALL: ProtoWriter.WriteInt32((int)3, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_HAT: ProtoWriter.WriteInt32((int)4, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_ARMOR: ProtoWriter.WriteInt32((int)5, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_IMPLANT: ProtoWriter.WriteInt32((int)6, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_GENERATOR: ProtoWriter.WriteInt32((int)7, writer); break;
            case global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_TOOL: ProtoWriter.WriteInt32((int)8, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, e); break;
        }
        #endregion
        // The optional fields 5 to 7 go out only when their Specified flag is set. With the flag
        // cleared, the value is dropped even if it is non-zero.
        if(obj.revenue_amountSpecified)
        {
            #region obj.revenue_amount
            lval = obj.revenue_amount;
            ProtoWriter.WriteFieldHeader(5, WireType.Varint, writer);
            ProtoWriter.WriteInt64(lval, writer);
            #endregion
        }
        if(obj.parent_idSpecified)
        {
            #region obj.parent_id
            val = obj.parent_id;
            ProtoWriter.WriteFieldHeader(6, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        if(obj.inventory_item_typeSpecified)
        {
            #region obj.inventory_item_type
            val = obj.inventory_item_type;
            ProtoWriter.WriteFieldHeader(7, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        // Unknown fields kept from an earlier read are written after the known ones. A read and
        // then a write therefore round-trips fields this model doesn't know.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pExchange Read(protocol.pExchange obj, ProtoReader reader)
    {
        int field;
        string str;
        protocol.ExchangeType e = default(protocol.ExchangeType);
        // The loop runs until ReadFieldHeader returns 0, which means the end of this message or
        // group. Fields may arrive in any order, and a repeated field number overwrites the
        // earlier value.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    // The object is created lazily on the first field and registered with
                    // NoteObject, so reference tracking sees the same instance. Every case repeats
                    // this because any field may come first.
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.id
                    field = reader.ReadInt32();
                    obj.id = field;
                    #endregion
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.key
                    str = reader.ReadString();
                    // A null read leaves any existing key in place when merging into a passed-in
                    // object.
                    if(str != null)
                        obj.key = str;
                    #endregion
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.price
                    // This long local is declared inside case 3 but is in scope for the whole
                    // switch, and case 5 reuses it. Moving or renaming it here breaks case 5.
                    long val = reader.ReadInt64();
                    obj.price = val;
                    #endregion
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.type
                    field = reader.ReadInt32();
                    // This is the reverse of the table in Write. A number outside 1 to 8 throws
                    // instead of being stored, so an unknown type from a newer peer fails the
                    // whole message rather than being kept as extension data.
                    switch (field)
                    {
                        case (int)1: e = global::protocol.ExchangeType.EXCHANGE_TYPE_CREDITS_ONLY; break;
                        case (int)2: e = global::protocol.ExchangeType.EXCHANGE_TYPE_CREDITS_AND_GOODS; break;
                        case (int)3: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_ALL; break;
                        case (int)4: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_HAT; break;
                        case (int)5: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_ARMOR; break;
                        case (int)6: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_IMPLANT; break;
                        case (int)7: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_GENERATOR; break;
                        case (int)8: e = global::protocol.ExchangeType.EXCHANGE_TYPE_DISASSEMBLE_TOOL; break;
                        default: reader.ThrowEnumException(typeof(protocol.ExchangeType), field); break;
                    }
                    // When the enum number is invalid, the exception above stops execution before
                    // this assignment runs, so a bad value is never stored.
                    obj.type = e;
                    #endregion
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    #region obj.revenue_amount
                    // This assigns to the long declared in case 3. Case 3 need not have run,
                    // because this line writes the value before anything reads it.
                    val = reader.ReadInt64();
                    obj.revenue_amount = val;
                    // Setting the flag makes a re-write emit field 5 even when the value read was
                    // 0.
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
                // Unrecognised field numbers are stored as extension data rather than skipped, so
                // Write can emit them again.
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An empty message still produces a new instance rather than null, so callers always get
        // an object back.
        if(obj == null) ProtoReader.NoteObject(obj = new protocol.pExchange(), reader);
        return obj;
    }
    #endregion
    #region Read/Write protocol.pExchangeAction
    /// <summary>
    /// This has the same layout rules as pExchange. exchange_id is always sent and amount only when
    /// flagged.
    /// </summary>
    private static void Write(protocol.pExchangeAction obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangeAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeAction), obj.GetType());
        int val;

        #region obj.exchange_id
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        // If amountSpecified is false, field 2 is absent on the wire, and the reader leaves amount
        // at its default with the flag unset.
        if(obj.amountSpecified)
        {
            #region obj.amount
            val = obj.amount;
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reading into an existing instance merges: fields missing from the input keep their current
    /// values.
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
                    // The flag marks that amount was present on the wire, including an explicit 0.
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
    /// exchange_id is always written, and count is written only when countSpecified is set.
    /// </summary>
    private static void Write(protocol.pExchangedItem obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangedItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangedItem), obj.GetType());
        int val;

        #region obj.exchange_id
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        // A count of 0 with the flag set is still written, because the flag decides presence, not
        // the value.
        if(obj.countSpecified)
        {
            #region obj.count
            val = obj.count;
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// This follows the same lazy-create and extension-data pattern as the other readers.
    /// </summary>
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
                    // The flag is set so a later write reproduces field 2.
                    obj.countSpecified = true;
                    #endregion
                    break;
                default:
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
    /// error_code is field 1 and is always written. This includes ACTION_ERROR_NONE, which goes out
    /// as wire value 1, not as an absent field.
    /// </summary>
    private static void Write(protocol.pExchangeFailedEvent obj, ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(protocol.pExchangeFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeFailedEvent), obj.GetType());
        int val;
        protocol.ActionError e;

        #region obj.error_code
        e = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        // Only the listed members can be written, and anything else throws through the default.
        // The wire numbers skip some values, such as 6 and 41, so a new member must take a number
        // that is not already in use here.
        switch (e)
        {
            case global::protocol.ActionError.ACTION_ERROR_NONE: ProtoWriter.WriteInt32((int)1, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_EXCEPTION: ProtoWriter.WriteInt32((int)2, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BAD_PLAYER_STATE: ProtoWriter.WriteInt32((int)3, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_INVALID_PIN: ProtoWriter.WriteInt32((int)4, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_NOT_ENOUGH_INVENTORY: ProtoWriter.WriteInt32((int)5, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_INVALID_WORLD_STATE: ProtoWriter.WriteInt32((int)7, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_NEED_TO_BE_IN_SUPER_SAFE_ZONE: ProtoWriter.WriteInt32((int)8, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_EXCEEDS_POSSIBLE_CCR_GROWTH: ProtoWriter.WriteInt32((int)9, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_TO_CONSUME_REQUIRED_ITEMS: ProtoWriter.WriteInt32((int)10, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_TARGETED_DEPLOY_ZONE_NOT_OWNED: ProtoWriter.WriteInt32((int)11, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DEPLOY_ZONE_MUST_HAVE_C10_OR_ABOVE: ProtoWriter.WriteInt32((int)12, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DEPLOY_ZONE_NOT_CONSUMED: ProtoWriter.WriteInt32((int)13, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_EXCEED_MATCH_BONUS_CCR: ProtoWriter.WriteInt32((int)14, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_NOT_ENOUGH_LOCKED_INVENTORY: ProtoWriter.WriteInt32((int)15, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PLAYER_NOT_LOGGED_INTO_AURORA: ProtoWriter.WriteInt32((int)16, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CRAFT_BLUEPRINT_NOT_ON_PLAYER: ProtoWriter.WriteInt32((int)17, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PLAYER_HAS_BETTER_DROP_ITEM: ProtoWriter.WriteInt32((int)18, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_RESPEC_TOTAL_CCR_TOO_LOW: ProtoWriter.WriteInt32((int)19, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_RESPEC_INVALID_NEW_CLASS: ProtoWriter.WriteInt32((int)20, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_RESPEC_INVALID_ITEM: ProtoWriter.WriteInt32((int)21, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_RESPEC_INVALID_LEVEL: ProtoWriter.WriteInt32((int)22, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_RESPEC_VETERAN_LEVEL_NEGATIVE: ProtoWriter.WriteInt32((int)23, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_ALREADY_CONSUMED_ALL_VETERAN_RESPECS: ProtoWriter.WriteInt32((int)24, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_NEED_TO_INCREASE_TOTAL_CCR: ProtoWriter.WriteInt32((int)25, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_RESPEC_INVALID_GUILD: ProtoWriter.WriteInt32((int)26, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CAN_REVERT_INVENTORY_LOADOUT_IN: ProtoWriter.WriteInt32((int)27, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_EXCHANGE_NOT_FOUND: ProtoWriter.WriteInt32((int)28, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_RESPEC_PERK_CARD_INVALID_GUILD: ProtoWriter.WriteInt32((int)29, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_RESPEC_PERK_CARD_INVALID_NEW_PERK_CARD: ProtoWriter.WriteInt32((int)30, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRID_OUTSIDE_KNOWN_WORLD: ProtoWriter.WriteInt32((int)31, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CHANGE_ATTRIBUTE_TOTAL_CCR_TOO_LOW: ProtoWriter.WriteInt32((int)32, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_CHANGE_ATTRIBUTE_TOTAL_CCR_LESS_THAN_OR_MEH: ProtoWriter.WriteInt32((int)33, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_FAILED_CHANGE_ATTRIBUTE_NEED_VETERAN_RANK: ProtoWriter.WriteInt32((int)34, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CHANGE_ATTRIBUTE_VETERAN_LEVEL_NEGATIVE: ProtoWriter.WriteInt32((int)35, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CHANGE_ATTRIBUTE_NEED_TO_INCREASE_TOTAL_CCR: ProtoWriter.WriteInt32((int)36, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_INCREASING_TOTAL_CCR_FAILED_TOTAL_CCR_MATCH: ProtoWriter.WriteInt32((int)37, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_INCREASING_TOTAL_CCR_FAILED_NO_NEW_TOTAL_CCR: ProtoWriter.WriteInt32((int)38, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_COST_NOT_INVENTORY: ProtoWriter.WriteInt32((int)39, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_COST_NOT_COINAGE: ProtoWriter.WriteInt32((int)40, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_TIER_COST_NOT_UNLOCKED: ProtoWriter.WriteInt32((int)42, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_CLASS_WEAPON: ProtoWriter.WriteInt32((int)43, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_INSUFFICIENT_CREDITS: ProtoWriter.WriteInt32((int)44, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_INSUFFICIENT_INVENTORY: ProtoWriter.WriteInt32((int)45, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_TIER_MAXED: ProtoWriter.WriteInt32((int)46, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_INVALID_CLASS: ProtoWriter.WriteInt32((int)47, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_INVALID_BONUS_CLASS: ProtoWriter.WriteInt32((int)48, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_SPEND_PERK_CARD_FAILED_PERK_TYPE_INVALID: ProtoWriter.WriteInt32((int)49, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_SPEND_PERK_CARD_FAILED_NEEDS_LEVEL_30: ProtoWriter.WriteInt32((int)51, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_SPEND_PERK_CARD_FAILED_TOO_LOW_INVENTORY: ProtoWriter.WriteInt32((int)52, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_FAILED_TARGET_OUT_OF_RANGE: ProtoWriter.WriteInt32((int)53, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CRAFT_BLUEPRINT_FAILED_INVENTORY_FULL: ProtoWriter.WriteInt32((int)54, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_INSUFFICIENT_RESOURCE: ProtoWriter.WriteInt32((int)55, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_INSUFFICIENT_RESOURCE_ENERGY: ProtoWriter.WriteInt32((int)56, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CRAFT_BLUEPRINT_FAILED_NOT_ENOUGH_INVENTORY: ProtoWriter.WriteInt32((int)57, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_FAILED_INVALID_TARGET_INVENTORY: ProtoWriter.WriteInt32((int)58, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_FAILED_TARGET_INVENTORY_FULL: ProtoWriter.WriteInt32((int)59, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_FAILED_INVALID_RESOURCE_INVENTORY: ProtoWriter.WriteInt32((int)60, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_FAILED_WRONG_RESOURCE: ProtoWriter.WriteInt32((int)61, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_AREA_CRAFT_NOT_ENOUGH_RESOURCES: ProtoWriter.WriteInt32((int)62, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CRAFT_BLUEPRINT_FAILED_INVALID_CONSUME_INVENTORY: ProtoWriter.WriteInt32((int)63, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_CRAFT_BLUEPRINT_FAILED_FAILED_TO_CONSUME_RESOURCES: ProtoWriter.WriteInt32((int)64, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_TIER_REQUIREMENT_NOT_MET: ProtoWriter.WriteInt32((int)66, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_ONE_PERK_ALREADY_PURCHASED: ProtoWriter.WriteInt32((int)67, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_PERK_IS_INSUFFICIENT_REP_POINTS: ProtoWriter.WriteInt32((int)68, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_SELL_ITEM_INVALID: ProtoWriter.WriteInt32((int)69, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_ITEM_INVALID: ProtoWriter.WriteInt32((int)70, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISCARD_ITEM_INVALID: ProtoWriter.WriteInt32((int)71, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_FAILED_INVENTORY_FULL: ProtoWriter.WriteInt32((int)72, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_FAILED_CATEGORY_WRONG: ProtoWriter.WriteInt32((int)73, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DESTROY_LOOT_FAILED_NO_LOOT_FOUND: ProtoWriter.WriteInt32((int)74, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_NOT_LEADER_OR_OFFICER: ProtoWriter.WriteInt32((int)75, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_GUILD_FULL: ProtoWriter.WriteInt32((int)76, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_INVALID_NAME: ProtoWriter.WriteInt32((int)77, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_ALREADY_INVITED: ProtoWriter.WriteInt32((int)78, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_NOT_IN_VALID_GUILD: ProtoWriter.WriteInt32((int)79, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GRANT_GUILD_INVITATION_ALREADY_IN_THAT_GUILD: ProtoWriter.WriteInt32((int)80, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_GUILD_EDIT_NO_PERMISSIONS: ProtoWriter.WriteInt32((int)81, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_ITEM_INVALID: ProtoWriter.WriteInt32((int)82, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_FAILED_PERCENT_COIN_INVALID: ProtoWriter.WriteInt32((int)83, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_VENDOR_EXCHANGE_ITEM_FAILED_INVENTORY_FULL: ProtoWriter.WriteInt32((int)84, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_VENDOR_EXCHANGE_ITEM_FAILED_WRONG_CATEGORY: ProtoWriter.WriteInt32((int)85, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_VENDOR_EXCHANGE_ITEM_FAILED_WRONG_TYPE: ProtoWriter.WriteInt32((int)86, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_DISASSEMBLE_VENDOR_EXCHANGE_ITEM_FAILED_WRONG_LEVEL: ProtoWriter.WriteInt32((int)87, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_FAILED_NOT_ENOUGH_CREDITS: ProtoWriter.WriteInt32((int)88, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_FAILED_INVENTORY_FULL: ProtoWriter.WriteInt32((int)89, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_FAILED_INVALID_EXCHANGE: ProtoWriter.WriteInt32((int)90, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_BUY_VENDOR_EXCHANGE_FAILED_COIN_SMASH_ITEM: ProtoWriter.WriteInt32((int)91, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_TRADE_ALREADY_IN_PROGRESS_ACCEPTING: ProtoWriter.WriteInt32((int)92, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_TRADE_ALREADY_IN_PROGRESS_INITIATING: ProtoWriter.WriteInt32((int)93, writer); break;
            case global::protocol.ActionError.ACTION_ERROR_TRADE_DIFFERENT_OWNERS: ProtoWriter.WriteInt32((int)94, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, e); break;
        }
        #endregion
        #region obj.exchange_id
        // exchange_id is always written as field 2, even when the value is 0.
        val = obj.exchange_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
        ProtoWriter.WriteInt32(val, writer);
        #endregion
        // Field 3 is optional and is sent only when its flag is set.
        if(obj.available_inventory_spaceSpecified)
        {
            #region obj.available_inventory_space
            val = obj.available_inventory_space;
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
            #endregion
        }
        // Preserved unknown fields go last, after field 3.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    #endregion
}
