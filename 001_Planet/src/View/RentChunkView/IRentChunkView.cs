/*
 * Contract for the chunk-rent screen. It raises events for the chunk-list button, the rent button,
 * teleport requests and clicks on unavailable chunks. It exposes the chunks currently selected.
 * Init sets it up around a central chunk and look radius, with the player's chunk and heading and
 * a per-rent chunk limit.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;
using Planet.View.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.RentChunkView
{
	public interface IRentChunkView : IInteractableView, ITestableComponent, IReleasable
	{
		event Action ChunkListButtonClicked;
		event Action RentButtonClicked;
		/// <summary>
		/// Carries the chunk position to teleport to.
		/// </summary>
		event Action<Vector2i> TeleportToChunk;
		event Action<ChunkRentStatus> UnavailableChunkClicked;

		List<IChunk> SelectedChunks { get; }
		void Init(Vector2i centralChunkPosition, int chunkletLookRadius, Vector2i playerChunkPosition, float playerRotation, bool restoreSelectedChunks, int maxChunksPerRentAction);
		void SetChunkRentable(IChunk chunk);
		void UpdateRentPriceLegend(long coinsAmount, bool reset = false);
	}
}
