/*
 * Contract for the chunk-renting window. Show opens it around a central chunk with the player's
 * chunk and rotation. Results come back through events for the chunk list button, a store request
 * with a long, chunks to rent, and closing with an action type and position.
 */
namespace Planet.Controller.Game.RentChunk
{
    using System;
    using System.Collections.Generic;
    using Enums.View;
    using Model.Map;
    using Tools.Map;

    public interface IRentChunkController : IInteractableViewController
    {
        event Action ChunkListButtonClicked;

        event Action<long> GotoStoreSelected;

        /// <summary>
        /// The int and the list of chunk positions travel in one event; nothing here ties the int
        /// to the list's count.
        /// </summary>
        event Action<int, List<Vector2i>> RentChunksClicked;
        
        event Action<RentChunkWindowActionType, Vector2i> Closed;

        void Show(Vector2i centralMapChunkPosition, Vector2i playerChunkPosition, float playerRotation,
            bool restoreSelectedChunks);
        
        void UpdateRentPriceLegend();

        void RefreshChunkRentability(IChunk chunk);

        void ProcessRentChunkSucceededEvent();
    }
}
