/*
 * Exposes the limits, recipes, products and world values carried by a pProtocolSettings message.
 * Init takes that message, and UpdateProducts takes a replacement product list. IsInitialized and
 * the Initialized event let consumers check or wait for readiness before reading values.
 */
using System.Collections.Generic;
using System;

namespace Planet.Model.Options
{
    public interface ISetupProtocolSettings
    {
        Int32 MaxChatMessageLength { get; }
        /// <summary>
        /// Intervals use two units. Names ending in InTicks are Int64 tick counts, and names ending
        /// in InSeconds are Single seconds, so convert before comparing them.
        /// </summary>
        Int64 PingIntervalInTicks { get; }
        Int64 KeepAliveTimeoutInTicks { get; }
        Int32 MinNicknameLength { get; }
        Int32 MaxNicknameLength { get; }
        Int32 MaxSubscribedChunk { get; }
        Int64 MaxIdleTimeInTicks { get; }
        Single MinTimeBetweenMoveActionInSeconds { get; }
        /// <summary>
        /// Sits beside the Single seconds variant above, but as an Int32 with no unit in its name.
        /// </summary>
        Int32 MinTimeBetweenMoveAction { get; }
        Single InteractionDistance { get; }
        Single MaxHitDistance { get; }
        Single MaxPutBlockDistance { get; }
        Single PickUpRadius { get; }
        Single SafeHeightToFall { get; }
        String FacebookAppId { get; }
        /// <summary>
        /// Purchases and Exchanges can be replaced through their setters, while CraftRecipes and
        /// FurnaceRecipes expose only getters.
        /// </summary>
        List<protocol.pProduct> Purchases { get; set; }
        List<protocol.pExchange> Exchanges { get; set; }
        List<protocol.pCraftingRecipe> CraftRecipes { get; }
        List<protocol.pFurnaceRecipe> FurnaceRecipes { get; }
        Int64 PurchaseValidationRetryInterval { get; set; }
        Boolean RemoveAdsWithAnyPurchase { get; }
        List<Int32> ValidBlockTypes { get; }
        List<Int32> ValidItemTypes { get; }
        Single EatingTime { get; }
        Single GravityAcceleration { get; }

        void Init(protocol.pProtocolSettings protocolSettings);
        /// <summary>
        /// Takes a list of pProduct, the same element type as Purchases.
        /// </summary>
        void UpdateProducts(List<protocol.pProduct> pProducts);
        Int64 ConnectToFacebookBonus { get; }
        Boolean IsInitialized { get; }
        Int32 WorldHeight { get; }
        event Action Initialized;
        /// <summary>
        /// These rent and purchase limits are settable, unlike most values here, which are
        /// read-only.
        /// </summary>
        Int64 MaxPurchasedCoinsPerDay { get; set; }
        Int32 MaxChunksPerRentAction { get; set; }
        Int32 MaxChunkRentDays { get; set; }
        List<protocol.pSpawnZone> SpawnZones { get; }
        Boolean IsMapRentable { get; }
        Single MinTimeBetweenMapEntityMoveEventInSeconds { get; }
        Int32 MinTicksBetweenHits { get; set; }
        Single PickUpRadiusSqr { get; }
        Boolean SpawnZoneVisualBorderEnabled { get; }
    }
}
