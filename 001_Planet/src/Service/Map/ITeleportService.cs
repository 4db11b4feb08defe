using System;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Service.Map
{
    /// <summary>
    /// Moves the player on the map through the server: to a chunk, the spawn, a player, a portal
    /// direction, or the nearest chunk that can be rented.
    /// </summary>
    public interface ITeleportService : IReleasable
    {
        /// <summary>
        /// The chunks around the teleport target have loaded (all of them, or the first).
        /// </summary>
        event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;

        event Action<ActionError> TeleportFailed;

        event Action<pMapPosition> TeleportSucceeded;

        bool IsTeleporting { get; }

        /// <summary>
        /// World-space bounds of the current map.
        /// </summary>
        Rect MapRect { get; }

        void FinishTeleport();

        /// <summary>
        /// Runs the action only while nobody listens to AllRequestedChunksLoaded.
        /// </summary>
        void ForceSubscribe(Action action);

        void TeleportToChunk(Vector2i chunkPos, bool ignoreTimeLimit = false);

        void TeleportToDirection(pDirection direction);

        void TeleportToNearestRentableChunk(Vector2i? chunkPos, bool? needsModifiableChunk, bool ignoreTimeLimit = false);

        void TeleportToPlayer(long playerId, bool ignoreTimeLimit = false);

        void TeleportToSpawn(bool ignoreTimeLimit = false);
    }
}
