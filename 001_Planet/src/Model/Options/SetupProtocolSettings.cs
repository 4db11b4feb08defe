/*
 * Holds the client's copy of the server's protocol settings, filled by one Init call from a
 * pProtocolSettings message. Init turns seconds into ticks and milliseconds into seconds, and it
 * puts defaults in place of values that arrive as zero. It also limits the chunklet look radius
 * through the options service and passes the world height to Chunk and Map. Last it sets
 * IsInitialized and raises Initialized, and until then the properties hold type defaults. Products
 * can be replaced later through UpdateProducts.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Map;
using Planet.Service.Options;
using UnityEngine;

namespace Planet.Model.Options
{
    public class SetupProtocolSettings : ISetupProtocolSettings
    {
        private readonly IOptionsService _optionsService;

        private int _minTimeBetweenMoveAction, _minTimeBetweenMapEntityMoveEvent;

        public SetupProtocolSettings(IOptionsService optionsService)
        {
            _optionsService = optionsService;
        }

        public int MaxChatMessageLength { get; private set; }
        public long ConnectToFacebookBonus { get; private set; }
        public List<protocol.pCraftingRecipe> CraftRecipes { get; private set; }

        public List<protocol.pExchange> Exchanges { get; set; }

        public string FacebookAppId { get; private set; }

        public List<protocol.pFurnaceRecipe> FurnaceRecipes { get; private set; }

        /// <summary>
        /// Returns MaxPutBlockDistance, so it also becomes 10 when the server sends zero.
        /// </summary>
        public float InteractionDistance { get { return MaxPutBlockDistance; } }

        public bool IsInitialized { get; private set; }
        public bool IsMapRentable { get; private set; }
        public long KeepAliveTimeoutInTicks { get; private set; }
        public int MaxChunkRentDays { get; set; }
        public int MaxChunksPerRentAction { get; set; }
        public float MaxHitDistance { get; private set; }
        public long MaxIdleTimeInTicks { get; private set; }
        public int MaxNicknameLength { get; private set; }
        public long MaxPurchasedCoinsPerDay { get; set; }
        public float MaxPutBlockDistance { get; private set; }
        public int MaxSubscribedChunk { get; private set; }
        public int MinNicknameLength { get; private set; }
        public float EatingTime { get; private set; }
        public float GravityAcceleration { get; private set; }
        public bool SpawnZoneVisualBorderEnabled { get; private set; }

        /// <summary>
        /// The setter keeps MinTimeBetweenMoveActionInSeconds in step, so 250 ms gives 0.25.
        /// </summary>
        public int MinTimeBetweenMoveAction
        {
            get { return _minTimeBetweenMoveAction; }
            private set
            {
                _minTimeBetweenMoveAction = value;
                MinTimeBetweenMoveActionInSeconds = _minTimeBetweenMoveAction*0.001f;
            }
        }

        /// <summary>
        /// Private; only its seconds form, updated by this setter, is exposed.
        /// </summary>
        private int MinTimeBetweenMapEntityMoveEvent
        {
            get { return _minTimeBetweenMapEntityMoveEvent; }
            set
            {
                _minTimeBetweenMapEntityMoveEvent = value;

                MinTimeBetweenMapEntityMoveEventInSeconds = _minTimeBetweenMapEntityMoveEvent * 0.001f;
            }
        }


        public float MinTimeBetweenMoveActionInSeconds { get; private set; }
        public float MinTimeBetweenMapEntityMoveEventInSeconds { get; private set; }
        public float PickUpRadius { get; private set; }
        public float PickUpRadiusSqr { get; private set; }
        public long PingIntervalInTicks { get; private set; }
        public List<protocol.pProduct> Purchases { get; set; }
        public long PurchaseValidationRetryInterval { get; set; }
        public bool RemoveAdsWithAnyPurchase { get; private set; }
        public float SafeHeightToFall { get; private set; }
        public List<protocol.pSpawnZone> SpawnZones { get; private set; }
        public List<int> ValidBlockTypes { get; private set; }
        public List<int> ValidItemTypes { get; private set; }
        public int WorldHeight { get; private set; }
        public int MinTicksBetweenHits { set; get; }

        public event Action Initialized;

        public void Init(protocol.pProtocolSettings protocolSettings)
        {
            MaxChatMessageLength = protocolSettings.max_chat_message_length;
            // Seconds become 100 ns ticks, so 30 s gives 300,000,000 ticks.
            KeepAliveTimeoutInTicks = protocolSettings.keep_alive_timeout_sec * TimeSpan.TicksPerSecond;
            PingIntervalInTicks = protocolSettings.ping_interval_sec * TimeSpan.TicksPerSecond;
            MinNicknameLength = protocolSettings.min_nickname_length;
            MaxNicknameLength = protocolSettings.max_nickname_length;
            MaxSubscribedChunk = protocolSettings.max_subscribed_chunks;
            MinTimeBetweenMoveAction = protocolSettings.move_actions_interval_ms;
            MinTimeBetweenMapEntityMoveEvent = protocolSettings.entity_moves_interval_ms;
            MaxIdleTimeInTicks = protocolSettings.idle_timeout_sec * TimeSpan.TicksPerSecond;
            // Next the look radius is recomputed: a square of side (int)Sqrt(MaxSubscribedChunk)
            // gives radius (side-1)/2 by integer division, so 100 chunks gives side 10 and radius
            // 4. The smaller of that and the user's radius is clamped to 2..MaxChunkletRadius, so
            // the floor of 2 still applies when the cap gives less.
            MinTicksBetweenHits = protocolSettings.minTicksBetweenHits;
            //Check if ChunkletLook input value too big
            _optionsService.SetChunkletLookRadius(
                MathU.Clamp(
                    MathU.Min(
                        _optionsService.Options.ChunkletLookRadius,
                        (((int)MathU.Sqrt(MaxSubscribedChunk)) - 1) / 2
                    ),
                    2,
                    _optionsService.Options.MaxChunkletRadius)
            );

            // A server value of zero is replaced by a fixed default: 3 for hit distance, 10 for
            // block placement, 2 for pick-up radius and 3 for safe fall height.
            MaxHitDistance = MathU.Approximately(protocolSettings.max_hit_distance, 0.0f) ? 3f : protocolSettings.max_hit_distance;
            MaxPutBlockDistance = MathU.Approximately(protocolSettings.max_put_block_distance, 0.0f) ? 10f : protocolSettings.max_put_block_distance;
            PickUpRadius = MathU.Approximately(protocolSettings.pick_up_radius, 0.0f) ? 2f : protocolSettings.pick_up_radius;
            // Squared once here, so the default radius of 2 gives 4.
            PickUpRadiusSqr = PickUpRadius*PickUpRadius;
            SafeHeightToFall = MathU.Approximately(protocolSettings.safe_height_to_fall, 0.0f) ? 3f : protocolSettings.safe_height_to_fall;
            // Not read from the server; always 2.
            EatingTime = 2f;
            FacebookAppId = protocolSettings.facebook_app_id;
            Purchases = protocolSettings.products;
            Exchanges = protocolSettings.exchanges;
            CraftRecipes = protocolSettings.craft_recipes;
            FurnaceRecipes = protocolSettings.furnace_recipes;
            PurchaseValidationRetryInterval = protocolSettings.purchase_retry_interval;
            RemoveAdsWithAnyPurchase = protocolSettings.purchase_removes_ads;
            ValidBlockTypes = protocolSettings.valid_block_types;
            ValidItemTypes = protocolSettings.valid_item_types;
            ConnectToFacebookBonus = protocolSettings.connect_to_facebook_bonus;
            WorldHeight = protocolSettings.chunk_height;

            // Chunk receives the full height and Map the height shifted right by four, so 256
            // gives 16.
            Chunk.InitHeight(WorldHeight);
            Map.Map.InitHeight(WorldHeight >> 4);
            // These integer limits are compared with zero as floats. Zero yields 30 days, 10000
            // chunks and long.MaxValue coins, and the last leaves the daily coin limit effectively
            // unbounded.
            MaxChunkRentDays = MathU.Approximately(protocolSettings.max_chunk_rent_days, 0.0f) ? 30 : protocolSettings.max_chunk_rent_days;
            MaxChunksPerRentAction = MathU.Approximately(protocolSettings.max_chunks_per_rent_action, 0.0f) ? 10000 : protocolSettings.max_chunks_per_rent_action;
            MaxPurchasedCoinsPerDay = MathU.Approximately(protocolSettings.max_purchased_coins_per_day, 0.0f) ? long.MaxValue : protocolSettings.max_purchased_coins_per_day;
            SpawnZones = protocolSettings.spawnZones;
	        IsMapRentable = protocolSettings.isMapRentable;
	        GravityAcceleration = protocolSettings.gravity_acceleration;
            SpawnZoneVisualBorderEnabled = protocolSettings.show_spawn_zone_border;
            // Set before the event so handlers already see the settings as initialized.
            IsInitialized = true;

            OnInitialized();
        }

        /// <summary>
        /// Swaps in the new list reference only and leaves every other setting as it was.
        /// </summary>
        public void UpdateProducts(List<protocol.pProduct> pProducts)
        {
            Purchases = pProducts;
        }

        private void OnInitialized()
        {
            // Copying the delegate first means an unsubscribe between the check and the call
            // cannot leave a null to invoke.
            var handler = Initialized;
            if (handler != null) handler();
        }
    }
}
