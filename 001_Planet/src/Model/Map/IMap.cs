/*
 * Declares the map: a grid of chunks bounded by min, max and central chunk positions. It is set up
 * with Init, which also takes a maximum look radius, and resized to new bounds through Resize.
 * Block, block data, material, light, opacity and glow lookups take x, y, z coordinates. Collision
 * helpers list boxes colliding with an entity's AABB or test that AABB for liquid. Chunks can be
 * fetched, checked for presence and position validity, stored with SetChunk, and listed as old for
 * a min-max range.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map
{
	public interface IMap
	{
		Grid<IChunk> Chunks { get; }

		Vector2i MaxChunk { get; }

		Vector2i MinChunk { get; }

		Vector2i CentralChunk { get; }

		bool HasSpawnChunks { get; }

		int Size { get; }

		Block.Block GetBlock (int x, int y, int z);

		/// <summary>
		/// This overload looks up a block type by id instead of by position.
		/// </summary>
		Block.Block GetBlock (int id);
		
		BlockData GetBlockData (int x, int y, int z);

		BlockData GetBlockData (Vector3i pos);

		Couple<Vector2, Vector2i> GetSpawnZoneCenterAndSize ();

		List<AABB> GetCollidingBoundingBoxes (AABB entityAABB);

		BlockMaterial GetBlockMaterial (int x, int y, int z);

		bool IsAnyLiquid (AABB entityAABB);

		int GetSavedLight (LightType lightType, int x, int y, int z);

		void SetLightValue (LightType lightType, int x, int y, int z, int lightValue);

		int GetBlockLightOpacity (int x, int y, int z);

		int GetBlockGlowValue (int x, int y, int z);

		void SetBlockLite (BlockData block, Vector3i pos);

		IChunk GetChunk (Vector2i position);

		IChunk GetChunk (int x, int z);

		IChunklet GetChunkletData (Vector3i pos);

		bool IsCorrectChunkPosition (Vector2i position);

		bool IsCorrectChunkletPosition (Vector3i position);

		bool IsChunkPresent (Vector2i position);

		void SetChunk (IChunk chunk);

		void Resize (Bounds2i newBounds);

		void Init (Vector2i minChunkPos, Vector2i maxChunkPos, int maxLookRadius);

		bool IsVisibleChunklet (IChunklet chunklet);

		List<Vector2i> GetOldChunks (Vector2i min, Vector2i max);

		IChunk GetChunkInstance (Vector2i chunkPos);
	}
}
