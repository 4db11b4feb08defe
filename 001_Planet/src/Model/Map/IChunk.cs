/*
 * Declares a map chunk. It is initialized from a position, an IChunkContent and a chunklets
 * controller, and it holds its chunklets and height map. Its rent, PvP, mob-attack and TTL members
 * have names matching fields of IChunkContent. Blocks are read by three ints and written through
 * SetBlockData, which takes either a Vector3i or three ints, or through SetBlockLite. Disposed
 * carries the chunk itself.
 */
using System;
using Planet.Controller.Map;
using Planet.Enums.View;
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map
{
	public interface IChunk
	{
		event Action<IChunk> Disposed;

		IChunklet[] Chunklets { get; }

		short[][] HeightMap { get; }

		bool IsDisposed { get; }

		bool IsReady { get; set; }

		bool IsRentable { get; set; }

		long DailyRentPrice { get; set; }

		bool PermitsPvp { get; }

		/// <summary>
		/// Byte-typed, matching the parameter of ILivingMapEntity.CanBeAttacked.
		/// </summary>
		byte AttackMobsAllowed { get; }

		bool IsSpawnChunk { get; set; }

		bool IsStub { get; }

		Vector2i Position { get; }

		ChunkRentStatus RentStatus { get; set; }

		long RenterId { get; set; }

		long RentLeftTime { get; set; }

		long TTL { get; }

		void Dispose ();

		BlockData GetBlockData (int x, int y, int z);

		void Initialize (Vector2i pos, IChunkContent content, IChunkletsController chunkletsController);

		void ResetHasBlockOnHeightMapFlagOnChunklets ();

		void SetBlockData (BlockData blockData, Vector3i pos);

		void SetBlockData (BlockData blockData, int x, int y, int z);

		/// <summary>
		/// Returns a short, the same element type as HeightMap.
		/// </summary>
		short HighestNonEmptyBlockPositionY (int x, int z);

		void SetBlockLite (BlockData blockData, int x, int y, int z);

		bool IsGrayscale { get; set; }

		object[] SyncObjects { get; }

	}
}
