/*
 * Lets protobuf-net encode and decode the protocol types through hand-written code. A type is
 * turned into an integer key, and that key selects a cast and a type-specific Write or Read
 * overload. GetKeyImpl finds the key in knownTypes, and Serialize and Deserialize switch over keys
 * 0 to 188. Every message Write here refuses subclasses, emits its fields in tag order, nests
 * child messages between StartSubItem and EndSubItem, and ends with stored extension data. Every
 * message Read loops over field headers, creates its object lazily, and keeps unknown tags as
 * extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The part of LorleTix that none of the other pieces holds: the TypeModel members that map a type
/// to its key in knownTypes and dispatch to the Write and Read of that key, and Write/Read for the
/// types the pieces leave out. These follow the field layout of each message class (its tags,
/// Specified flags and data formats); enum values outside the enum throw, as in the other pieces.
/// </summary>
public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Returns the key that Serialize and Deserialize switch on, or -1 for a type knownTypes lacks;
    /// -1 matches no case below. The number stored for a type must equal the case that handles it.
    /// For example, protocol.pUserAccountInfo must map to 183, or its value would be cast to the
    /// wrong type.
    /// </summary>
    protected override int GetKeyImpl(Type key)
    {
        int value;
        // TryGetValue avoids an exception on a miss. The value is returned only when the lookup
        // succeeded.
        return knownTypes.TryGetValue(key, out value) ? value : -1;
    }

    /// <summary>
    /// Writes value as the type its key stands for. Each case casts first, so a value of another
    /// type fails with InvalidCastException before any byte is written. A null message reaches the
    /// GetType check that opens the Write overloads in this class and throws there. For enum keys
    /// the cast unboxes, so a null value throws at the cast itself.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        switch (key)
        {
            // ActionError is one of the enum keys: 0, 5, 6, 16, 20, 42, 45, 46, 47, 99, 105, 106,
            // 109, 116, 148, 170 and 187. The enum Write overloads here, for keys 16, 20, 105, 148
            // and 187, check the value with Enum.IsDefined and emit it as field 1.
            case 0: Write((protocol.ActionError)value, dest); return;
            case 1: Write((protocol.dChunkExtraData)value, dest); return;
            case 2: Write((protocol.dPlayerDetails)value, dest); return;
            case 3: Write((protocol.dRewardedTask)value, dest); return;
            case 4: Write((protocol.dRewardedTasks)value, dest); return;
            case 5: Write((protocol.ExchangeType)value, dest); return;
            case 6: Write((protocol.HandGesture)value, dest); return;
            case 7: Write((protocol.pActionFailedEvent)value, dest); return;
            case 8: Write((protocol.pAmazonPurchaseAction)value, dest); return;
            case 9: Write((protocol.pApplyItemToBlockAction)value, dest); return;
            case 10: Write((protocol.pApplyItemToEntityAction)value, dest); return;
            case 11: Write((protocol.pAppStorePurchaseAction)value, dest); return;
            case 12: Write((protocol.pArmor)value, dest); return;
            case 13: Write((protocol.pBlockEntity)value, dest); return;
            case 14: Write((protocol.pBlockEntityClosedEvent)value, dest); return;
            case 15: Write((protocol.pBlockEntityOpenedEvent)value, dest); return;
            case 16: Write((protocol.pBlockEntityType)value, dest); return;
            case 17: Write((protocol.pBlockEntityUpdatedEvent)value, dest); return;
            case 18: Write((protocol.pBodyContacts)value, dest); return;
            case 19: Write((protocol.pBonusGrantedEvent)value, dest); return;
            case 20: Write((protocol.pBonusType)value, dest); return;
            case 21: Write((protocol.pBrewingStand)value, dest); return;
            case 22: Write((protocol.pCancelFriendshipAction)value, dest); return;
            case 23: Write((protocol.pChangeArmorAction)value, dest); return;
            case 24: Write((protocol.pChangeNicknameAction)value, dest); return;
            case 25: Write((protocol.pChangeNicknameFailedEvent)value, dest); return;
            case 26: Write((protocol.pChangeNicknameSucceededEvent)value, dest); return;
            case 27: Write((protocol.pChangeSkinAction)value, dest); return;
            case 28: Write((protocol.pChangeSkinFailedEvent)value, dest); return;
            case 29: Write((protocol.pChangeSkinSucceededEvent)value, dest); return;
            case 30: Write((protocol.pChatAction)value, dest); return;
            case 31: Write((protocol.pChatEvent)value, dest); return;
            case 32: Write((protocol.pChatFailedEvent)value, dest); return;
            case 33: Write((protocol.pChunkDataEvent)value, dest); return;
            case 34: Write((protocol.pChunkPosition)value, dest); return;
            case 35: Write((protocol.pCleanupRentedChunksAction)value, dest); return;
            case 36: Write((protocol.pCleanupRentedChunksFailedEvent)value, dest); return;
            case 37: Write((protocol.pCleanupRentedChunksSucceededEvent)value, dest); return;
            case 38: Write((protocol.pCloseBlockEntityAction)value, dest); return;
            case 39: Write((protocol.pConsumeHandItemAction)value, dest); return;
            case 40: Write((protocol.pCraftingFailedEvent)value, dest); return;
            case 41: Write((protocol.pCraftingRecipe)value, dest); return;
            case 42: Write((protocol.pCraftingRecipeCategory)value, dest); return;
            case 43: Write((protocol.pCraftingSucceededEvent)value, dest); return;
            case 44: Write((protocol.pCraftItemAction)value, dest); return;
            case 45: Write((protocol.pCredentialsType)value, dest); return;
            case 46: Write((protocol.pDamageType)value, dest); return;
            case 47: Write((protocol.pDirection)value, dest); return;
            case 48: Write((protocol.pDisconnectAction)value, dest); return;
            case 49: Write((protocol.pDropItemAction)value, dest); return;
            case 50: Write((protocol.pEntityDamagedEvent)value, dest); return;
            case 51: Write((protocol.pExchange)value, dest); return;
            case 52: Write((protocol.pExchangeAction)value, dest); return;
            case 53: Write((protocol.pExchangedItem)value, dest); return;
            case 54: Write((protocol.pExchangeFailedEvent)value, dest); return;
            case 55: Write((protocol.pExchangeSucceededEvent)value, dest); return;
            case 56: Write((protocol.pExplosionEvent)value, dest); return;
            case 57: Write((protocol.pFacebookLoginCredentials)value, dest); return;
            case 58: Write((protocol.pFacebookRegisterCredentials)value, dest); return;
            case 59: Write((protocol.pFallDownAction)value, dest); return;
            case 60: Write((protocol.pFindUserAction)value, dest); return;
            case 61: Write((protocol.pFindUserSucceededEvent)value, dest); return;
            case 62: Write((protocol.pFriendChatAction)value, dest); return;
            case 63: Write((protocol.pFriendChatEvent)value, dest); return;
            case 64: Write((protocol.pFriendListEvent)value, dest); return;
            case 65: Write((protocol.pFriendshipCancelledEvent)value, dest); return;
            case 66: Write((protocol.pFriendshipReplyAction)value, dest); return;
            case 67: Write((protocol.pFriendshipReplyEvent)value, dest); return;
            case 68: Write((protocol.pFriendshipRequestAction)value, dest); return;
            case 69: Write((protocol.pFriendshipRequestEvent)value, dest); return;
            case 70: Write((protocol.pFriendUpdatedEvent)value, dest); return;
            case 71: Write((protocol.pFurnace)value, dest); return;
            case 72: Write((protocol.pFurnaceRecipe)value, dest); return;
            case 73: Write((protocol.pGetPortalStatusAction)value, dest); return;
            case 74: Write((protocol.pGooglePlayPurchaseAction)value, dest); return;
            case 75: Write((protocol.pGuestLoginCredentials)value, dest); return;
            case 76: Write((protocol.pGuestRegisterCredentials)value, dest); return;
            case 77: Write((protocol.pHandAction)value, dest); return;
            case 78: Write((protocol.pHandActionFailedEvent)value, dest); return;
            case 79: Write((protocol.pHandEvent)value, dest); return;
            case 80: Write((protocol.pHitEntityAction)value, dest); return;
            case 81: Write((protocol.pInventory)value, dest); return;
            case 82: Write((protocol.pInventoryUpdatedEvent)value, dest); return;
            case 83: Write((protocol.pItem)value, dest); return;
            case 84: Write((protocol.pItemEntity)value, dest); return;
            case 85: Write((protocol.pItemStack)value, dest); return;
            case 86: Write((protocol.pJoinMapAction)value, dest); return;
            case 87: Write((protocol.pJoinMapFailedEvent)value, dest); return;
            case 88: Write((protocol.pJoinMapSucceededEvent)value, dest); return;
            case 89: Write((protocol.pLeaveMapAction)value, dest); return;
            case 90: Write((protocol.pLeaveMapFailedEvent)value, dest); return;
            case 91: Write((protocol.pLightning)value, dest); return;
            case 92: Write((protocol.pLoginAction)value, dest); return;
            case 93: Write((protocol.pLoginFailedEvent)value, dest); return;
            case 94: Write((protocol.pLoginSucceededEvent)value, dest); return;
            case 95: Write((protocol.pLogoutAction)value, dest); return;
            case 96: Write((protocol.pLogoutSucceededEvent)value, dest); return;
            case 97: Write((protocol.pMapEntity)value, dest); return;
            case 98: Write((protocol.pMapEntityRemovedEvent)value, dest); return;
            case 99: Write((protocol.pMapEntityType)value, dest); return;
            case 100: Write((protocol.pMapEntityUpdatedEvent)value, dest); return;
            case 101: Write((protocol.pMapLeftEvent)value, dest); return;
            case 102: Write((protocol.pMapPosition)value, dest); return;
            case 103: Write((protocol.pMapRejoinedEvent)value, dest); return;
            // Key 104 is the envelope that carries a kind field plus action and event payloads.
            // Key 105 is its nested Type enum, which Write(pMessage.Type) writes on its own.
            case 104: Write((protocol.pMessage)value, dest); return;
            case 105: Write((protocol.pMessage.Type)value, dest); return;
            case 106: Write((protocol.pMobAnimation)value, dest); return;
            case 107: Write((protocol.pMoveInventoryItemAction)value, dest); return;
            case 108: Write((protocol.pMoveInventoryItemFailedEvent)value, dest); return;
            case 109: Write((protocol.pMovementType)value, dest); return;
            case 110: Write((protocol.pMovePrivateChestItemAction)value, dest); return;
            case 111: Write((protocol.pNicknameCorrectedEvent)value, dest); return;
            case 112: Write((protocol.pNotificationMessageEvent)value, dest); return;
            case 113: Write((protocol.pOpenBlockEntityAction)value, dest); return;
            case 114: Write((protocol.pOpenBlockEntityFailedEvent)value, dest); return;
            case 115: Write((protocol.pPayableTask)value, dest); return;
            case 116: Write((protocol.pPayableTaskType)value, dest); return;
            case 117: Write((protocol.pPickItemAction)value, dest); return;
            case 118: Write((protocol.pPickItemFailedEvent)value, dest); return;
            case 119: Write((protocol.pPingAction)value, dest); return;
            case 120: Write((protocol.pPingEvent)value, dest); return;
            case 121: Write((protocol.pPlayerActivatedAction)value, dest); return;
            case 122: Write((protocol.pPlayerInfo)value, dest); return;
            case 123: Write((protocol.pPlayerInfoUpdatedEvent)value, dest); return;
            case 124: Write((protocol.pPlayerMoveAction)value, dest); return;
            case 125: Write((protocol.pPlayerMoveEvent)value, dest); return;
            case 126: Write((protocol.pPlayerMoveFailedEvent)value, dest); return;
            case 127: Write((protocol.pPlayerRemovedEvent)value, dest); return;
            case 128: Write((protocol.pPlayerTestAction)value, dest); return;
            case 129: Write((protocol.pPlayerTestEvent)value, dest); return;
            case 130: Write((protocol.pPlayerUpdatedEvent)value, dest); return;
            case 131: Write((protocol.pPortalStatusEvent)value, dest); return;
            case 132: Write((protocol.pPositionChangedEvent)value, dest); return;
            case 133: Write((protocol.pPrivateChestUpdatedEvent)value, dest); return;
            case 134: Write((protocol.pProcess)value, dest); return;
            case 135: Write((protocol.pProduct)value, dest); return;
            case 136: Write((protocol.pProductsUpdatedEvent)value, dest); return;
            case 137: Write((protocol.pProjectileEntity)value, dest); return;
            case 138: Write((protocol.pProtocolSettings)value, dest); return;
            case 139: Write((protocol.pPurchaseFailedEvent)value, dest); return;
            case 140: Write((protocol.pPurchaseSucceededEvent)value, dest); return;
            case 141: Write((protocol.pPutBlockAction)value, dest); return;
            case 142: Write((protocol.pPutBlockEvent)value, dest); return;
            case 143: Write((protocol.pPutBlockFailedEvent)value, dest); return;
            case 144: Write((protocol.pRegisterAction)value, dest); return;
            case 145: Write((protocol.pRegisterFailedEvent)value, dest); return;
            case 146: Write((protocol.pRegisterSucceededEvent)value, dest); return;
            case 147: Write((protocol.pRemoteLogoutEvent)value, dest); return;
            case 148: Write((protocol.pRemoteLogoutReason)value, dest); return;
            case 149: Write((protocol.pRentChunksAction)value, dest); return;
            case 150: Write((protocol.pRentChunksFailedEvent)value, dest); return;
            case 151: Write((protocol.pRentChunksSucceededEvent)value, dest); return;
            case 152: Write((protocol.pRentedChunk)value, dest); return;
            case 153: Write((protocol.pRespawnAction)value, dest); return;
            case 154: Write((protocol.pRestoreUserSessionAction)value, dest); return;
            case 155: Write((protocol.pRestoreUserSessionFailedEvent)value, dest); return;
            case 156: Write((protocol.pRestoreUserSessionSucceededEvent)value, dest); return;
            case 157: Write((protocol.pRewardTaskAction)value, dest); return;
            case 158: Write((protocol.pRewardTaskSucceededEvent)value, dest); return;
            case 159: Write((protocol.pSetChunkTitleAction)value, dest); return;
            case 160: Write((protocol.pSetChunkTitleFailedEvent)value, dest); return;
            case 161: Write((protocol.pSetChunkTitleSucceededEvent)value, dest); return;
            case 162: Write((protocol.pSetupProtocolAction)value, dest); return;
            case 163: Write((protocol.pSetupProtocolFailedEvent)value, dest); return;
            case 164: Write((protocol.pSetupProtocolSucceededEvent)value, dest); return;
            case 165: Write((protocol.pShootAction)value, dest); return;
            case 166: Write((protocol.pSpawnZone)value, dest); return;
            case 167: Write((protocol.pSplashEvent)value, dest); return;
            case 168: Write((protocol.pStatusEffect)value, dest); return;
            case 169: Write((protocol.pStatusEffects)value, dest); return;
            case 170: Write((protocol.pStatusEffectType)value, dest); return;
            case 171: Write((protocol.pSubscribeChunksAction)value, dest); return;
            case 172: Write((protocol.pSubscribeChunksFailedEvent)value, dest); return;
            case 173: Write((protocol.pSuicideAction)value, dest); return;
            case 174: Write((protocol.pTeleportAction)value, dest); return;
            case 175: Write((protocol.pTeleportFailedEvent)value, dest); return;
            case 176: Write((protocol.pTeleportSucceededEvent)value, dest); return;
            case 177: Write((protocol.pUnsubscribeChunksAction)value, dest); return;
            case 178: Write((protocol.pUnsubscribeChunksFailedEvent)value, dest); return;
            case 179: Write((protocol.pUpdateHotbarAction)value, dest); return;
            case 180: Write((protocol.pUpdateTickEvent)value, dest); return;
            case 181: Write((protocol.pUseBlockAction)value, dest); return;
            case 182: Write((protocol.pUseBlockFailedEvent)value, dest); return;
            // Keys 183 and 184 reach the pUserAccountInfo and pUserAccountUpdatedEvent overloads.
            // The event wraps the account info as its tag 1.
            case 183: Write((protocol.pUserAccountInfo)value, dest); return;
            case 184: Write((protocol.pUserAccountUpdatedEvent)value, dest); return;
            case 185: Write((protocol.pUserInfo)value, dest); return;
            case 186: Write((protocol.pVector)value, dest); return;
            case 187: Write((protocol.pWeatherState)value, dest); return;
            case 188: Write((protocol.pWeatherUpdatedEvent)value, dest); return;
            // Reached for -1 from GetKeyImpl or for any number above 188. Nothing has been written
            // at that point.
            default: throw new ArgumentOutOfRangeException("key");
        }
    }

    /// <summary>
    /// Reads one object of the key's type from source and returns it boxed. For message keys, a
    /// non-null value is merged into, and a null value lets Read create the instance. For enum
    /// keys, a null value is first replaced by default(T), because unboxing null into an enum
    /// throws NullReferenceException.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            // Example: Deserialize(0, null, source) calls Read(default(ActionError), source)
            // instead of failing on the unbox. With a boxed ActionError, the value is unboxed and
            // passed on.
            case 0: return Read(value == null ? default(protocol.ActionError) : (protocol.ActionError)value, source);
            // Casting null to a class type is allowed, so message keys need no null test here.
            case 1: return Read((protocol.dChunkExtraData)value, source);
            case 2: return Read((protocol.dPlayerDetails)value, source);
            case 3: return Read((protocol.dRewardedTask)value, source);
            case 4: return Read((protocol.dRewardedTasks)value, source);
            case 5: return Read(value == null ? default(protocol.ExchangeType) : (protocol.ExchangeType)value, source);
            case 6: return Read(value == null ? default(protocol.HandGesture) : (protocol.HandGesture)value, source);
            case 7: return Read((protocol.pActionFailedEvent)value, source);
            case 8: return Read((protocol.pAmazonPurchaseAction)value, source);
            case 9: return Read((protocol.pApplyItemToBlockAction)value, source);
            case 10: return Read((protocol.pApplyItemToEntityAction)value, source);
            case 11: return Read((protocol.pAppStorePurchaseAction)value, source);
            case 12: return Read((protocol.pArmor)value, source);
            case 13: return Read((protocol.pBlockEntity)value, source);
            case 14: return Read((protocol.pBlockEntityClosedEvent)value, source);
            case 15: return Read((protocol.pBlockEntityOpenedEvent)value, source);
            case 16: return Read(value == null ? default(protocol.pBlockEntityType) : (protocol.pBlockEntityType)value, source);
            case 17: return Read((protocol.pBlockEntityUpdatedEvent)value, source);
            case 18: return Read((protocol.pBodyContacts)value, source);
            case 19: return Read((protocol.pBonusGrantedEvent)value, source);
            case 20: return Read(value == null ? default(protocol.pBonusType) : (protocol.pBonusType)value, source);
            case 21: return Read((protocol.pBrewingStand)value, source);
            case 22: return Read((protocol.pCancelFriendshipAction)value, source);
            case 23: return Read((protocol.pChangeArmorAction)value, source);
            case 24: return Read((protocol.pChangeNicknameAction)value, source);
            case 25: return Read((protocol.pChangeNicknameFailedEvent)value, source);
            case 26: return Read((protocol.pChangeNicknameSucceededEvent)value, source);
            case 27: return Read((protocol.pChangeSkinAction)value, source);
            case 28: return Read((protocol.pChangeSkinFailedEvent)value, source);
            case 29: return Read((protocol.pChangeSkinSucceededEvent)value, source);
            case 30: return Read((protocol.pChatAction)value, source);
            case 31: return Read((protocol.pChatEvent)value, source);
            case 32: return Read((protocol.pChatFailedEvent)value, source);
            case 33: return Read((protocol.pChunkDataEvent)value, source);
            case 34: return Read((protocol.pChunkPosition)value, source);
            case 35: return Read((protocol.pCleanupRentedChunksAction)value, source);
            case 36: return Read((protocol.pCleanupRentedChunksFailedEvent)value, source);
            case 37: return Read((protocol.pCleanupRentedChunksSucceededEvent)value, source);
            case 38: return Read((protocol.pCloseBlockEntityAction)value, source);
            case 39: return Read((protocol.pConsumeHandItemAction)value, source);
            case 40: return Read((protocol.pCraftingFailedEvent)value, source);
            case 41: return Read((protocol.pCraftingRecipe)value, source);
            case 42: return Read(value == null ? default(protocol.pCraftingRecipeCategory) : (protocol.pCraftingRecipeCategory)value, source);
            case 43: return Read((protocol.pCraftingSucceededEvent)value, source);
            case 44: return Read((protocol.pCraftItemAction)value, source);
            case 45: return Read(value == null ? default(protocol.pCredentialsType) : (protocol.pCredentialsType)value, source);
            case 46: return Read(value == null ? default(protocol.pDamageType) : (protocol.pDamageType)value, source);
            case 47: return Read(value == null ? default(protocol.pDirection) : (protocol.pDirection)value, source);
            case 48: return Read((protocol.pDisconnectAction)value, source);
            case 49: return Read((protocol.pDropItemAction)value, source);
            case 50: return Read((protocol.pEntityDamagedEvent)value, source);
            case 51: return Read((protocol.pExchange)value, source);
            case 52: return Read((protocol.pExchangeAction)value, source);
            case 53: return Read((protocol.pExchangedItem)value, source);
            case 54: return Read((protocol.pExchangeFailedEvent)value, source);
            case 55: return Read((protocol.pExchangeSucceededEvent)value, source);
            case 56: return Read((protocol.pExplosionEvent)value, source);
            case 57: return Read((protocol.pFacebookLoginCredentials)value, source);
            case 58: return Read((protocol.pFacebookRegisterCredentials)value, source);
            case 59: return Read((protocol.pFallDownAction)value, source);
            case 60: return Read((protocol.pFindUserAction)value, source);
            case 61: return Read((protocol.pFindUserSucceededEvent)value, source);
            case 62: return Read((protocol.pFriendChatAction)value, source);
            case 63: return Read((protocol.pFriendChatEvent)value, source);
            case 64: return Read((protocol.pFriendListEvent)value, source);
            case 65: return Read((protocol.pFriendshipCancelledEvent)value, source);
            case 66: return Read((protocol.pFriendshipReplyAction)value, source);
            case 67: return Read((protocol.pFriendshipReplyEvent)value, source);
            case 68: return Read((protocol.pFriendshipRequestAction)value, source);
            case 69: return Read((protocol.pFriendshipRequestEvent)value, source);
            case 70: return Read((protocol.pFriendUpdatedEvent)value, source);
            case 71: return Read((protocol.pFurnace)value, source);
            case 72: return Read((protocol.pFurnaceRecipe)value, source);
            case 73: return Read((protocol.pGetPortalStatusAction)value, source);
            case 74: return Read((protocol.pGooglePlayPurchaseAction)value, source);
            case 75: return Read((protocol.pGuestLoginCredentials)value, source);
            case 76: return Read((protocol.pGuestRegisterCredentials)value, source);
            case 77: return Read((protocol.pHandAction)value, source);
            case 78: return Read((protocol.pHandActionFailedEvent)value, source);
            case 79: return Read((protocol.pHandEvent)value, source);
            case 80: return Read((protocol.pHitEntityAction)value, source);
            case 81: return Read((protocol.pInventory)value, source);
            case 82: return Read((protocol.pInventoryUpdatedEvent)value, source);
            case 83: return Read((protocol.pItem)value, source);
            case 84: return Read((protocol.pItemEntity)value, source);
            case 85: return Read((protocol.pItemStack)value, source);
            case 86: return Read((protocol.pJoinMapAction)value, source);
            case 87: return Read((protocol.pJoinMapFailedEvent)value, source);
            case 88: return Read((protocol.pJoinMapSucceededEvent)value, source);
            case 89: return Read((protocol.pLeaveMapAction)value, source);
            case 90: return Read((protocol.pLeaveMapFailedEvent)value, source);
            case 91: return Read((protocol.pLightning)value, source);
            case 92: return Read((protocol.pLoginAction)value, source);
            case 93: return Read((protocol.pLoginFailedEvent)value, source);
            case 94: return Read((protocol.pLoginSucceededEvent)value, source);
            case 95: return Read((protocol.pLogoutAction)value, source);
            case 96: return Read((protocol.pLogoutSucceededEvent)value, source);
            case 97: return Read((protocol.pMapEntity)value, source);
            case 98: return Read((protocol.pMapEntityRemovedEvent)value, source);
            case 99: return Read(value == null ? default(protocol.pMapEntityType) : (protocol.pMapEntityType)value, source);
            case 100: return Read((protocol.pMapEntityUpdatedEvent)value, source);
            case 101: return Read((protocol.pMapLeftEvent)value, source);
            case 102: return Read((protocol.pMapPosition)value, source);
            case 103: return Read((protocol.pMapRejoinedEvent)value, source);
            case 104: return Read((protocol.pMessage)value, source);
            // The nested Type enum of pMessage gets the same null-to-default guard as the
            // top-level enums.
            case 105: return Read(value == null ? default(protocol.pMessage.Type) : (protocol.pMessage.Type)value, source);
            case 106: return Read(value == null ? default(protocol.pMobAnimation) : (protocol.pMobAnimation)value, source);
            case 107: return Read((protocol.pMoveInventoryItemAction)value, source);
            case 108: return Read((protocol.pMoveInventoryItemFailedEvent)value, source);
            case 109: return Read(value == null ? default(protocol.pMovementType) : (protocol.pMovementType)value, source);
            case 110: return Read((protocol.pMovePrivateChestItemAction)value, source);
            case 111: return Read((protocol.pNicknameCorrectedEvent)value, source);
            case 112: return Read((protocol.pNotificationMessageEvent)value, source);
            case 113: return Read((protocol.pOpenBlockEntityAction)value, source);
            case 114: return Read((protocol.pOpenBlockEntityFailedEvent)value, source);
            case 115: return Read((protocol.pPayableTask)value, source);
            case 116: return Read(value == null ? default(protocol.pPayableTaskType) : (protocol.pPayableTaskType)value, source);
            case 117: return Read((protocol.pPickItemAction)value, source);
            case 118: return Read((protocol.pPickItemFailedEvent)value, source);
            case 119: return Read((protocol.pPingAction)value, source);
            case 120: return Read((protocol.pPingEvent)value, source);
            case 121: return Read((protocol.pPlayerActivatedAction)value, source);
            case 122: return Read((protocol.pPlayerInfo)value, source);
            case 123: return Read((protocol.pPlayerInfoUpdatedEvent)value, source);
            case 124: return Read((protocol.pPlayerMoveAction)value, source);
            case 125: return Read((protocol.pPlayerMoveEvent)value, source);
            case 126: return Read((protocol.pPlayerMoveFailedEvent)value, source);
            case 127: return Read((protocol.pPlayerRemovedEvent)value, source);
            case 128: return Read((protocol.pPlayerTestAction)value, source);
            case 129: return Read((protocol.pPlayerTestEvent)value, source);
            case 130: return Read((protocol.pPlayerUpdatedEvent)value, source);
            case 131: return Read((protocol.pPortalStatusEvent)value, source);
            case 132: return Read((protocol.pPositionChangedEvent)value, source);
            case 133: return Read((protocol.pPrivateChestUpdatedEvent)value, source);
            case 134: return Read((protocol.pProcess)value, source);
            case 135: return Read((protocol.pProduct)value, source);
            case 136: return Read((protocol.pProductsUpdatedEvent)value, source);
            case 137: return Read((protocol.pProjectileEntity)value, source);
            case 138: return Read((protocol.pProtocolSettings)value, source);
            case 139: return Read((protocol.pPurchaseFailedEvent)value, source);
            case 140: return Read((protocol.pPurchaseSucceededEvent)value, source);
            case 141: return Read((protocol.pPutBlockAction)value, source);
            case 142: return Read((protocol.pPutBlockEvent)value, source);
            case 143: return Read((protocol.pPutBlockFailedEvent)value, source);
            case 144: return Read((protocol.pRegisterAction)value, source);
            case 145: return Read((protocol.pRegisterFailedEvent)value, source);
            case 146: return Read((protocol.pRegisterSucceededEvent)value, source);
            case 147: return Read((protocol.pRemoteLogoutEvent)value, source);
            case 148: return Read(value == null ? default(protocol.pRemoteLogoutReason) : (protocol.pRemoteLogoutReason)value, source);
            case 149: return Read((protocol.pRentChunksAction)value, source);
            case 150: return Read((protocol.pRentChunksFailedEvent)value, source);
            case 151: return Read((protocol.pRentChunksSucceededEvent)value, source);
            case 152: return Read((protocol.pRentedChunk)value, source);
            case 153: return Read((protocol.pRespawnAction)value, source);
            case 154: return Read((protocol.pRestoreUserSessionAction)value, source);
            case 155: return Read((protocol.pRestoreUserSessionFailedEvent)value, source);
            case 156: return Read((protocol.pRestoreUserSessionSucceededEvent)value, source);
            case 157: return Read((protocol.pRewardTaskAction)value, source);
            case 158: return Read((protocol.pRewardTaskSucceededEvent)value, source);
            case 159: return Read((protocol.pSetChunkTitleAction)value, source);
            case 160: return Read((protocol.pSetChunkTitleFailedEvent)value, source);
            case 161: return Read((protocol.pSetChunkTitleSucceededEvent)value, source);
            case 162: return Read((protocol.pSetupProtocolAction)value, source);
            case 163: return Read((protocol.pSetupProtocolFailedEvent)value, source);
            case 164: return Read((protocol.pSetupProtocolSucceededEvent)value, source);
            case 165: return Read((protocol.pShootAction)value, source);
            case 166: return Read((protocol.pSpawnZone)value, source);
            case 167: return Read((protocol.pSplashEvent)value, source);
            case 168: return Read((protocol.pStatusEffect)value, source);
            case 169: return Read((protocol.pStatusEffects)value, source);
            case 170: return Read(value == null ? default(protocol.pStatusEffectType) : (protocol.pStatusEffectType)value, source);
            case 171: return Read((protocol.pSubscribeChunksAction)value, source);
            case 172: return Read((protocol.pSubscribeChunksFailedEvent)value, source);
            case 173: return Read((protocol.pSuicideAction)value, source);
            case 174: return Read((protocol.pTeleportAction)value, source);
            case 175: return Read((protocol.pTeleportFailedEvent)value, source);
            case 176: return Read((protocol.pTeleportSucceededEvent)value, source);
            case 177: return Read((protocol.pUnsubscribeChunksAction)value, source);
            case 178: return Read((protocol.pUnsubscribeChunksFailedEvent)value, source);
            case 179: return Read((protocol.pUpdateHotbarAction)value, source);
            case 180: return Read((protocol.pUpdateTickEvent)value, source);
            case 181: return Read((protocol.pUseBlockAction)value, source);
            case 182: return Read((protocol.pUseBlockFailedEvent)value, source);
            case 183: return Read((protocol.pUserAccountInfo)value, source);
            case 184: return Read((protocol.pUserAccountUpdatedEvent)value, source);
            case 185: return Read((protocol.pUserInfo)value, source);
            case 186: return Read((protocol.pVector)value, source);
            case 187: return Read(value == null ? default(protocol.pWeatherState) : (protocol.pWeatherState)value, source);
            case 188: return Read((protocol.pWeatherUpdatedEvent)value, source);
            // Same range rule as Serialize: keys outside 0 to 188 throw before anything is read.
            default: throw new ArgumentOutOfRangeException("key");
        }
    }

    /// <summary>
    /// Merges an apply-item-to-entity action from the reader into obj, or into a new instance when
    /// obj is null. Tag 1 is a nested chunk position read in place, so two tag 1 entries merge into
    /// one object. Tag 2 is a 64-bit entity id, and the last occurrence wins.
    /// </summary>
    private static protocol.pApplyItemToEntityAction Read(protocol.pApplyItemToEntityAction obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the data, or at the end of the sub-item the
        // caller opened. The loop therefore stops at this message's boundary instead of running
        // into the parent's fields.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is made only when a field arrives, and NoteObject records it with the
            // reader before any field is applied. When the caller passed an existing obj, nothing
            // new is created, and fields overwrite or merge into it.
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pApplyItemToEntityAction(), reader);
            switch (field)
            {
                case 1:
                {
                    // StartSubItem reads the length prefix and limits the reader to the child.
                    // EndSubItem, given the same token, restores the outer limit so the parent's
                    // fields can follow.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition value = Read(obj.chunk_position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The existing chunk_position was passed in, so when there was one, the
                    // returned object is that same instance updated in place. The test only guards
                    // against a null result.
                    if (value != null) obj.chunk_position = value;
                    break;
                }
                case 2:
                {
                    obj.entity_id = reader.ReadInt64();
                    break;
                }
                default:
                    // Tags other than 1 and 2 are stored in obj's extension object. A later Write
                    // of the same object emits them again through AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached when the message had no fields. An empty sub-item still yields a new object
        // rather than null. List readers, such as the spawnZones case in Read(pProtocolSettings),
        // rely on this before calling Add.
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pApplyItemToEntityAction(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the receipt string as tag 1 only when it is non-null, so a null receipt and an absent
    /// field look the same to a reader.
    /// </summary>
    private static void Write(protocol.pAppStorePurchaseAction obj, ProtoWriter writer)
    {
        // Only this exact type is accepted. A subclass would carry members this layout cannot
        // express, so ThrowUnexpectedSubtype stops the write before any header is emitted.
        if (obj.GetType() != typeof(protocol.pAppStorePurchaseAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pAppStorePurchaseAction), obj.GetType());
        if (obj.receipt != null)
        {
            // The header byte for tag 1 with wire type String is (1 << 3) | 2 = 10. WriteString
            // then adds the UTF-8 byte length and the bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.receipt, writer);
        }
        // Unknown fields captured on read are appended after the known ones. Tags this model does
        // not list therefore survive a read followed by a write.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Tag 1 carries the receipt; every other tag goes to extension data.
    /// </summary>
    private static protocol.pAppStorePurchaseAction Read(protocol.pAppStorePurchaseAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pAppStorePurchaseAction(), reader);
            switch (field)
            {
                case 1:
                {
                    string text = reader.ReadString();
                    // A null result from ReadString leaves any earlier receipt in place instead of
                    // clearing it. An empty string is still stored.
                    if (text != null) obj.receipt = text;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pAppStorePurchaseAction(), reader);
        return obj;
    }

    /// <summary>
    /// Each of the four armor slots is optional and is written only when its Specified flag is set.
    /// The tags are 1 helmet, 2 chest, 3 legging and 4 boot, each a varint. An armor with only
    /// chest set to 7 produces just header byte 16, which is (2 &lt;&lt; 3) | 0, followed by the
    /// byte 7.
    /// </summary>
    private static void Write(protocol.pArmor obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pArmor)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pArmor), obj.GetType());
        if (obj.helmetSpecified)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.helmet, writer);
        }
        if (obj.chestSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.chest, writer);
        }
        if (obj.leggingSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.legging, writer);
        }
        if (obj.bootSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.boot, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each slot read sets the value and its Specified flag together. A slot present in the stream,
    /// even with value 0, is therefore written again on the next Write. Slots absent from the
    /// stream keep the flags obj already had, which matters when merging into an existing pArmor.
    /// </summary>
    private static protocol.pArmor Read(protocol.pArmor obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pArmor(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.helmet = reader.ReadInt32();
                    // Without this flag, the slot would be read but then dropped by Write(pArmor),
                    // since the writer tests the flag and not the value.
                    obj.helmetSpecified = true;
                    break;
                }
                case 2:
                {
                    obj.chest = reader.ReadInt32();
                    obj.chestSpecified = true;
                    break;
                }
                case 3:
                {
                    obj.legging = reader.ReadInt32();
                    obj.leggingSpecified = true;
                    break;
                }
                case 4:
                {
                    obj.boot = reader.ReadInt32();
                    obj.bootSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pArmor(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a block entity. chunk_position (tag 1) and the containers inventory, furnace and
    /// brewing_stand (tags 4, 5, 6) are written only when non-null. block_index (tag 2) and type
    /// (tag 3) are written every time. Nothing here limits the containers to one; every non-null
    /// container is written.
    /// </summary>
    private static void Write(protocol.pBlockEntity obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBlockEntity)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntity), obj.GetType());
        if (obj.chunk_position != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens a length-prefixed block for the child. Write(pChunkPosition)
            // fills it, and EndSubItem with the same token closes it, fixing the length that
            // precedes the child's bytes.
            SubItemToken token = ProtoWriter.StartSubItem(obj.chunk_position, writer);
            Write(obj.chunk_position, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        {
            // block_index has no guard, so 0 is written as well. A negative index is sent as a
            // ten-byte varint, since WriteInt32 uses two's complement for the Variant wire type.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.block_index, writer);
        }
        {
            // An undefined type stops the write in ThrowEnumException before its header goes out.
            // The receiver therefore never sees a number outside pBlockEntityType from this
            // writer.
            if (!global::System.Enum.IsDefined(typeof(protocol.pBlockEntityType), obj.type)) ProtoWriter.ThrowEnumException(writer, obj.type);
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        if (obj.inventory != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.inventory, writer);
            Write(obj.inventory, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.furnace != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.furnace, writer);
            Write(obj.furnace, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.brewing_stand != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.brewing_stand, writer);
            Write(obj.brewing_stand, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a block entity, merging each child into the object already on obj. Two tag 4 fields
    /// therefore combine into one inventory rather than the second replacing the first. block_index
    /// and type are plain assignments, and the last occurrence wins.
    /// </summary>
    private static protocol.pBlockEntity Read(protocol.pBlockEntity obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntity(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition value = Read(obj.chunk_position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.chunk_position = value;
                    break;
                }
                case 2:
                {
                    obj.block_index = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    // The raw number is checked against pBlockEntityType before the cast. An
                    // undefined value throws rather than being stored as an unnamed enum member.
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pBlockEntityType), raw)) reader.ThrowEnumException(typeof(protocol.pBlockEntityType), raw);
                    obj.type = (protocol.pBlockEntityType)raw;
                    break;
                }
                case 4:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pInventory value = Read(obj.inventory, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.inventory = value;
                    break;
                }
                case 5:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pFurnace value = Read(obj.furnace, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.furnace = value;
                    break;
                }
                case 6:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pBrewingStand value = Read(obj.brewing_stand, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.brewing_stand = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntity(), reader);
        return obj;
    }

    /// <summary>
    /// The message has no fields of its own, so the body holds only extension data. An instance
    /// without any gives an empty sub-item.
    /// </summary>
    private static void Write(protocol.pBlockEntityClosedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBlockEntityClosedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityClosedEvent), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every tag goes to extension data. For an empty body the loop never runs, and the final line
    /// still returns a new instance.
    /// </summary>
    private static protocol.pBlockEntityClosedEvent Read(protocol.pBlockEntityClosedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityClosedEvent(), reader);
            switch (field)
            {
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityClosedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Nests the full block entity under tag 1 when present. The nested Write opens its own
    /// sub-items for the chunk position and containers, so sub-items close in the reverse order of
    /// opening.
    /// </summary>
    private static void Write(protocol.pBlockEntityOpenedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBlockEntityOpenedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityOpenedEvent), obj.GetType());
        if (obj.block_entity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.block_entity, writer);
            Write(obj.block_entity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads tag 1 into the existing block_entity, if any, through Read(pBlockEntity). That
    /// overload merges its own children in the same way.
    /// </summary>
    private static protocol.pBlockEntityOpenedEvent Read(protocol.pBlockEntityOpenedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityOpenedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pBlockEntity value = Read(obj.block_entity, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.block_entity = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityOpenedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a lone pBlockEntityType as field 1, the form used when the enum is the top-level
    /// value for key 16. A defined value whose number is 2 becomes header byte 8, which is (1
    /// &lt;&lt; 3) | 0, followed by 2.
    /// </summary>
    private static void Write(protocol.pBlockEntityType obj, ProtoWriter writer)
    {
        if (!global::System.Enum.IsDefined(typeof(protocol.pBlockEntityType), obj)) ProtoWriter.ThrowEnumException(writer, obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)obj, writer);
    }

    /// <summary>
    /// Reads one varint at the current position and returns it as pBlockEntityType once
    /// Enum.IsDefined accepts it. No field header is read here.
    /// </summary>
    private static protocol.pBlockEntityType Read(protocol.pBlockEntityType value, ProtoReader source)
    {
        int raw = source.ReadInt32();
        if (!global::System.Enum.IsDefined(typeof(protocol.pBlockEntityType), raw)) source.ThrowEnumException(typeof(protocol.pBlockEntityType), raw);
        return (protocol.pBlockEntityType)raw;
    }

    /// <summary>
    /// Same shape as the opened event: one optional pBlockEntity under tag 1, held in the property
    /// entity.
    /// </summary>
    private static void Write(protocol.pBlockEntityUpdatedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBlockEntityUpdatedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityUpdatedEvent), obj.GetType());
        if (obj.entity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.entity, writer);
            Write(obj.entity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges tag 1 into entity; any other tag is kept as extension data.
    /// </summary>
    private static protocol.pBlockEntityUpdatedEvent Read(protocol.pBlockEntityUpdatedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityUpdatedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pBlockEntity value = Read(obj.entity, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.entity = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBlockEntityUpdatedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes six optional booleans at tags 1 to 6, each only when its Specified flag is set. A
    /// specified false is still written, as varint 0, so a reader can tell it from an absent value.
    /// </summary>
    private static void Write(protocol.pBodyContacts obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBodyContacts)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBodyContacts), obj.GetType());
        if (obj.in_lavaSpecified)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.in_lava, writer);
        }
        if (obj.in_waterSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.in_water, writer);
        }
        if (obj.head_in_waterSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.head_in_water, writer);
        }
        if (obj.walledSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.walled, writer);
        }
        if (obj.in_fireSpecified)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.in_fire, writer);
        }
        if (obj.touches_cactusSpecified)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.touches_cactus, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each boolean sets its Specified flag along with its value, mirroring the writer. For a
    /// stream holding only walled = true, walledSpecified becomes true and the other five flags
    /// keep whatever obj had.
    /// </summary>
    private static protocol.pBodyContacts Read(protocol.pBodyContacts obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBodyContacts(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.in_lava = reader.ReadBoolean();
                    obj.in_lavaSpecified = true;
                    break;
                }
                case 2:
                {
                    obj.in_water = reader.ReadBoolean();
                    obj.in_waterSpecified = true;
                    break;
                }
                case 3:
                {
                    obj.head_in_water = reader.ReadBoolean();
                    obj.head_in_waterSpecified = true;
                    break;
                }
                case 4:
                {
                    obj.walled = reader.ReadBoolean();
                    obj.walledSpecified = true;
                    break;
                }
                case 5:
                {
                    obj.in_fire = reader.ReadBoolean();
                    obj.in_fireSpecified = true;
                    break;
                }
                case 6:
                {
                    obj.touches_cactus = reader.ReadBoolean();
                    obj.touches_cactusSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBodyContacts(), reader);
        return obj;
    }

    /// <summary>
    /// Both fields are always written: type as a checked enum varint at tag 1, and amount as a
    /// 64-bit varint at tag 2. Since amount uses WriteInt64 with wire type Variant, a negative
    /// amount takes ten bytes.
    /// </summary>
    private static void Write(protocol.pBonusGrantedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBonusGrantedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBonusGrantedEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.pBonusType), obj.type)) ProtoWriter.ThrowEnumException(writer, obj.type);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.amount, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the bonus type, rejecting undefined numbers, and the amount. A missing tag leaves the
    /// matching property as obj had it.
    /// </summary>
    private static protocol.pBonusGrantedEvent Read(protocol.pBonusGrantedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBonusGrantedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pBonusType), raw)) reader.ThrowEnumException(typeof(protocol.pBonusType), raw);
                    obj.type = (protocol.pBonusType)raw;
                    break;
                }
                case 2:
                {
                    obj.amount = reader.ReadInt64();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBonusGrantedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a lone pBonusType as field 1 after the IsDefined check; this is the path for key 20.
    /// </summary>
    private static void Write(protocol.pBonusType obj, ProtoWriter writer)
    {
        if (!global::System.Enum.IsDefined(typeof(protocol.pBonusType), obj)) ProtoWriter.ThrowEnumException(writer, obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)obj, writer);
    }

    /// <summary>
    /// Decodes a bare pBonusType from one varint. An undefined number throws through
    /// ThrowEnumException instead of returning.
    /// </summary>
    private static protocol.pBonusType Read(protocol.pBonusType value, ProtoReader source)
    {
        int raw = source.ReadInt32();
        if (!global::System.Enum.IsDefined(typeof(protocol.pBonusType), raw)) source.ThrowEnumException(typeof(protocol.pBonusType), raw);
        return (protocol.pBonusType)raw;
    }

    /// <summary>
    /// brewing_process, a pProcess, is optional at tag 1 and is nested only when non-null.
    /// fuelLevel at tag 2 is always written, even when it is 0.
    /// </summary>
    private static void Write(protocol.pBrewingStand obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pBrewingStand)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBrewingStand), obj.GetType());
        if (obj.brewing_process != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.brewing_process, writer);
            Write(obj.brewing_process, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.fuelLevel, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// brewing_process merges into the existing pProcess when there is one; fuelLevel is a plain
    /// assignment.
    /// </summary>
    private static protocol.pBrewingStand Read(protocol.pBrewingStand obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBrewingStand(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pProcess value = Read(obj.brewing_process, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.brewing_process = value;
                    break;
                }
                case 2:
                {
                    obj.fuelLevel = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pBrewingStand(), reader);
        return obj;
    }

    /// <summary>
    /// Holds only the target user id, always written as a 64-bit varint at tag 1; an id of 0 is
    /// sent too.
    /// </summary>
    private static void Write(protocol.pCancelFriendshipAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pCancelFriendshipAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pCancelFriendshipAction), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.target_user_id, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Tag 1 sets target_user_id; a second tag 1 overwrites the first.
    /// </summary>
    private static protocol.pCancelFriendshipAction Read(protocol.pCancelFriendshipAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCancelFriendshipAction(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.target_user_id = reader.ReadInt64();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCancelFriendshipAction(), reader);
        return obj;
    }

    /// <summary>
    /// Writes source_slot as tag 1 every time. The slot number is not range-checked here.
    /// </summary>
    private static void Write(protocol.pChangeArmorAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeArmorAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeArmorAction), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.source_slot, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads source_slot from tag 1, with no range check on read either.
    /// </summary>
    private static protocol.pChangeArmorAction Read(protocol.pChangeArmorAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeArmorAction(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.source_slot = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeArmorAction(), reader);
        return obj;
    }

    /// <summary>
    /// Writes nickname as tag 1 only when it is non-null. The string is not checked against any
    /// length setting here.
    /// </summary>
    private static void Write(protocol.pChangeNicknameAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeNicknameAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameAction), obj.GetType());
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// A null string from the reader keeps the previous nickname.
    /// </summary>
    private static protocol.pChangeNicknameAction Read(protocol.pChangeNicknameAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameAction(), reader);
            switch (field)
            {
                case 1:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.nickname = text;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameAction(), reader);
        return obj;
    }

    /// <summary>
    /// error_code is always written, after Enum.IsDefined confirms it is an ActionError member.
    /// </summary>
    private static void Write(protocol.pChangeNicknameFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeNicknameFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameFailedEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), obj.error_code)) ProtoWriter.ThrowEnumException(writer, obj.error_code);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.error_code, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads error_code from tag 1 and rejects numbers that ActionError does not define.
    /// </summary>
    private static protocol.pChangeNicknameFailedEvent Read(protocol.pChangeNicknameFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameFailedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), raw)) reader.ThrowEnumException(typeof(protocol.ActionError), raw);
                    obj.error_code = (protocol.ActionError)raw;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameFailedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Echoes the accepted nickname as tag 1 when it is non-null.
    /// </summary>
    private static void Write(protocol.pChangeNicknameSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeNicknameSucceededEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameSucceededEvent), obj.GetType());
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Uses the same tag and the same null handling as Read(pChangeNicknameAction).
    /// </summary>
    private static protocol.pChangeNicknameSucceededEvent Read(protocol.pChangeNicknameSucceededEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameSucceededEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.nickname = text;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeNicknameSucceededEvent(), reader);
        return obj;
    }

    /// <summary>
    /// skin is always written as a tag 1 varint, even when it is 0.
    /// </summary>
    private static void Write(protocol.pChangeSkinAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeSkinAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeSkinAction), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.skin, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Tag 1 sets skin; unknown tags go to extension data.
    /// </summary>
    private static protocol.pChangeSkinAction Read(protocol.pChangeSkinAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeSkinAction(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.skin = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pChangeSkinAction(), reader);
        return obj;
    }

    /// <summary>
    /// Same layout as the nickname failure: a checked ActionError, always written at tag 1.
    /// </summary>
    private static void Write(protocol.pChangeSkinFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pChangeSkinFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeSkinFailedEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), obj.error_code)) ProtoWriter.ThrowEnumException(writer, obj.error_code);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.error_code, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Writes the envelope. Tag 1 is the checked kind, then every non-null payload follows under
    /// its own tag: action payloads at tags 2 to 53 and event payloads at 129 to 211. Nothing here
    /// checks that only one payload is set or that it matches type. Every non-null payload is
    /// written, in this fixed tag order.
    /// </summary>
    private static void Write(protocol.pMessage obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMessage), obj.GetType());
        {
            // type is always written, so even an envelope without a payload needs a defined
            // pMessage.Type value.
            if (!global::System.Enum.IsDefined(typeof(protocol.pMessage.Type), obj.type)) ProtoWriter.ThrowEnumException(writer, obj.type);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        if (obj.player_move_action != null)
        {
            // Each payload header is (tag << 3) | 2. For tag 2 that is byte 18, followed by the
            // payload's length and bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_move_action, writer);
            Write(obj.player_move_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.put_block_action != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.put_block_action, writer);
            Write(obj.put_block_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.subscribe_chunks_action != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.subscribe_chunks_action, writer);
            Write(obj.subscribe_chunks_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.login_action != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.login_action, writer);
            Write(obj.login_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.setup_protocol_action != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.setup_protocol_action, writer);
            Write(obj.setup_protocol_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.join_map_action != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.join_map_action, writer);
            Write(obj.join_map_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.unsubscribe_chunks_action != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.unsubscribe_chunks_action, writer);
            Write(obj.unsubscribe_chunks_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.leave_map_action != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.leave_map_action, writer);
            Write(obj.leave_map_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.hand_action != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.hand_action, writer);
            Write(obj.hand_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.ping_action != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.ping_action, writer);
            Write(obj.ping_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.register_action != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.register_action, writer);
            Write(obj.register_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.chat_action != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.chat_action, writer);
            Write(obj.chat_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.logout_action != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.logout_action, writer);
            Write(obj.logout_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.restore_user_session_action != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.restore_user_session_action, writer);
            Write(obj.restore_user_session_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.rent_chunks_action != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.rent_chunks_action, writer);
            Write(obj.rent_chunks_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.update_hotbar_action != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.update_hotbar_action, writer);
            Write(obj.update_hotbar_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_skin_action != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_skin_action, writer);
            Write(obj.change_skin_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_nickname_action != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_nickname_action, writer);
            Write(obj.change_nickname_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.use_block_action != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.use_block_action, writer);
            Write(obj.use_block_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.teleport_action != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.teleport_action, writer);
            Write(obj.teleport_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.cleanup_rented_chunks_action != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.cleanup_rented_chunks_action, writer);
            Write(obj.cleanup_rented_chunks_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.disconnect_action != null)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.disconnect_action, writer);
            Write(obj.disconnect_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.open_block_entity_action != null)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.open_block_entity_action, writer);
            Write(obj.open_block_entity_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.close_block_entity_action != null)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.close_block_entity_action, writer);
            Write(obj.close_block_entity_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.move_inventory_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.move_inventory_item_action, writer);
            Write(obj.move_inventory_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.pick_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.pick_item_action, writer);
            Write(obj.pick_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.drop_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.drop_item_action, writer);
            Write(obj.drop_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.craft_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.craft_item_action, writer);
            Write(obj.craft_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_armor_action != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_armor_action, writer);
            Write(obj.change_armor_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.reward_task_action != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.reward_task_action, writer);
            Write(obj.reward_task_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.hit_entity_action != null)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.hit_entity_action, writer);
            Write(obj.hit_entity_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.respawn_action != null)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.respawn_action, writer);
            Write(obj.respawn_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.fall_down_action != null)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.fall_down_action, writer);
            Write(obj.fall_down_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.playerActivatedAction != null)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.playerActivatedAction, writer);
            Write(obj.playerActivatedAction, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.get_portal_status_action != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.get_portal_status_action, writer);
            Write(obj.get_portal_status_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_test_action != null)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_test_action, writer);
            Write(obj.player_test_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.google_play_purchase_action != null)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.google_play_purchase_action, writer);
            Write(obj.google_play_purchase_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.app_store_purchase_action != null)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.app_store_purchase_action, writer);
            Write(obj.app_store_purchase_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.amazon_purchase_action != null)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.amazon_purchase_action, writer);
            Write(obj.amazon_purchase_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.exchange_action != null)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.exchange_action, writer);
            Write(obj.exchange_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.suicide_action != null)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.suicide_action, writer);
            Write(obj.suicide_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.set_chunk_title_action != null)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.set_chunk_title_action, writer);
            Write(obj.set_chunk_title_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.apply_item_to_block_action != null)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.apply_item_to_block_action, writer);
            Write(obj.apply_item_to_block_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.apply_item_to_entity_action != null)
        {
            ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.apply_item_to_entity_action, writer);
            Write(obj.apply_item_to_entity_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.consume_hand_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.consume_hand_item_action, writer);
            Write(obj.consume_hand_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.shoot_action != null)
        {
            ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.shoot_action, writer);
            Write(obj.shoot_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.find_user_action != null)
        {
            ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.find_user_action, writer);
            Write(obj.find_user_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friendship_request_action != null)
        {
            ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friendship_request_action, writer);
            Write(obj.friendship_request_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friendship_reply_action != null)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friendship_reply_action, writer);
            Write(obj.friendship_reply_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.cancel_friendship_action != null)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.cancel_friendship_action, writer);
            Write(obj.cancel_friendship_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friend_chat_action != null)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friend_chat_action, writer);
            Write(obj.friend_chat_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.move_private_chest_item_action != null)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.move_private_chest_item_action, writer);
            Write(obj.move_private_chest_item_action, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Event payloads start at tag 129; this envelope writes no tag from 54 to 128.
        if (obj.player_move_event != null)
        {
            ProtoWriter.WriteFieldHeader(129, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_move_event, writer);
            Write(obj.player_move_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.put_block_event != null)
        {
            ProtoWriter.WriteFieldHeader(130, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.put_block_event, writer);
            Write(obj.put_block_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.chunk_data_event != null)
        {
            ProtoWriter.WriteFieldHeader(131, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.chunk_data_event, writer);
            Write(obj.chunk_data_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.setup_protocol_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(132, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.setup_protocol_succeeded_event, writer);
            Write(obj.setup_protocol_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.setup_protocol_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(133, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.setup_protocol_failed_event, writer);
            Write(obj.setup_protocol_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.login_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(134, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.login_succeeded_event, writer);
            Write(obj.login_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.login_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(135, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.login_failed_event, writer);
            Write(obj.login_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.join_map_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(136, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.join_map_succeeded_event, writer);
            Write(obj.join_map_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.join_map_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(137, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.join_map_failed_event, writer);
            Write(obj.join_map_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.action_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(138, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.action_failed_event, writer);
            Write(obj.action_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.hand_event != null)
        {
            ProtoWriter.WriteFieldHeader(139, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.hand_event, writer);
            Write(obj.hand_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(140, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_updated_event, writer);
            Write(obj.player_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_removed_event != null)
        {
            ProtoWriter.WriteFieldHeader(141, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_removed_event, writer);
            Write(obj.player_removed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.ping_event != null)
        {
            ProtoWriter.WriteFieldHeader(142, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.ping_event, writer);
            Write(obj.ping_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.register_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(143, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.register_succeeded_event, writer);
            Write(obj.register_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.register_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(144, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.register_failed_event, writer);
            Write(obj.register_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.chat_event != null)
        {
            ProtoWriter.WriteFieldHeader(145, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.chat_event, writer);
            Write(obj.chat_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.chat_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(146, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.chat_failed_event, writer);
            Write(obj.chat_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.subscribe_chunks_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(147, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.subscribe_chunks_failed_event, writer);
            Write(obj.subscribe_chunks_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.hand_action_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(148, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.hand_action_failed_event, writer);
            Write(obj.hand_action_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.position_changed_event != null)
        {
            ProtoWriter.WriteFieldHeader(149, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.position_changed_event, writer);
            Write(obj.position_changed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.put_block_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(150, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.put_block_failed_event, writer);
            Write(obj.put_block_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_move_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(151, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_move_failed_event, writer);
            Write(obj.player_move_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.logout_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(152, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.logout_succeeded_event, writer);
            Write(obj.logout_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.remote_logout_event != null)
        {
            ProtoWriter.WriteFieldHeader(153, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.remote_logout_event, writer);
            Write(obj.remote_logout_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.restore_user_session_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(154, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.restore_user_session_succeeded_event, writer);
            Write(obj.restore_user_session_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.restore_user_session_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(155, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.restore_user_session_failed_event, writer);
            Write(obj.restore_user_session_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.user_account_updated_event != null)
        {
            // Tag 156 no longer fits in one byte. Its header, (156 << 3) | 2 = 1250, is written as
            // the two varint bytes 0xE2 0x09.
            ProtoWriter.WriteFieldHeader(156, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.user_account_updated_event, writer);
            Write(obj.user_account_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.map_left_event != null)
        {
            ProtoWriter.WriteFieldHeader(157, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.map_left_event, writer);
            Write(obj.map_left_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.rent_chunks_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(158, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.rent_chunks_succeeded_event, writer);
            Write(obj.rent_chunks_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.rent_chunks_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(159, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.rent_chunks_failed_event, writer);
            Write(obj.rent_chunks_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.notification_message_event != null)
        {
            ProtoWriter.WriteFieldHeader(160, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.notification_message_event, writer);
            Write(obj.notification_message_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.purchase_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(161, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.purchase_succeeded_event, writer);
            Write(obj.purchase_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.purchase_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(162, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.purchase_failed_event, writer);
            Write(obj.purchase_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_skin_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(163, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_skin_succeeded_event, writer);
            Write(obj.change_skin_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_skin_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(164, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_skin_failed_event, writer);
            Write(obj.change_skin_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_nickname_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(165, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_nickname_succeeded_event, writer);
            Write(obj.change_nickname_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.change_nickname_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(166, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.change_nickname_failed_event, writer);
            Write(obj.change_nickname_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.use_block_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(167, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.use_block_failed_event, writer);
            Write(obj.use_block_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.teleport_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(168, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.teleport_succeeded_event, writer);
            Write(obj.teleport_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.teleport_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(169, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.teleport_failed_event, writer);
            Write(obj.teleport_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.update_tick_event != null)
        {
            ProtoWriter.WriteFieldHeader(170, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.update_tick_event, writer);
            Write(obj.update_tick_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.products_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(171, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.products_updated_event, writer);
            Write(obj.products_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.cleanup_rented_chunks_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(172, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.cleanup_rented_chunks_succeeded_event, writer);
            Write(obj.cleanup_rented_chunks_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.cleanup_rented_chunks_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(173, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.cleanup_rented_chunks_failed_event, writer);
            Write(obj.cleanup_rented_chunks_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.explosion_event != null)
        {
            ProtoWriter.WriteFieldHeader(174, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.explosion_event, writer);
            Write(obj.explosion_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.unsubscribe_chunks_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(175, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.unsubscribe_chunks_failed_event, writer);
            Write(obj.unsubscribe_chunks_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.reward_task_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(176, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.reward_task_succeeded_event, writer);
            Write(obj.reward_task_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.nickname_corrected_event != null)
        {
            ProtoWriter.WriteFieldHeader(177, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.nickname_corrected_event, writer);
            Write(obj.nickname_corrected_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.find_user_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(178, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.find_user_succeeded_event, writer);
            Write(obj.find_user_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friendship_request_event != null)
        {
            ProtoWriter.WriteFieldHeader(179, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friendship_request_event, writer);
            Write(obj.friendship_request_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friendship_reply_event != null)
        {
            ProtoWriter.WriteFieldHeader(180, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friendship_reply_event, writer);
            Write(obj.friendship_reply_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friendship_cancelled_event != null)
        {
            ProtoWriter.WriteFieldHeader(181, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friendship_cancelled_event, writer);
            Write(obj.friendship_cancelled_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friend_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(182, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friend_updated_event, writer);
            Write(obj.friend_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friend_list_event != null)
        {
            ProtoWriter.WriteFieldHeader(183, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friend_list_event, writer);
            Write(obj.friend_list_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.friend_chat_event != null)
        {
            ProtoWriter.WriteFieldHeader(184, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.friend_chat_event, writer);
            Write(obj.friend_chat_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.private_chest_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(185, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.private_chest_updated_event, writer);
            Write(obj.private_chest_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.map_rejoined_event != null)
        {
            ProtoWriter.WriteFieldHeader(186, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.map_rejoined_event, writer);
            Write(obj.map_rejoined_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.block_entity_opened_event != null)
        {
            ProtoWriter.WriteFieldHeader(187, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.block_entity_opened_event, writer);
            Write(obj.block_entity_opened_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.inventory_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(188, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.inventory_updated_event, writer);
            Write(obj.inventory_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.open_block_entity_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(189, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.open_block_entity_failed_event, writer);
            Write(obj.open_block_entity_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.block_entity_closed_event != null)
        {
            ProtoWriter.WriteFieldHeader(190, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.block_entity_closed_event, writer);
            Write(obj.block_entity_closed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Tag 191 is skipped: block_entity_closed_event uses 190 and this payload uses 192.
        if (obj.map_entity_removed_event != null)
        {
            ProtoWriter.WriteFieldHeader(192, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.map_entity_removed_event, writer);
            Write(obj.map_entity_removed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.map_entity_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(193, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.map_entity_updated_event, writer);
            Write(obj.map_entity_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_info_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(194, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_info_updated_event, writer);
            Write(obj.player_info_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.entity_damaged_event != null)
        {
            ProtoWriter.WriteFieldHeader(195, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.entity_damaged_event, writer);
            Write(obj.entity_damaged_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.weather_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(196, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.weather_updated_event, writer);
            Write(obj.weather_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.block_entity_updated_event != null)
        {
            ProtoWriter.WriteFieldHeader(197, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.block_entity_updated_event, writer);
            Write(obj.block_entity_updated_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.pick_item_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(198, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.pick_item_failed_event, writer);
            Write(obj.pick_item_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.portal_status_event != null)
        {
            ProtoWriter.WriteFieldHeader(199, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.portal_status_event, writer);
            Write(obj.portal_status_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.player_test_event != null)
        {
            ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_test_event, writer);
            Write(obj.player_test_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.crafting_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(201, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.crafting_succeeded_event, writer);
            Write(obj.crafting_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Tag 202 is skipped between crafting_succeeded_event (201) and this payload (203).
        if (obj.exchange_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(203, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.exchange_succeeded_event, writer);
            Write(obj.exchange_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.exchange_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(204, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.exchange_failed_event, writer);
            Write(obj.exchange_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.crafting_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(205, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.crafting_failed_event, writer);
            Write(obj.crafting_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.set_chunk_title_succeeded_event != null)
        {
            ProtoWriter.WriteFieldHeader(206, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.set_chunk_title_succeeded_event, writer);
            Write(obj.set_chunk_title_succeeded_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.set_chunk_title_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(207, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.set_chunk_title_failed_event, writer);
            Write(obj.set_chunk_title_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.bonus_granted_event != null)
        {
            ProtoWriter.WriteFieldHeader(208, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.bonus_granted_event, writer);
            Write(obj.bonus_granted_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.leave_map_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(209, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.leave_map_failed_event, writer);
            Write(obj.leave_map_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.move_inventory_item_failed_event != null)
        {
            ProtoWriter.WriteFieldHeader(210, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.move_inventory_item_failed_event, writer);
            Write(obj.move_inventory_item_failed_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.splash_event != null)
        {
            ProtoWriter.WriteFieldHeader(211, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.splash_event, writer);
            Write(obj.splash_event, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data goes last, after all payloads, whatever tags it holds.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Writes a lone pMessage.Type as field 1 after the IsDefined check; this is the path for key
    /// 105.
    /// </summary>
    private static void Write(protocol.pMessage.Type obj, ProtoWriter writer)
    {
        if (!global::System.Enum.IsDefined(typeof(protocol.pMessage.Type), obj)) ProtoWriter.ThrowEnumException(writer, obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)obj, writer);
    }

    /// <summary>
    /// Reads a projectile. Tags 1 and 2 merge into the existing initial_position and
    /// initial_velocity. Tag 3 is a double tick count, tags 4 and 6 are booleans, and tag 5 is the
    /// shooter id. Only is_fast (tag 6) also sets a Specified flag; the other scalars are plain
    /// assignments.
    /// </summary>
    private static protocol.pProjectileEntity Read(protocol.pProjectileEntity obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pProjectileEntity(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pMapPosition value = Read(obj.initial_position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.initial_position = value;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pVector value = Read(obj.initial_velocity, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.initial_velocity = value;
                    break;
                }
                case 3:
                {
                    obj.ticks_since_shot = reader.ReadDouble();
                    break;
                }
                case 4:
                {
                    obj.is_stuck = reader.ReadBoolean();
                    break;
                }
                case 5:
                {
                    obj.shooter_id = reader.ReadInt64();
                    break;
                }
                case 6:
                {
                    obj.is_fast = reader.ReadBoolean();
                    // The flag records that tag 6 arrived, so a received false differs from a
                    // field that never came.
                    obj.is_fastSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pProjectileEntity(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the server settings in tag order. Tags 1 to 6, 8 to 10, 19 and 31 are always written.
    /// Other scalars are written only when their Specified flag is set, facebook_app_id when
    /// non-null, and market_url when both apply. Lists (tags 20, 21, 25, 28, 29, 30, 34) emit one
    /// entry per element. Tag 7 is never written.
    /// </summary>
    private static void Write(protocol.pProtocolSettings obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pProtocolSettings)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pProtocolSettings), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ping_interval_sec, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.is_update_needed, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.max_chat_message_length, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.min_nickname_length, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.max_nickname_length, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.move_actions_interval_ms, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.max_subscribed_chunks, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.idle_timeout_sec, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.keep_alive_timeout_sec, writer);
        }
        // connect_to_facebook_bonus is a 64-bit value gated by its flag. An unset flag omits it
        // even when the value is non-zero.
        if (obj.connect_to_facebook_bonusSpecified)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.connect_to_facebook_bonus, writer);
        }
        // market_url needs both its flag and a non-null string, so a flag set over a null value
        // writes nothing.
        if (obj.market_urlSpecified && obj.market_url != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(obj.market_url, writer);
        }
        // facebook_app_id has no flag; the null check alone decides.
        if (obj.facebook_app_id != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(obj.facebook_app_id, writer);
        }
        // Float settings use wire type Fixed32. The header (14 << 3) | 5 = 117 is followed by the
        // four little-endian bytes of the single.
        if (obj.max_put_block_distanceSpecified)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.max_put_block_distance, writer);
        }
        if (obj.max_hit_distanceSpecified)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.max_hit_distance, writer);
        }
        if (obj.safe_height_to_fallSpecified)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.safe_height_to_fall, writer);
        }
        if (obj.pick_up_radiusSpecified)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.pick_up_radius, writer);
        }
        if (obj.minimize_gesturesSpecified)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.minimize_gestures, writer);
        }
        {
            // purchase_retry_interval is a 64-bit value and is always written.
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.purchase_retry_interval, writer);
        }
        // Repeated messages are written unpacked: one tag 20 header and sub-item per element, in
        // list order. An empty list writes nothing, while a null list would throw in the foreach.
        foreach (var item in obj.products)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        foreach (var item in obj.exchanges)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.purchase_removes_adsSpecified)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.purchase_removes_ads, writer);
        }
        if (obj.max_chunk_rent_daysSpecified)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.max_chunk_rent_days, writer);
        }
        if (obj.max_chunks_per_rent_actionSpecified)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.max_chunks_per_rent_action, writer);
        }
        // valid_block_types is written unpacked, with its own tag 25 header per entry. The header
        // value (25 << 3) | 0 = 200 takes two varint bytes, so [3, 5] becomes that header, then 3,
        // the header again, then 5. Read(pProtocolSettings) accepts this form as well as the
        // packed one.
        foreach (var item in obj.valid_block_types)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        if (obj.show_spawn_zone_borderSpecified)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.show_spawn_zone_border, writer);
        }
        if (obj.chunk_heightSpecified)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.chunk_height, writer);
        }
        // valid_item_types uses the same unpacked form under tag 28.
        foreach (var item in obj.valid_item_types)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        foreach (var item in obj.craft_recipes)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        foreach (var item in obj.furnace_recipes)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        {
            // entity_moves_interval_ms at tag 31 is always written, between the recipe lists and
            // the optional coin limit.
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.entity_moves_interval_ms, writer);
        }
        if (obj.max_purchased_coins_per_daySpecified)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.max_purchased_coins_per_day, writer);
        }
        if (obj.gravity_accelerationSpecified)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.gravity_acceleration, writer);
        }
        // spawnZones go under tag 34, one sub-item per zone, each written by Write(pSpawnZone).
        foreach (var item in obj.spawnZones)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.isMapRentableSpecified)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isMapRentable, writer);
        }
        // minTicksBetweenHits is the last settings field; extension data follows it.
        if (obj.minTicksBetweenHitsSpecified)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.minTicksBetweenHits, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads settings into obj and sets the Specified flag for each field the writer gates on one.
    /// Repeated fields append, so reading into an obj that already holds products or recipes adds
    /// to them rather than replacing them. Tag 7 has no case and so lands in extension data.
    /// </summary>
    private static protocol.pProtocolSettings Read(protocol.pProtocolSettings obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pProtocolSettings(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.ping_interval_sec = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.is_update_needed = reader.ReadBoolean();
                    break;
                }
                case 3:
                {
                    obj.max_chat_message_length = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    obj.min_nickname_length = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    obj.max_nickname_length = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    obj.move_actions_interval_ms = reader.ReadInt32();
                    break;
                }
                case 8:
                {
                    obj.max_subscribed_chunks = reader.ReadInt32();
                    break;
                }
                case 9:
                {
                    obj.idle_timeout_sec = reader.ReadInt32();
                    break;
                }
                case 10:
                {
                    obj.keep_alive_timeout_sec = reader.ReadInt32();
                    break;
                }
                case 11:
                {
                    obj.connect_to_facebook_bonus = reader.ReadInt64();
                    obj.connect_to_facebook_bonusSpecified = true;
                    break;
                }
                case 12:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.market_url = text;
                    // The flag is set even when ReadString gave null. market_urlSpecified can then
                    // be true while market_url keeps an older value; Write still omits it when
                    // that value is null.
                    obj.market_urlSpecified = true;
                    break;
                }
                case 13:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.facebook_app_id = text;
                    break;
                }
                case 14:
                {
                    obj.max_put_block_distance = reader.ReadSingle();
                    obj.max_put_block_distanceSpecified = true;
                    break;
                }
                case 15:
                {
                    obj.max_hit_distance = reader.ReadSingle();
                    obj.max_hit_distanceSpecified = true;
                    break;
                }
                case 16:
                {
                    obj.safe_height_to_fall = reader.ReadSingle();
                    obj.safe_height_to_fallSpecified = true;
                    break;
                }
                case 17:
                {
                    obj.pick_up_radius = reader.ReadSingle();
                    obj.pick_up_radiusSpecified = true;
                    break;
                }
                case 18:
                {
                    obj.minimize_gestures = reader.ReadBoolean();
                    obj.minimize_gesturesSpecified = true;
                    break;
                }
                case 19:
                {
                    obj.purchase_retry_interval = reader.ReadInt64();
                    break;
                }
                case 20:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each repeated element is read into a fresh object, since null is passed, and
                    // then appended, so list entries never share an instance.
                    protocol.pProduct value = Read((protocol.pProduct)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.products.Add(value);
                    break;
                }
                case 21:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pExchange value = Read((protocol.pExchange)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.exchanges.Add(value);
                    break;
                }
                case 22:
                {
                    obj.purchase_removes_ads = reader.ReadBoolean();
                    obj.purchase_removes_adsSpecified = true;
                    break;
                }
                case 23:
                {
                    obj.max_chunk_rent_days = reader.ReadInt32();
                    obj.max_chunk_rent_daysSpecified = true;
                    break;
                }
                case 24:
                {
                    obj.max_chunks_per_rent_action = reader.ReadInt32();
                    obj.max_chunks_per_rent_actionSpecified = true;
                    break;
                }
                case 25:
                {
                    // Accepts both encodings. Wire type String means a packed block of varints,
                    // read until HasSubValue finds no more; any other wire type is one unpacked
                    // varint. A packed block holding 3 and 5 and two separate tag 25 fields with 3
                    // and 5 both add 3, then 5.
                    if (reader.WireType == WireType.String)
                    {
                        // The packed block is itself a sub-item, so its token must go back to
                        // EndSubItem once the loop ends.
                        SubItemToken packed = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            obj.valid_block_types.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packed, reader);
                    }
                    else
                    {
                        obj.valid_block_types.Add(reader.ReadInt32());
                    }
                    break;
                }
                case 26:
                {
                    obj.show_spawn_zone_border = reader.ReadBoolean();
                    obj.show_spawn_zone_borderSpecified = true;
                    break;
                }
                case 27:
                {
                    obj.chunk_height = reader.ReadInt32();
                    obj.chunk_heightSpecified = true;
                    break;
                }
                case 28:
                {
                    // valid_item_types under tag 28 gets the same dual handling.
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken packed = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            obj.valid_item_types.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packed, reader);
                    }
                    else
                    {
                        obj.valid_item_types.Add(reader.ReadInt32());
                    }
                    break;
                }
                case 29:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Crafting recipes, furnace recipes and spawn zones follow the same
                    // fresh-object-then-Add pattern as products.
                    protocol.pCraftingRecipe value = Read((protocol.pCraftingRecipe)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.craft_recipes.Add(value);
                    break;
                }
                case 30:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pFurnaceRecipe value = Read((protocol.pFurnaceRecipe)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.furnace_recipes.Add(value);
                    break;
                }
                case 31:
                {
                    obj.entity_moves_interval_ms = reader.ReadInt32();
                    break;
                }
                case 32:
                {
                    obj.max_purchased_coins_per_day = reader.ReadInt64();
                    obj.max_purchased_coins_per_daySpecified = true;
                    break;
                }
                case 33:
                {
                    obj.gravity_acceleration = reader.ReadSingle();
                    obj.gravity_accelerationSpecified = true;
                    break;
                }
                case 34:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pSpawnZone value = Read((protocol.pSpawnZone)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.spawnZones.Add(value);
                    break;
                }
                case 35:
                {
                    obj.isMapRentable = reader.ReadBoolean();
                    obj.isMapRentableSpecified = true;
                    break;
                }
                case 36:
                {
                    obj.minTicksBetweenHits = reader.ReadInt32();
                    obj.minTicksBetweenHitsSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty settings body still gives a new pProtocolSettings with its defaults.
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pProtocolSettings(), reader);
        return obj;
    }

    /// <summary>
    /// type is always written after the enum check. The guest and Facebook credential messages at
    /// tags 2 and 3 are each written when non-null, and nothing ties which one appears to type.
    /// </summary>
    private static void Write(protocol.pRegisterSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pRegisterSucceededEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRegisterSucceededEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.pCredentialsType), obj.type)) ProtoWriter.ThrowEnumException(writer, obj.type);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        if (obj.guest_login_credentials != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.guest_login_credentials, writer);
            Write(obj.guest_login_credentials, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.facebook_login_credentials != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.facebook_login_credentials, writer);
            Write(obj.facebook_login_credentials, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the credentials type, rejecting undefined numbers, and merges either credentials
    /// message into any existing one.
    /// </summary>
    private static protocol.pRegisterSucceededEvent Read(protocol.pRegisterSucceededEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRegisterSucceededEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pCredentialsType), raw)) reader.ThrowEnumException(typeof(protocol.pCredentialsType), raw);
                    obj.type = (protocol.pCredentialsType)raw;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pGuestLoginCredentials value = Read(obj.guest_login_credentials, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.guest_login_credentials = value;
                    break;
                }
                case 3:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pFacebookLoginCredentials value = Read(obj.facebook_login_credentials, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.facebook_login_credentials = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRegisterSucceededEvent(), reader);
        return obj;
    }

    /// <summary>
    /// reason is always written at tag 1, after being checked against pRemoteLogoutReason.
    /// </summary>
    private static void Write(protocol.pRemoteLogoutEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pRemoteLogoutEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRemoteLogoutEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.pRemoteLogoutReason), obj.reason)) ProtoWriter.ThrowEnumException(writer, obj.reason);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.reason, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads reason, throwing on undefined numbers.
    /// </summary>
    private static protocol.pRemoteLogoutEvent Read(protocol.pRemoteLogoutEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRemoteLogoutEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pRemoteLogoutReason), raw)) reader.ThrowEnumException(typeof(protocol.pRemoteLogoutReason), raw);
                    obj.reason = (protocol.pRemoteLogoutReason)raw;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRemoteLogoutEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a lone pRemoteLogoutReason as field 1; this is the path for key 148.
    /// </summary>
    private static void Write(protocol.pRemoteLogoutReason obj, ProtoWriter writer)
    {
        if (!global::System.Enum.IsDefined(typeof(protocol.pRemoteLogoutReason), obj)) ProtoWriter.ThrowEnumException(writer, obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)obj, writer);
    }

    /// <summary>
    /// Decodes a bare pRemoteLogoutReason from one varint after the IsDefined check.
    /// </summary>
    private static protocol.pRemoteLogoutReason Read(protocol.pRemoteLogoutReason value, ProtoReader source)
    {
        int raw = source.ReadInt32();
        if (!global::System.Enum.IsDefined(typeof(protocol.pRemoteLogoutReason), raw)) source.ThrowEnumException(typeof(protocol.pRemoteLogoutReason), raw);
        return (protocol.pRemoteLogoutReason)raw;
    }

    /// <summary>
    /// days is always written at tag 1, then each chunk position as its own tag 2 sub-item, in list
    /// order. The list must be non-null for the foreach.
    /// </summary>
    private static void Write(protocol.pRentChunksAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pRentChunksAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentChunksAction), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.days, writer);
        }
        foreach (var item in obj.chunk_positions)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Chunk positions are appended in stream order, each into a fresh object. A repeated days
    /// field keeps the last value.
    /// </summary>
    private static protocol.pRentChunksAction Read(protocol.pRentChunksAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRentChunksAction(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.days = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition value = Read((protocol.pChunkPosition)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.chunk_positions.Add(value);
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pRentChunksAction(), reader);
        return obj;
    }

    /// <summary>
    /// Unlike the other failure events here, error_code is left out when it equals
    /// ActionError.USER_NOT_LOGGED_IN. Any other value is checked against ActionError and written
    /// as tag 1.
    /// </summary>
    private static void Write(protocol.pRentChunksFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pRentChunksFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRentChunksFailedEvent), obj.GetType());
        if (obj.error_code != protocol.ActionError.USER_NOT_LOGGED_IN)
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), obj.error_code)) ProtoWriter.ThrowEnumException(writer, obj.error_code);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.error_code, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads error_code at tag 1, rejecting undefined numbers, and an optional market_url at tag 2.
    /// market_urlSpecified is set whenever tag 2 arrives.
    /// </summary>
    private static protocol.pSetupProtocolFailedEvent Read(protocol.pSetupProtocolFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSetupProtocolFailedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), raw)) reader.ThrowEnumException(typeof(protocol.ActionError), raw);
                    obj.error_code = (protocol.ActionError)raw;
                    break;
                }
                case 2:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.market_url = text;
                    obj.market_urlSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSetupProtocolFailedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Nests the whole settings message under tag 1 when protocol_settings is non-null.
    /// </summary>
    private static void Write(protocol.pSetupProtocolSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pSetupProtocolSucceededEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolSucceededEvent), obj.GetType());
        if (obj.protocol_settings != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.protocol_settings, writer);
            Write(obj.protocol_settings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges tag 1 into any existing protocol_settings through Read(pProtocolSettings), so list
    /// settings append to what obj already held.
    /// </summary>
    private static protocol.pSetupProtocolSucceededEvent Read(protocol.pSetupProtocolSucceededEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSetupProtocolSucceededEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pProtocolSettings value = Read(obj.protocol_settings, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.protocol_settings = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSetupProtocolSucceededEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the shot: projectile_position, a pMapPosition, at tag 1 and vector at tag 2, each
    /// only when non-null.
    /// </summary>
    private static void Write(protocol.pShootAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pShootAction)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pShootAction), obj.GetType());
        if (obj.projectile_position != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.projectile_position, writer);
            Write(obj.projectile_position, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.vector != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.vector, writer);
            Write(obj.vector, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Both nested fields merge into existing objects; a missing one keeps obj's value.
    /// </summary>
    private static protocol.pShootAction Read(protocol.pShootAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pShootAction(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pMapPosition value = Read(obj.projectile_position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.projectile_position = value;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pVector value = Read(obj.vector, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.vector = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pShootAction(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a spawn zone. center goes at tag 1 when non-null, each language string under its own
    /// tag 2 in list order, and name at tag 3 when non-null.
    /// </summary>
    private static void Write(protocol.pSpawnZone obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pSpawnZone)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSpawnZone), obj.GetType());
        if (obj.center != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.center, writer);
            Write(obj.center, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // One tag 2 header per language entry; an empty list writes nothing.
        foreach (var item in obj.language)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(item, writer);
        }
        if (obj.name != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static protocol.pSpawnZone Read(protocol.pSpawnZone obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSpawnZone(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition value = Read(obj.center, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.center = value;
                    break;
                }
                case 2:
                {
                    // Unlike the single-string fields, each language entry is added whatever
                    // ReadString returns. The list grows by one per tag 2 field.
                    obj.language.Add(reader.ReadString());
                    break;
                }
                case 3:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.name = text;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSpawnZone(), reader);
        return obj;
    }

    /// <summary>
    /// position (tag 1) is nested when non-null; potion_metadata (tag 2) is always written.
    /// </summary>
    private static void Write(protocol.pSplashEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pSplashEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSplashEvent), obj.GetType());
        if (obj.position != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.position, writer);
            Write(obj.position, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.potion_metadata, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// position merges into the existing pMapPosition; potion_metadata is a plain assignment.
    /// </summary>
    private static protocol.pSplashEvent Read(protocol.pSplashEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSplashEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pMapPosition value = Read(obj.position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.position = value;
                    break;
                }
                case 2:
                {
                    obj.potion_metadata = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pSplashEvent(), reader);
        return obj;
    }

    /// <summary>
    /// All three fields are always written as varints: the checked effect type, ticks_left and
    /// level.
    /// </summary>
    private static void Write(protocol.pStatusEffect obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pStatusEffect)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pStatusEffect), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.pStatusEffectType), obj.type)) ProtoWriter.ThrowEnumException(writer, obj.type);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ticks_left, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.level, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the effect type, throwing on undefined numbers, then ticks_left and level. A missing
    /// tag keeps obj's value.
    /// </summary>
    private static protocol.pStatusEffect Read(protocol.pStatusEffect obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pStatusEffect(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pStatusEffectType), raw)) reader.ThrowEnumException(typeof(protocol.pStatusEffectType), raw);
                    obj.type = (protocol.pStatusEffectType)raw;
                    break;
                }
                case 2:
                {
                    obj.ticks_left = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.level = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pStatusEffect(), reader);
        return obj;
    }

    /// <summary>
    /// Reads the target block: a chunk position merged in place (tag 1) and the block index (tag
    /// 2).
    /// </summary>
    private static protocol.pUseBlockAction Read(protocol.pUseBlockAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUseBlockAction(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pChunkPosition value = Read(obj.chunk_position, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.chunk_position = value;
                    break;
                }
                case 2:
                {
                    obj.block_index = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUseBlockAction(), reader);
        return obj;
    }

    /// <summary>
    /// error_code is always written after the ActionError check.
    /// </summary>
    private static void Write(protocol.pUseBlockFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pUseBlockFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUseBlockFailedEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), obj.error_code)) ProtoWriter.ThrowEnumException(writer, obj.error_code);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.error_code, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads error_code, rejecting undefined numbers.
    /// </summary>
    private static protocol.pUseBlockFailedEvent Read(protocol.pUseBlockFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUseBlockFailedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.ActionError), raw)) reader.ThrowEnumException(typeof(protocol.ActionError), raw);
                    obj.error_code = (protocol.ActionError)raw;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUseBlockFailedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes tags 1, 3 and 4 every time, nickname only when non-null, and bonus_time_left only
    /// when its flag is set. Then come exchanged_items, payable_tasks and rented_chunks, one
    /// sub-item per element. An account with no bonus and empty lists gives just the id, nickname,
    /// skin and coins fields.
    /// </summary>
    private static void Write(protocol.pUserAccountInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pUserAccountInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUserAccountInfo), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.user_id, writer);
        }
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.skin, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.coins, writer);
        }
        // The property reads 0 when unset, so the flag decides rather than the value. A bonus of 0
        // that was set is still written.
        if (obj.bonus_time_leftSpecified)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.bonus_time_left, writer);
        }
        foreach (var item in obj.exchanged_items)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        foreach (var item in obj.payable_tasks)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        foreach (var item in obj.rented_chunks)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Assigns scalars and appends elements to the read-only lists. Reading into an existing
    /// account therefore adds to its lists rather than replacing them.
    /// </summary>
    private static protocol.pUserAccountInfo Read(protocol.pUserAccountInfo obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserAccountInfo(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.user_id = reader.ReadInt64();
                    break;
                }
                case 2:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.nickname = text;
                    break;
                }
                case 3:
                {
                    obj.skin = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    obj.coins = reader.ReadInt64();
                    break;
                }
                case 5:
                {
                    obj.bonus_time_left = reader.ReadInt64();
                    // Assigning bonus_time_left already made the nullable field non-null. This
                    // call therefore finds the state already matching and changes nothing.
                    obj.bonus_time_leftSpecified = true;
                    break;
                }
                case 6:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pExchangedItem value = Read((protocol.pExchangedItem)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.exchanged_items.Add(value);
                    break;
                }
                case 7:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pPayableTask value = Read((protocol.pPayableTask)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.payable_tasks.Add(value);
                    break;
                }
                case 8:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pRentedChunk value = Read((protocol.pRentedChunk)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    obj.rented_chunks.Add(value);
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserAccountInfo(), reader);
        return obj;
    }

    /// <summary>
    /// Nests the account info under tag 1 when it is non-null. An event without it writes only
    /// extension data.
    /// </summary>
    private static void Write(protocol.pUserAccountUpdatedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pUserAccountUpdatedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUserAccountUpdatedEvent), obj.GetType());
        if (obj.user_account_info != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.user_account_info, writer);
            Write(obj.user_account_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges tag 1 into any existing user_account_info, which appends to that object's lists.
    /// </summary>
    private static protocol.pUserAccountUpdatedEvent Read(protocol.pUserAccountUpdatedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserAccountUpdatedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    protocol.pUserAccountInfo value = Read(obj.user_account_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.user_account_info = value;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserAccountUpdatedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// id and skin are always written. nickname is written when non-null, and is_online only when
    /// its flag is set.
    /// </summary>
    private static void Write(protocol.pUserInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pUserInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUserInfo), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.id, writer);
        }
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.skin, writer);
        }
        if (obj.is_onlineSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.is_online, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// is_online sets its flag as it is read; the other fields are plain assignments.
    /// </summary>
    private static protocol.pUserInfo Read(protocol.pUserInfo obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserInfo(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.id = reader.ReadInt64();
                    break;
                }
                case 2:
                {
                    string text = reader.ReadString();
                    if (text != null) obj.nickname = text;
                    break;
                }
                case 3:
                {
                    obj.skin = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    obj.is_online = reader.ReadBoolean();
                    obj.is_onlineSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pUserInfo(), reader);
        return obj;
    }

    /// <summary>
    /// x, y and z are always written as Fixed32 floats. Without extension data, every vector body
    /// is 15 bytes: three one-byte headers (13, 21, 29) and three four-byte values.
    /// </summary>
    private static void Write(protocol.pVector obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pVector)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pVector), obj.GetType());
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.x, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.y, writer);
        }
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.z, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// A missing coordinate keeps obj's value; a repeated one takes the last.
    /// </summary>
    private static protocol.pVector Read(protocol.pVector obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pVector(), reader);
            switch (field)
            {
                case 1:
                {
                    obj.x = reader.ReadSingle();
                    break;
                }
                case 2:
                {
                    obj.y = reader.ReadSingle();
                    break;
                }
                case 3:
                {
                    obj.z = reader.ReadSingle();
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pVector(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a lone pWeatherState as field 1 after the IsDefined check; this is the path for key
    /// 187.
    /// </summary>
    private static void Write(protocol.pWeatherState obj, ProtoWriter writer)
    {
        if (!global::System.Enum.IsDefined(typeof(protocol.pWeatherState), obj)) ProtoWriter.ThrowEnumException(writer, obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)obj, writer);
    }

    /// <summary>
    /// Decodes a bare pWeatherState from one varint, throwing on undefined numbers.
    /// </summary>
    private static protocol.pWeatherState Read(protocol.pWeatherState value, ProtoReader source)
    {
        int raw = source.ReadInt32();
        if (!global::System.Enum.IsDefined(typeof(protocol.pWeatherState), raw)) source.ThrowEnumException(typeof(protocol.pWeatherState), raw);
        return (protocol.pWeatherState)raw;
    }

    /// <summary>
    /// state is always written at tag 1, after the enum check.
    /// </summary>
    private static void Write(protocol.pWeatherUpdatedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pWeatherUpdatedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pWeatherUpdatedEvent), obj.GetType());
        {
            if (!global::System.Enum.IsDefined(typeof(protocol.pWeatherState), obj.state)) ProtoWriter.ThrowEnumException(writer, obj.state);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.state, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads state, rejecting numbers that pWeatherState does not define.
    /// </summary>
    private static protocol.pWeatherUpdatedEvent Read(protocol.pWeatherUpdatedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pWeatherUpdatedEvent(), reader);
            switch (field)
            {
                case 1:
                {
                    int raw = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(protocol.pWeatherState), raw)) reader.ThrowEnumException(typeof(protocol.pWeatherState), raw);
                    obj.state = (protocol.pWeatherState)raw;
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pWeatherUpdatedEvent(), reader);
        return obj;
    }
}
#pragma warning restore CS1591, CS0612, CS3021
