using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    private static void Write(global::protocol.pCraftingFailedEvent obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact pCraftingFailedEvent type is accepted. A derived instance throws here
        // rather than being written as its base type, which would silently drop its extra state.
        if ((object)obj.GetType() != (object)typeof(global::protocol.pCraftingFailedEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pCraftingFailedEvent), obj.GetType());
        global::protocol.ActionError __enumValue_error_code = obj.error_code;
        // The field header goes out before the value is checked. If the enum value is unmapped,
        // the switch throws after the header is already in the writer, so that writer's output
        // must be thrown away. Field 1 as a varint gives tag byte (1 << 3) | 0 = 0x08.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, writer);
        // Error codes are written under explicit wire numbers, not the enum's underlying integer.
        // The numbers have gaps at 6, 41, 50 and 65. Each case here must stay paired with its case
        // in Read below, or a round trip changes the code.
        switch (__enumValue_error_code)
        {
            // Wire numbers start at 1, so no case writes zero. For example,
            // RecipeMissingIngredients goes out as the bytes 0x08 0x27: the tag, then 39 as a
            // single-byte varint.
            case global::protocol.ActionError.Unknown: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.ActionError.InputRateLimit: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.ActionError.NotLoggedOn: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.ActionError.AlreadyLoggedOn: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.ActionError.ServerMoved: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case global::protocol.ActionError.ServerFull: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.ActionError.ObjectAlreadyExists: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case global::protocol.ActionError.RuleViolation: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            case global::protocol.ActionError.NotEmpty: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case global::protocol.ActionError.DirectoryFull: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case global::protocol.ActionError.WrongProtocolVersion: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
            case global::protocol.ActionError.WrongPacketSize: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
            case global::protocol.ActionError.NotOnPlanet: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
            case global::protocol.ActionError.ParameterError: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
            case global::protocol.ActionError.InvitationDenied: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
            case global::protocol.ActionError.InvalidParameters: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
            case global::protocol.ActionError.NotAuthenticated: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
            case global::protocol.ActionError.NotAllowed: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
            case global::protocol.ActionError.UnknownObject: global::ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
            case global::protocol.ActionError.ObjectTooFar: global::ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
            case global::protocol.ActionError.ObjectBlocked: global::ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
            case global::protocol.ActionError.NotImplemented: global::ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
            case global::protocol.ActionError.TooBusy: global::ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
            case global::protocol.ActionError.StepOutOfBounds: global::ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
            case global::protocol.ActionError.TooManyObjects: global::ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
            case global::protocol.ActionError.LoginNotAllowed: global::ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
            case global::protocol.ActionError.NotInShop: global::ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
            case global::protocol.ActionError.JumpingSpaceFromGround: global::ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
            case global::protocol.ActionError.JumpingSpaceToGround: global::ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
            case global::protocol.ActionError.WrongTool: global::ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
            case global::protocol.ActionError.NoHolder: global::ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
            case global::protocol.ActionError.NoSuchAction: global::ProtoBuf.ProtoWriter.WriteInt32(33, writer); break;
            case global::protocol.ActionError.MissingCommandParts: global::ProtoBuf.ProtoWriter.WriteInt32(34, writer); break;
            case global::protocol.ActionError.ExcessiveCommandParts: global::ProtoBuf.ProtoWriter.WriteInt32(35, writer); break;
            case global::protocol.ActionError.NotDelivery: global::ProtoBuf.ProtoWriter.WriteInt32(36, writer); break;
            case global::protocol.ActionError.TabNotFound: global::ProtoBuf.ProtoWriter.WriteInt32(37, writer); break;
            case global::protocol.ActionError.ItemNotFoundInStorage: global::ProtoBuf.ProtoWriter.WriteInt32(38, writer); break;
            case global::protocol.ActionError.RecipeMissingIngredients: global::ProtoBuf.ProtoWriter.WriteInt32(39, writer); break;
            case global::protocol.ActionError.RecipeInputStackFull: global::ProtoBuf.ProtoWriter.WriteInt32(40, writer); break;
            // 41 is skipped: no member maps to it in either direction.
            case global::protocol.ActionError.NothingModified: global::ProtoBuf.ProtoWriter.WriteInt32(42, writer); break;
            case global::protocol.ActionError.InvalidChatTarget: global::ProtoBuf.ProtoWriter.WriteInt32(43, writer); break;
            case global::protocol.ActionError.OutputFull: global::ProtoBuf.ProtoWriter.WriteInt32(44, writer); break;
            case global::protocol.ActionError.RecipientFull: global::ProtoBuf.ProtoWriter.WriteInt32(45, writer); break;
            case global::protocol.ActionError.MoveCancelled: global::ProtoBuf.ProtoWriter.WriteInt32(46, writer); break;
            case global::protocol.ActionError.NoSuchRecipe: global::ProtoBuf.ProtoWriter.WriteInt32(47, writer); break;
            case global::protocol.ActionError.NotEnoughCurrency: global::ProtoBuf.ProtoWriter.WriteInt32(48, writer); break;
            case global::protocol.ActionError.NoGrowFromSeed: global::ProtoBuf.ProtoWriter.WriteInt32(49, writer); break;
            // 50 is skipped: no member maps to it in either direction.
            case global::protocol.ActionError.NoGrowFromStructurespawner: global::ProtoBuf.ProtoWriter.WriteInt32(51, writer); break;
            case global::protocol.ActionError.StorageTemporarilyInvalid: global::ProtoBuf.ProtoWriter.WriteInt32(52, writer); break;
            case global::protocol.ActionError.ServerStalledTimeout: global::ProtoBuf.ProtoWriter.WriteInt32(53, writer); break;
            case global::protocol.ActionError.NotMarketOrder: global::ProtoBuf.ProtoWriter.WriteInt32(54, writer); break;
            case global::protocol.ActionError.NoEntriesInCart: global::ProtoBuf.ProtoWriter.WriteInt32(55, writer); break;
            case global::protocol.ActionError.ItemCannotBeSold: global::ProtoBuf.ProtoWriter.WriteInt32(56, writer); break;
            case global::protocol.ActionError.SearchPhraseTooShort: global::ProtoBuf.ProtoWriter.WriteInt32(57, writer); break;
            case global::protocol.ActionError.PriceInvalid: global::ProtoBuf.ProtoWriter.WriteInt32(58, writer); break;
            case global::protocol.ActionError.OrderAlreadyFulfilled: global::ProtoBuf.ProtoWriter.WriteInt32(59, writer); break;
            case global::protocol.ActionError.OrderIsMine: global::ProtoBuf.ProtoWriter.WriteInt32(60, writer); break;
            case global::protocol.ActionError.UnlockMethodCurrencyInvalid: global::ProtoBuf.ProtoWriter.WriteInt32(61, writer); break;
            case global::protocol.ActionError.UnlockMethodItemInvalid: global::ProtoBuf.ProtoWriter.WriteInt32(62, writer); break;
            case global::protocol.ActionError.UnlockMethodMissingIngredients: global::ProtoBuf.ProtoWriter.WriteInt32(63, writer); break;
            case global::protocol.ActionError.InvalidInCurrentServerMode: global::ProtoBuf.ProtoWriter.WriteInt32(64, writer); break;
            // 65 is skipped: no member maps to it in either direction.
            case global::protocol.ActionError.InvalidSubscriptionTier: global::ProtoBuf.ProtoWriter.WriteInt32(66, writer); break;
            case global::protocol.ActionError.MaxSignedEntSubscribers: global::ProtoBuf.ProtoWriter.WriteInt32(67, writer); break;
            case global::protocol.ActionError.SubscriberExclusion: global::ProtoBuf.ProtoWriter.WriteInt32(68, writer); break;
            case global::protocol.ActionError.SubscriberDefinitionViolation: global::ProtoBuf.ProtoWriter.WriteInt32(69, writer); break;
            case global::protocol.ActionError.WorkshopTimesUp: global::ProtoBuf.ProtoWriter.WriteInt32(70, writer); break;
            case global::protocol.ActionError.DisabledInSavedGames: global::ProtoBuf.ProtoWriter.WriteInt32(71, writer); break;
            case global::protocol.ActionError.InvalidBuildableDefinitionComplex: global::ProtoBuf.ProtoWriter.WriteInt32(72, writer); break;
            case global::protocol.ActionError.InvalidBuildableDefinitionNodeDescription: global::ProtoBuf.ProtoWriter.WriteInt32(73, writer); break;
            case global::protocol.ActionError.NotNearSpawnInstance: global::ProtoBuf.ProtoWriter.WriteInt32(74, writer); break;
            case global::protocol.ActionError.WorkshopLockedByCooldown: global::ProtoBuf.ProtoWriter.WriteInt32(75, writer); break;
            case global::protocol.ActionError.RaceToCooldownTooManyPlayers: global::ProtoBuf.ProtoWriter.WriteInt32(76, writer); break;
            case global::protocol.ActionError.InvalidCommUserName: global::ProtoBuf.ProtoWriter.WriteInt32(77, writer); break;
            case global::protocol.ActionError.TargetNoDataMatch: global::ProtoBuf.ProtoWriter.WriteInt32(78, writer); break;
            case global::protocol.ActionError.StructureWillCollapseIfTokenIsRemoved: global::ProtoBuf.ProtoWriter.WriteInt32(79, writer); break;
            case global::protocol.ActionError.StructureMissingToken: global::ProtoBuf.ProtoWriter.WriteInt32(80, writer); break;
            case global::protocol.ActionError.InvalidLifestone: global::ProtoBuf.ProtoWriter.WriteInt32(81, writer); break;
            case global::protocol.ActionError.InvalidPet: global::ProtoBuf.ProtoWriter.WriteInt32(82, writer); break;
            case global::protocol.ActionError.InvalidPetType: global::ProtoBuf.ProtoWriter.WriteInt32(83, writer); break;
            case global::protocol.ActionError.PetMaxInventorySize: global::ProtoBuf.ProtoWriter.WriteInt32(84, writer); break;
            case global::protocol.ActionError.PetCurrentlyDead: global::ProtoBuf.ProtoWriter.WriteInt32(85, writer); break;
            case global::protocol.ActionError.RestoreBoosterAlreadyUsed: global::ProtoBuf.ProtoWriter.WriteInt32(86, writer); break;
            case global::protocol.ActionError.NpcBusyInteracting: global::ProtoBuf.ProtoWriter.WriteInt32(87, writer); break;
            case global::protocol.ActionError.NpcDoesNotExist: global::ProtoBuf.ProtoWriter.WriteInt32(88, writer); break;
            case global::protocol.ActionError.InvalidLoot: global::ProtoBuf.ProtoWriter.WriteInt32(89, writer); break;
            case global::protocol.ActionError.SpeakerLimitOverflow: global::ProtoBuf.ProtoWriter.WriteInt32(90, writer); break;
            case global::protocol.ActionError.UnableToConfirmEmail: global::ProtoBuf.ProtoWriter.WriteInt32(91, writer); break;
            case global::protocol.ActionError.GameSaveLocked: global::ProtoBuf.ProtoWriter.WriteInt32(92, writer); break;
            case global::protocol.ActionError.GameSaveUnlocked: global::ProtoBuf.ProtoWriter.WriteInt32(93, writer); break;
            case global::protocol.ActionError.GameSaveFileInUse: global::ProtoBuf.ProtoWriter.WriteInt32(94, writer); break;
            // Any ActionError value without a case throws here, including a value cast from an int
            // or the enum's default if it has no case. A new enum member stays unwritable until it
            // is given a wire number here and in Read.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue_error_code); break;
        }
        // Fields that Read kept but did not recognise are written back after the known field, so
        // they survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj may be null, and then the instance is created on the first field, or at the end if there
    /// are none. A non-null obj is filled in place. Fields not present on the wire keep whatever
    /// value obj already had.
    /// </summary>
    private static global::protocol.pCraftingFailedEvent Read(global::protocol.pCraftingFailedEvent obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop ends when ReadFieldHeader returns zero or less, meaning the end of this message
        // or sub-message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The new instance is created and registered through NoteObject before any
                        // field is read, as the reader needs for reference tracking. Every path
                        // that creates obj does the same.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
                        // If field 1 appears more than once, each occurrence overwrites the last,
                        // so the final one wins.
                        int __enumValue_error_code = reader.ReadInt32();
                        // This is the inverse of the mapping in Write. A number in a gap (6, 41,
                        // 50, 65), zero, a negative number or anything above 94 throws instead of
                        // producing an undefined enum value.
                        switch (__enumValue_error_code)
                        {
                            case 1: obj.error_code = global::protocol.ActionError.Unknown; break;
                            case 2: obj.error_code = global::protocol.ActionError.InputRateLimit; break;
                            case 3: obj.error_code = global::protocol.ActionError.NotLoggedOn; break;
                            case 4: obj.error_code = global::protocol.ActionError.AlreadyLoggedOn; break;
                            case 5: obj.error_code = global::protocol.ActionError.ServerMoved; break;
                            case 7: obj.error_code = global::protocol.ActionError.ServerFull; break;
                            case 8: obj.error_code = global::protocol.ActionError.ObjectAlreadyExists; break;
                            case 9: obj.error_code = global::protocol.ActionError.RuleViolation; break;
                            case 10: obj.error_code = global::protocol.ActionError.NotEmpty; break;
                            case 11: obj.error_code = global::protocol.ActionError.DirectoryFull; break;
                            case 12: obj.error_code = global::protocol.ActionError.WrongProtocolVersion; break;
                            case 13: obj.error_code = global::protocol.ActionError.WrongPacketSize; break;
                            case 14: obj.error_code = global::protocol.ActionError.NotOnPlanet; break;
                            case 15: obj.error_code = global::protocol.ActionError.ParameterError; break;
                            case 16: obj.error_code = global::protocol.ActionError.InvitationDenied; break;
                            case 17: obj.error_code = global::protocol.ActionError.InvalidParameters; break;
                            case 18: obj.error_code = global::protocol.ActionError.NotAuthenticated; break;
                            case 19: obj.error_code = global::protocol.ActionError.NotAllowed; break;
                            case 20: obj.error_code = global::protocol.ActionError.UnknownObject; break;
                            case 21: obj.error_code = global::protocol.ActionError.ObjectTooFar; break;
                            case 22: obj.error_code = global::protocol.ActionError.ObjectBlocked; break;
                            case 23: obj.error_code = global::protocol.ActionError.NotImplemented; break;
                            case 24: obj.error_code = global::protocol.ActionError.TooBusy; break;
                            case 25: obj.error_code = global::protocol.ActionError.StepOutOfBounds; break;
                            case 26: obj.error_code = global::protocol.ActionError.TooManyObjects; break;
                            case 27: obj.error_code = global::protocol.ActionError.LoginNotAllowed; break;
                            case 28: obj.error_code = global::protocol.ActionError.NotInShop; break;
                            case 29: obj.error_code = global::protocol.ActionError.JumpingSpaceFromGround; break;
                            case 30: obj.error_code = global::protocol.ActionError.JumpingSpaceToGround; break;
                            case 31: obj.error_code = global::protocol.ActionError.WrongTool; break;
                            case 32: obj.error_code = global::protocol.ActionError.NoHolder; break;
                            case 33: obj.error_code = global::protocol.ActionError.NoSuchAction; break;
                            case 34: obj.error_code = global::protocol.ActionError.MissingCommandParts; break;
                            case 35: obj.error_code = global::protocol.ActionError.ExcessiveCommandParts; break;
                            case 36: obj.error_code = global::protocol.ActionError.NotDelivery; break;
                            case 37: obj.error_code = global::protocol.ActionError.TabNotFound; break;
                            case 38: obj.error_code = global::protocol.ActionError.ItemNotFoundInStorage; break;
                            case 39: obj.error_code = global::protocol.ActionError.RecipeMissingIngredients; break;
                            case 40: obj.error_code = global::protocol.ActionError.RecipeInputStackFull; break;
                            case 42: obj.error_code = global::protocol.ActionError.NothingModified; break;
                            case 43: obj.error_code = global::protocol.ActionError.InvalidChatTarget; break;
                            case 44: obj.error_code = global::protocol.ActionError.OutputFull; break;
                            case 45: obj.error_code = global::protocol.ActionError.RecipientFull; break;
                            case 46: obj.error_code = global::protocol.ActionError.MoveCancelled; break;
                            case 47: obj.error_code = global::protocol.ActionError.NoSuchRecipe; break;
                            case 48: obj.error_code = global::protocol.ActionError.NotEnoughCurrency; break;
                            case 49: obj.error_code = global::protocol.ActionError.NoGrowFromSeed; break;
                            case 51: obj.error_code = global::protocol.ActionError.NoGrowFromStructurespawner; break;
                            case 52: obj.error_code = global::protocol.ActionError.StorageTemporarilyInvalid; break;
                            case 53: obj.error_code = global::protocol.ActionError.ServerStalledTimeout; break;
                            case 54: obj.error_code = global::protocol.ActionError.NotMarketOrder; break;
                            case 55: obj.error_code = global::protocol.ActionError.NoEntriesInCart; break;
                            case 56: obj.error_code = global::protocol.ActionError.ItemCannotBeSold; break;
                            case 57: obj.error_code = global::protocol.ActionError.SearchPhraseTooShort; break;
                            case 58: obj.error_code = global::protocol.ActionError.PriceInvalid; break;
                            case 59: obj.error_code = global::protocol.ActionError.OrderAlreadyFulfilled; break;
                            case 60: obj.error_code = global::protocol.ActionError.OrderIsMine; break;
                            case 61: obj.error_code = global::protocol.ActionError.UnlockMethodCurrencyInvalid; break;
                            case 62: obj.error_code = global::protocol.ActionError.UnlockMethodItemInvalid; break;
                            case 63: obj.error_code = global::protocol.ActionError.UnlockMethodMissingIngredients; break;
                            case 64: obj.error_code = global::protocol.ActionError.InvalidInCurrentServerMode; break;
                            case 66: obj.error_code = global::protocol.ActionError.InvalidSubscriptionTier; break;
                            case 67: obj.error_code = global::protocol.ActionError.MaxSignedEntSubscribers; break;
                            case 68: obj.error_code = global::protocol.ActionError.SubscriberExclusion; break;
                            case 69: obj.error_code = global::protocol.ActionError.SubscriberDefinitionViolation; break;
                            case 70: obj.error_code = global::protocol.ActionError.WorkshopTimesUp; break;
                            case 71: obj.error_code = global::protocol.ActionError.DisabledInSavedGames; break;
                            case 72: obj.error_code = global::protocol.ActionError.InvalidBuildableDefinitionComplex; break;
                            case 73: obj.error_code = global::protocol.ActionError.InvalidBuildableDefinitionNodeDescription; break;
                            case 74: obj.error_code = global::protocol.ActionError.NotNearSpawnInstance; break;
                            case 75: obj.error_code = global::protocol.ActionError.WorkshopLockedByCooldown; break;
                            case 76: obj.error_code = global::protocol.ActionError.RaceToCooldownTooManyPlayers; break;
                            case 77: obj.error_code = global::protocol.ActionError.InvalidCommUserName; break;
                            case 78: obj.error_code = global::protocol.ActionError.TargetNoDataMatch; break;
                            case 79: obj.error_code = global::protocol.ActionError.StructureWillCollapseIfTokenIsRemoved; break;
                            case 80: obj.error_code = global::protocol.ActionError.StructureMissingToken; break;
                            case 81: obj.error_code = global::protocol.ActionError.InvalidLifestone; break;
                            case 82: obj.error_code = global::protocol.ActionError.InvalidPet; break;
                            case 83: obj.error_code = global::protocol.ActionError.InvalidPetType; break;
                            case 84: obj.error_code = global::protocol.ActionError.PetMaxInventorySize; break;
                            case 85: obj.error_code = global::protocol.ActionError.PetCurrentlyDead; break;
                            case 86: obj.error_code = global::protocol.ActionError.RestoreBoosterAlreadyUsed; break;
                            case 87: obj.error_code = global::protocol.ActionError.NpcBusyInteracting; break;
                            case 88: obj.error_code = global::protocol.ActionError.NpcDoesNotExist; break;
                            case 89: obj.error_code = global::protocol.ActionError.InvalidLoot; break;
                            case 90: obj.error_code = global::protocol.ActionError.SpeakerLimitOverflow; break;
                            case 91: obj.error_code = global::protocol.ActionError.UnableToConfirmEmail; break;
                            case 92: obj.error_code = global::protocol.ActionError.GameSaveLocked; break;
                            case 93: obj.error_code = global::protocol.ActionError.GameSaveUnlocked; break;
                            case 94: obj.error_code = global::protocol.ActionError.GameSaveFileInUse; break;
                            default: reader.ThrowEnumException(typeof(global::protocol.ActionError), __enumValue_error_code); break;
                        }
                        break;
                    }
                // Unknown field numbers are kept as extension data instead of being dropped. Write
                // appends them again, so messages from a newer peer pass through intact.
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a registered instance, never null. Its error_code then
        // keeps its default.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pCraftingFailedEvent(), reader);
        return obj;
    }
    /// <summary>
    /// Fields are written in number order 1 to 6. id, category and requires_workbench are always
    /// written, even when they hold default values. result, ingredients and check_metadata are
    /// written only when present.
    /// </summary>
    private static void Write(global::protocol.pCraftingRecipe obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact pCraftingRecipe type is accepted. Derived instances throw rather than
        // lose their extra state.
        if ((object)obj.GetType() != (object)typeof(global::protocol.pCraftingRecipe)) ThrowUnexpectedSubtype(typeof(global::protocol.pCraftingRecipe), obj.GetType());
        int __value_id = obj.id;
        // id is written as a plain Int32 varint. A negative id takes ten bytes on the wire rather
        // than a short zigzag form.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(__value_id, writer);
        global::protocol.pCraftingRecipeCategory __enumValue_category = obj.category;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, writer);
        // Category wire numbers run from 1 to 9 with no gaps. They must match the reading side's
        // mapping. An unmapped value throws after the field 2 header has been written.
        switch (__enumValue_category)
        {
            case global::protocol.pCraftingRecipeCategory.RESOURCES: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::protocol.pCraftingRecipeCategory.REFINED_MATERIALS: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::protocol.pCraftingRecipeCategory.CONSUMABLES: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::protocol.pCraftingRecipeCategory.WEAPONS: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::protocol.pCraftingRecipeCategory.ARMOR: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case global::protocol.pCraftingRecipeCategory.STRUCTURES: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
            case global::protocol.pCraftingRecipeCategory.EQUIPMENT: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::protocol.pCraftingRecipeCategory.MISC: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case global::protocol.pCraftingRecipeCategory.NEH: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            // Any category without a case, such as a value cast from an int, throws here and stops
            // the whole recipe write.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue_category); break;
        }
        bool __value_requires_workbench = obj.requires_workbench;
        // The flag is always written, even when false. For example, true gives the bytes 0x18
        // 0x01: the tag is (3 << 3) | 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(__value_requires_workbench, writer);
        global::protocol.pItemStack __obj_result = obj.result;
        global::ProtoBuf.SubItemToken __token__obj_result;
        // A null result writes nothing for field 4, so a reader sees it as absent rather than as
        // an empty item stack.
        if (__obj_result != null)
        {
            // Field 4 is length-delimited, with tag byte (4 << 3) | 2 = 0x22. StartSubItem and
            // EndSubItem bracket the nested stack so that its length prefix can be filled in. Each
            // start must be paired with its end.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            __token__obj_result = global::ProtoBuf.ProtoWriter.StartSubItem(__obj_result, writer);
            Write(__obj_result, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__token__obj_result, writer);
        }
        // Ingredients go out unpacked, one field 5 entry per element. A null list and an empty
        // list both produce no bytes, so a reader cannot tell them apart.
        System.Collections.Generic.List<global::protocol.pItemStack> __lst_ingredients = obj.ingredients;
        if (__lst_ingredients != null)
        {
            foreach (var __value_ingredients in __lst_ingredients)
            {
                // The tag byte is (5 << 3) | 2 = 0x2A, repeated before every ingredient. Element
                // order on the wire follows list order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                // The token variable from result is reused here. This is fine because each token
                // is ended before the next StartSubItem.
                __token__obj_result = global::ProtoBuf.ProtoWriter.StartSubItem(__value_ingredients, writer);
                Write(__value_ingredients, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token__obj_result, writer);
            }
        }
        // check_metadata is optional. It is written only when its Specified flag is set, so a
        // false value that was explicitly set is still sent (0x30 0x00), while an unset one is
        // left off entirely.
        if (obj.check_metadataSpecified)
        {
            bool __value_check_metadata = obj.check_metadata;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Varint, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(__value_check_metadata, writer);
        }
        // Unrecognised fields kept from an earlier read are appended last, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
