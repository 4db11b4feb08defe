using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{

    private static void Write(pStatusEffects obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass would carry members this layout cannot
        // encode, so it raises an error instead of being cut down to the base fields without
        // notice.
        if (obj.GetType() != typeof(pStatusEffects)) TypeModel.ThrowUnexpectedSubtype(typeof(pStatusEffects), obj.GetType());
        // A null list writes nothing for field 1, and so does an empty list. A reader cannot tell
        // the two apart, and both decode as no entries.
        if (obj.status_effects != null) {
            List<pStatusEffect>.Enumerator enumerator = obj.status_effects.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pStatusEffect current = enumerator.Current;
                    // Each status effect is written as its own field 1 entry with the
                    // length-delimited wire type. Field 1 repeats once per element and is not
                    // packed.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem and EndSubItem must enclose exactly one nested Write. The token
                    // from StartSubItem closes the length prefix for this element, so the two
                    // calls cannot be split apart or reordered.
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                // The List enumerator is a struct, and it is disposed in finally so that an
                // exception thrown from a nested Write still ends the enumeration.
                enumerator.Dispose();
            }
        }
        // Extension data is appended last, after the known fields, so fields kept from an earlier
        // read are sent on with the message.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static pStatusEffects Read(pStatusEffects obj, ProtoReader source)
    {
        int fieldNum;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so this loop
        // stops at that boundary and not at the end of the whole stream.
        while ((fieldNum = source.ReadFieldHeader()) > 0) {
            switch (fieldNum) {
                default:
                    if (obj == null) {
                        obj = new pStatusEffects();
                        // NoteObject registers the new instance with the reader as soon as it
                        // exists, before any of its content is read.
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown field numbers are kept as extension data instead of being dropped,
                    // so AppendExtensionData in Write can send them back out unchanged.
                    source.AppendExtensionData(obj);
                break;
                case 1:
                    if (obj == null) {
                        var newObj = new pStatusEffects();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    List<pStatusEffect> statusEffects = obj.status_effects;
                    if (statusEffects == null)
                        statusEffects = (new List<pStatusEffect>());
                    // The field number is kept before the loop because StartSubItem and the nested
                    // Read move the reader, and the loop condition needs the number of the run
                    // being read.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<pStatusEffect> list2 = statusEffects;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so every entry becomes a fresh
                        // pStatusEffect rather than being merged into an earlier one.
                        pStatusEffect item = Read(null, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        list2.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        // A message with no fields at all, which is an empty length-prefixed body, still gives
        // back a non-null empty instance. Callers never get null from this method.
        if (obj == null) {
            var newObj = new pStatusEffects();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }

    private static void Write(pStatusEffectType obj, ProtoWriter dest)
    {
        // The value goes in field 1 as a varint. Each enum member has a fixed wire number from 1
        // to 20, and that number can differ from the member's numeric value in C#.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj) {
            default:
                // A value outside the listed members makes ThrowEnumException raise an error.
                // Nothing is written for it apart from the header that was already emitted.
                ProtoWriter.ThrowEnumException(dest, obj);
            return;
            case pStatusEffectType.STATUS_EFFECT_BROKEN:
                ProtoWriter.WriteInt32(1, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_CONVERTED:
                ProtoWriter.WriteInt32(2, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ISSACALOT:
                ProtoWriter.WriteInt32(3, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_TIME_WARPED:
                ProtoWriter.WriteInt32(4, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ONE_DIMENSIONAL:
                ProtoWriter.WriteInt32(5, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_LOGO_WIPER:
                ProtoWriter.WriteInt32(6, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_INFINITE_DOODLEZ:
                ProtoWriter.WriteInt32(7, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_NO_JAM:
                ProtoWriter.WriteInt32(8, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_NO_ICE:
                ProtoWriter.WriteInt32(9, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_MYSTERY_FLOOR:
                ProtoWriter.WriteInt32(10, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_SIGN_LANGUAGE:
                ProtoWriter.WriteInt32(11, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ALL_WALLS:
                ProtoWriter.WriteInt32(12, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_GIFT:
                ProtoWriter.WriteInt32(13, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_BEING_GIFTED:
                ProtoWriter.WriteInt32(14, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_MULESLATE:
                ProtoWriter.WriteInt32(15, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ORBITING:
                ProtoWriter.WriteInt32(16, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_CONQUER_WARNING:
                ProtoWriter.WriteInt32(17, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_CLICK_WARNING:
                ProtoWriter.WriteInt32(18, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ATTACK_PETE:
                ProtoWriter.WriteInt32(19, dest);
            return;
            case pStatusEffectType.STATUS_EFFECT_ATTACK_INVENTORY:
                ProtoWriter.WriteInt32(20, dest);
            return;
        }
    }

    private static pStatusEffectType Read(pStatusEffectType obj, ProtoReader source)
    {
        // The result starts as the default value and is replaced only by one of the listed cases.
        pStatusEffectType result = default(pStatusEffectType);
        // Only the varint payload is read here. The caller has already consumed the field header.
        var num = source.ReadInt32();
        switch (num) {
            default:
                // A wire number outside 1 to 20 raises an error through ThrowEnumException. No
                // unknown kind is ever passed on as a value.
                source.ThrowEnumException(typeof(pStatusEffectType), num);
            break;
            case 1:
                result = pStatusEffectType.STATUS_EFFECT_BROKEN;
            break;
            case 2:
                result = pStatusEffectType.STATUS_EFFECT_CONVERTED;
            break;
            case 3:
                result = pStatusEffectType.STATUS_EFFECT_ISSACALOT;
            break;
            case 4:
                result = pStatusEffectType.STATUS_EFFECT_TIME_WARPED;
            break;
            case 5:
                result = pStatusEffectType.STATUS_EFFECT_ONE_DIMENSIONAL;
            break;
            case 6:
                result = pStatusEffectType.STATUS_EFFECT_LOGO_WIPER;
            break;
            case 7:
                result = pStatusEffectType.STATUS_EFFECT_INFINITE_DOODLEZ;
            break;
            case 8:
                result = pStatusEffectType.STATUS_EFFECT_NO_JAM;
            break;
            case 9:
                result = pStatusEffectType.STATUS_EFFECT_NO_ICE;
            break;
            case 10:
                result = pStatusEffectType.STATUS_EFFECT_MYSTERY_FLOOR;
            break;
            case 11:
                result = pStatusEffectType.STATUS_EFFECT_SIGN_LANGUAGE;
            break;
            case 12:
                result = pStatusEffectType.STATUS_EFFECT_ALL_WALLS;
            break;
            case 13:
                result = pStatusEffectType.STATUS_EFFECT_GIFT;
            break;
            case 14:
                result = pStatusEffectType.STATUS_EFFECT_BEING_GIFTED;
            break;
            case 15:
                result = pStatusEffectType.STATUS_EFFECT_MULESLATE;
            break;
            case 16:
                result = pStatusEffectType.STATUS_EFFECT_ORBITING;
            break;
            case 17:
                result = pStatusEffectType.STATUS_EFFECT_CONQUER_WARNING;
            break;
            case 18:
                result = pStatusEffectType.STATUS_EFFECT_CLICK_WARNING;
            break;
            case 19:
                result = pStatusEffectType.STATUS_EFFECT_ATTACK_PETE;
            break;
            case 20:
                result = pStatusEffectType.STATUS_EFFECT_ATTACK_INVENTORY;
            break;
        }
        return result;
    }

    private static void Write(pSubscribeChunksAction obj, ProtoWriter dest)
    {
        // A subclass is rejected for the same reason: this layout encodes only the exact type.
        if (obj.GetType() != typeof(pSubscribeChunksAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pSubscribeChunksAction), obj.GetType());
        // A null list and an empty list both give no field 1 entries on the wire.
        if (obj.chunk_positions != null) {
            List<pChunkPosition>.Enumerator enumerator = obj.chunk_positions.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pChunkPosition current = enumerator.Current;
                    // Each chunk position is written as a separate, length-delimited field 1
                    // entry.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static pSubscribeChunksAction Read(pSubscribeChunksAction obj, ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0) {
            switch (fieldNum) {
                default:
                    if (obj == null) {
                        obj = new pSubscribeChunksAction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown fields are kept as extension data so they can be written back out by
                    // Write.
                    source.AppendExtensionData(obj);
                break;
                case 1:
                    if (obj == null) {
                        var newObj = new pSubscribeChunksAction();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    List<pChunkPosition> chunkPositions = obj.chunk_positions;
                    if (chunkPositions == null)
                        chunkPositions = (new List<pChunkPosition>());
                    // The field number is kept for the same reason as in the status-effect reader:
                    // the nested reads move the reader before the loop checks for the next entry.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<pChunkPosition> list2 = chunkPositions;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        // Each chunk position is read with a null target, so every entry becomes a
                        // new object.
                        pChunkPosition item = Read(null, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        list2.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        // An empty message still gives back a new, non-null instance.
        if (obj == null) {
            var newObj = new pSubscribeChunksAction();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }

    private static void Write(pSubscribeChunksFailedEvent obj, ProtoWriter dest)
    {
        // A subclass is rejected here as well, because this layout encodes only the exact type.
        if (obj.GetType() != typeof(pSubscribeChunksFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(pSubscribeChunksFailedEvent), obj.GetType());
        var errorCode = obj.error_code;
        // The error code is always written, even for a default value, because the header is
        // emitted before the switch and is not skipped.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The wire numbers below are not contiguous: 6, 41, 50 and 65 are never written. Each
        // number is what a peer decodes, so map a member only to its existing number and never
        // renumber or fill a gap with another member.
        switch (errorCode) {
            default:
                // An error code that is not in the table raises an error, and the method stops
                // before it writes the chunk list.
                ProtoWriter.ThrowEnumException(dest, errorCode);
            break;
            case ActionError.TooManyChunks:
                ProtoWriter.WriteInt32(1, dest);
            break;
            case ActionError.InvalidAsset:
                ProtoWriter.WriteInt32(2, dest);
            break;
            case ActionError.InvalidTradeRequest:
                ProtoWriter.WriteInt32(3, dest);
            break;
            case ActionError.InsufficientFunds:
                ProtoWriter.WriteInt32(4, dest);
            break;
            case ActionError.InvalidCoinTransfer:
                ProtoWriter.WriteInt32(5, dest);
            break;
            case ActionError.InvalidInventoryTransfer:
                ProtoWriter.WriteInt32(7, dest);
            break;
            case ActionError.UserNotInTrade:
                ProtoWriter.WriteInt32(8, dest);
            break;
            case ActionError.AssetAlreadyOwned:
                ProtoWriter.WriteInt32(9, dest);
            break;
            case ActionError.NoAssetInInventory:
                ProtoWriter.WriteInt32(10, dest);
            break;
            case ActionError.InvalidNotificationVersion:
                ProtoWriter.WriteInt32(11, dest);
            break;
            case ActionError.UnauthorizedUser:
                ProtoWriter.WriteInt32(12, dest);
            break;
            case ActionError.InvalidSubscription:
                ProtoWriter.WriteInt32(13, dest);
            break;
            case ActionError.InvalidSubscriptionRequest:
                ProtoWriter.WriteInt32(14, dest);
            break;
            case ActionError.InvalidSubscriptionCoinsAmount:
                ProtoWriter.WriteInt32(15, dest);
            break;
            case ActionError.InvalidSubscriptionCoinsRequest:
                ProtoWriter.WriteInt32(16, dest);
            break;
            case ActionError.InvalidGiftAmount:
                ProtoWriter.WriteInt32(17, dest);
            break;
            case ActionError.InvalidGiftRequest:
                ProtoWriter.WriteInt32(18, dest);
            break;
            case ActionError.InvalidGiftCard:
                ProtoWriter.WriteInt32(19, dest);
            break;
            case ActionError.DuplicateGiftRequest:
                ProtoWriter.WriteInt32(20, dest);
            break;
            case ActionError.InvalidInvoice:
                ProtoWriter.WriteInt32(21, dest);
            break;
            case ActionError.InvalidReceiptRequest:
                ProtoWriter.WriteInt32(22, dest);
            break;
            case ActionError.InvalidMarketDepositRequest:
                ProtoWriter.WriteInt32(23, dest);
            break;
            case ActionError.MarketDepositNotFound:
                ProtoWriter.WriteInt32(24, dest);
            break;
            case ActionError.HighMarketDepositInterest:
                ProtoWriter.WriteInt32(25, dest);
            break;
            case ActionError.NoMarketDepositsAvailable:
                ProtoWriter.WriteInt32(26, dest);
            break;
            case ActionError.InvalidMarketDepositLimit:
                ProtoWriter.WriteInt32(27, dest);
            break;
            case ActionError.InvalidMarketDepositTransferRequest:
                ProtoWriter.WriteInt32(28, dest);
            break;
            case ActionError.InsufficientVariableCount:
                ProtoWriter.WriteInt32(29, dest);
            break;
            case ActionError.InvalidRealWorldAssetId:
                ProtoWriter.WriteInt32(30, dest);
            break;
            case ActionError.InvalidLoyaltyPointQuantity:
                ProtoWriter.WriteInt32(31, dest);
            break;
            case ActionError.DuplicateTransaction:
                ProtoWriter.WriteInt32(32, dest);
            break;
            case ActionError.DuplicateSecureTransaction:
                ProtoWriter.WriteInt32(33, dest);
            break;
            case ActionError.UnableToProveSignedTransaction:
                ProtoWriter.WriteInt32(34, dest);
            break;
            case ActionError.FailedToMakeSignedTransaction:
                ProtoWriter.WriteInt32(35, dest);
            break;
            case ActionError.UnableToVerifyTransactionForClaiming:
                ProtoWriter.WriteInt32(36, dest);
            break;
            case ActionError.UnableToLogTransactionRequest:
                ProtoWriter.WriteInt32(37, dest);
            break;
            case ActionError.InvalidChunkSubscription:
                ProtoWriter.WriteInt32(38, dest);
            break;
            case ActionError.UnableToLoadTransaction:
                ProtoWriter.WriteInt32(39, dest);
            break;
            case ActionError.TransactionIncomplete:
                ProtoWriter.WriteInt32(40, dest);
            break;
            case ActionError.InvalidPetalGrowth:
                ProtoWriter.WriteInt32(42, dest);
            break;
            case ActionError.InvalidPetalGrowthStage:
                ProtoWriter.WriteInt32(43, dest);
            break;
            case ActionError.InvalidPetalGrowthPot:
                ProtoWriter.WriteInt32(44, dest);
            break;
            case ActionError.PetalGrowthInProgress:
                ProtoWriter.WriteInt32(45, dest);
            break;
            case ActionError.PetalGrowthReady:
                ProtoWriter.WriteInt32(46, dest);
            break;
            case ActionError.CantPickPetaAgain:
                ProtoWriter.WriteInt32(47, dest);
            break;
            case ActionError.EquipmentGrowthPotFull:
                ProtoWriter.WriteInt32(48, dest);
            break;
            case ActionError.InvalidEquipment:
                ProtoWriter.WriteInt32(49, dest);
            break;
            case ActionError.DailyMissionAlreadyTaken:
                ProtoWriter.WriteInt32(51, dest);
            break;
            case ActionError.DailyMissionNotTaken:
                ProtoWriter.WriteInt32(52, dest);
            break;
            case ActionError.InvalidDailyMission:
                ProtoWriter.WriteInt32(53, dest);
            break;
            case ActionError.DailyMissionLimitReached:
                ProtoWriter.WriteInt32(54, dest);
            break;
            case ActionError.DailyMissionCantReroll:
                ProtoWriter.WriteInt32(55, dest);
            break;
            case ActionError.InvalidAvatarCustomization:
                ProtoWriter.WriteInt32(56, dest);
            break;
            case ActionError.AlreadyOwnedStorageItem:
                ProtoWriter.WriteInt32(57, dest);
            break;
            case ActionError.OfferNotAvailable:
                ProtoWriter.WriteInt32(58, dest);
            break;
            case ActionError.InvalidAvatarSize:
                ProtoWriter.WriteInt32(59, dest);
            break;
            case ActionError.OfferOnlyAvailableForNewUsers:
                ProtoWriter.WriteInt32(60, dest);
            break;
            case ActionError.OfferNotRenewed:
                ProtoWriter.WriteInt32(61, dest);
            break;
            case ActionError.DuplicatePlayFabAssets:
                ProtoWriter.WriteInt32(62, dest);
            break;
            case ActionError.InvalidAssetState:
                ProtoWriter.WriteInt32(63, dest);
            break;
            case ActionError.InvalidAssetReference:
                ProtoWriter.WriteInt32(64, dest);
            break;
            case ActionError.UserDataMigratingTransaction:
                ProtoWriter.WriteInt32(66, dest);
            break;
            case ActionError.UserMigrated:
                ProtoWriter.WriteInt32(67, dest);
            break;
            case ActionError.UserNotMigrated:
                ProtoWriter.WriteInt32(68, dest);
            break;
            case ActionError.InvalidMigrationLevel:
                ProtoWriter.WriteInt32(69, dest);
            break;
            case ActionError.InvalidMigrationQueueStatus:
                ProtoWriter.WriteInt32(70, dest);
            break;
            case ActionError.MigrationTimedOut:
                ProtoWriter.WriteInt32(71, dest);
            break;
            case ActionError.LegacyMigrationFailed:
                ProtoWriter.WriteInt32(72, dest);
            break;
            case ActionError.DuplicateAssets:
                ProtoWriter.WriteInt32(73, dest);
            break;
            case ActionError.InvalidContainerDepth:
                ProtoWriter.WriteInt32(74, dest);
            break;
            case ActionError.UnableToDeleteOwnedAsset:
                ProtoWriter.WriteInt32(75, dest);
            break;
            case ActionError.DuplicateAssetsInList:
                ProtoWriter.WriteInt32(76, dest);
            break;
            case ActionError.TooManyItemsInList:
                ProtoWriter.WriteInt32(77, dest);
            break;
            case ActionError.NotEnoughSpaceInList:
                ProtoWriter.WriteInt32(78, dest);
            break;
            case ActionError.RegionNotFound:
                ProtoWriter.WriteInt32(79, dest);
            break;
            case ActionError.ListTypeMustBeExtensible:
                ProtoWriter.WriteInt32(80, dest);
            break;
            case ActionError.ItemAlreadyExists:
                ProtoWriter.WriteInt32(81, dest);
            break;
            case ActionError.ItemNotInList:
                ProtoWriter.WriteInt32(82, dest);
            break;
            case ActionError.InvalidListId:
                ProtoWriter.WriteInt32(83, dest);
            break;
            case ActionError.InvalidAllotmentId:
                ProtoWriter.WriteInt32(84, dest);
            break;
            case ActionError.AllotmentAlreadyAllocated:
                ProtoWriter.WriteInt32(85, dest);
            break;
            case ActionError.AllotmentDoesNotInclude:
                ProtoWriter.WriteInt32(86, dest);
            break;
            case ActionError.InvalidAllotmentType:
                ProtoWriter.WriteInt32(87, dest);
            break;
            case ActionError.InvalidAllotmentListLockingRank:
                ProtoWriter.WriteInt32(88, dest);
            break;
            case ActionError.AllotmentContainsLockedValues:
                ProtoWriter.WriteInt32(89, dest);
            break;
            case ActionError.AllotmentContainsDuplicates:
                ProtoWriter.WriteInt32(90, dest);
            break;
            case ActionError.AllotmentRequiredForOperation:
                ProtoWriter.WriteInt32(91, dest);
            break;
            case ActionError.AllotmentDoesNotMatchRequirement:
                ProtoWriter.WriteInt32(92, dest);
            break;
            case ActionError.CantTransferSoulboundAsset:
                ProtoWriter.WriteInt32(93, dest);
            break;
            case ActionError.SubscribeChunkError:
                ProtoWriter.WriteInt32(94, dest);
            break;
        }
        // The subscribed chunks go in field 2, after the error code in field 1. Each chunk is
        // written as its own length-prefixed field 2 entry, so a reader that repeats on field 2
        // rebuilds the list in the same order.
        List<pChunkPosition> subscribedChunks = obj.subscribed_chunks;
        // A null list and an empty list both leave field 2 out of the output.
        if (subscribedChunks != null) {
            List<pChunkPosition>.Enumerator enumerator = subscribedChunks.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    pChunkPosition current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Extension data kept from reading goes out after fields 1 and 2.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
