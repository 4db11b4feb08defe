namespace Planet.Controller.Map
{
    using System;
    using System.Collections.Generic;
    using Controller.Entity;
    using Model.Map;
    using protocol;
    using Tools.Map;
    using Uniject.Interface;

    /// <summary>
    /// Owns chunk loading, chunklet building, lighting and rented chunk highlighting for the
    /// current map.
    /// </summary>
    public interface IMapController : IReleasable
    {
        /// <summary>
        ///     Enables all chunklets and starts watching of player state.
        /// </summary>
        /// <param name="chunkletLookRadius">Chunklet look radius.</param>
        /// <param name="position">Center position.</param>
        /// <param name="restoreLastPosition">The last position will be restored on the first connection</param>
        void JoinMap(int chunkletLookRadius, Vector2i? position, bool restoreLastPosition = true);

        /// <summary>
        /// Raised with the load state when CheckWhetherAllRequestedChunksLoaded finds everything
        /// loaded.
        /// </summary>
        event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;

        event Action<IChunk> UpdatedChunkMetadata;

        /// <summary>
        ///     Disables all chunklets and stops watching of player state. Removes all chunks via ChunkDisposed event.
        /// </summary>
        void LeaveMap(bool force = false);

        /// <summary>
        /// The starting chunk positions may be null.
        /// </summary>
        void Initialize(pMapPosition playerPosition, int maxLookRadius, List<pChunkPosition> pChunkPositions = null);

        void RebuildMapLight();

        event Action InitialBuildChunksCompleted;

        /// <summary>
        /// Raised with the loading progress while the first build runs.
        /// </summary>
        event Action<int> ProgressBarValueChanged;

        event Action<Vector3i> ChunkletBuiltFinished;

        /// <summary>
        /// Raised for each chunk removed, including those removed by LeaveMap.
        /// </summary>
        event Action<Vector2i> DisposedChunk;

        event Action<bool> RentedChunksInLookRadiusChanged;
        event Action<bool> HighlightPlayerRentedChunksChanged;

        /// <summary>
        /// Check whether all chunks that server requests are loaded.
        /// If chunk is not on the server it will be requested.
        /// When all chunks are loaded will raise AllRequestedChunksLoaded event.
        /// </summary>
        void CheckWhetherAllRequestedChunksLoaded();

        void SubscribeChunksAfterTeleport();

        /// <summary>
        /// The subscription is delayed and its callback is run later.
        /// </summary>
        void SubscribeChunk(Vector2i chunkPosition, Action delayedSubscription);

        void RebuildChunklets();

        /// <summary>
        /// Destroys all unloaded chunks and request all unloaded chunks from server.
        /// </summary>
        /// <param name="pChunkPositions">Chunks that should be loaded on the client. If null - chunks will not be destroyed.</param>
        /// <param name="forceRequestChunks">true - if chunks should be requested regardless of them being in client cache</param>
        void SyncChunkPositions(List<pChunkPosition> pChunkPositions, bool forceRequestChunks = false);

        /// <summary>
        /// Builds the chunklets for the first load; InitialBuildChunksCompleted is raised when they
        /// are done.
        /// </summary>
        void InitialBuildChunklets();

        void EnableChunkletsRenderer(bool enable);

        void SetLookRadius(int chunkletLookRadius);

        void Rebuild();

        event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

        void Destroy();

        bool IsAllChunksBuilt();

        /// <summary>
        /// Raised when the number of loaded chunks goes over the allowed maximum.
        /// </summary>
        event Action MaxChunksCountExceeded;

        void DumpMapStateToReport();

        /// <summary>
        /// Delay before highlighted own chunks are hidden again.
        /// </summary>
        int TimeAutoHideMyChunks { get; set; }
        bool EnableAutoHighlightMyChunks { get; set; }
        /// <summary>
        /// manualMode tells a player toggle apart from automatic highlighting.
        /// </summary>
        void HighlightPlayersRentedChunks(bool enable, bool manualMode = false);

        void CheckWhetherNearbyChunksAreMine();

        void RehighlightPlayersRentedChunks();

        void SetPlayerController(IPlayerController playerController);

        void CheckWhetherRentedChunksIntoLookRadius();

        /// <summary>
        /// Called when the connection drops so map state can be handled for that case.
        /// </summary>
        void ProcessConnectionLost();

        void SetSpawnZoneHighlightingEnabled(bool enabled);

        /// <summary>
        /// Current load state, read directly without raising AllRequestedChunksLoaded.
        /// </summary>
        TeleportChunkLoadState IsAllChunksLoaded();
    }
}
