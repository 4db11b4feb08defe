/*
 * A non-cube, transparent block made of a flat base slab and a thin central rod, with metadata
 * bits choosing the texture region for each part. Collision uses the same two boxes. The
 * visible-face mask reads each neighbour from the local chunk when it lies inside that chunk and
 * from the map otherwise. RegisterTexture must run before GetFace or GetPreviewFace, because the
 * rects start at their default value. A particle is emitted above the base unless the space over
 * it is an obstacle.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Particles;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class BrewingStandBlock : Block
	{
		private Rect _textureBottom;
		private Rect _textureSide;
		private Rect _textureItem;

		public BrewingStandBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
			IsCube = false;
			IsTransparent = true;
		}

		public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
		{
			BlockBuilder = blockBuilderFactory.CreateBrewingStandBlockBuilder();
			Vertices = BlockBuilder.Vertices;

		}

		public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB, List<AABB> collisionList)
		{
			// There are two passes: i == 0 tests the base slab and i == 1 the rod. Each box is
			// added only if it touches the entity and the block data is an obstacle.
			for (int i = 0; i <= 1; i++)
			{
				AABB aabb = GetCollisionBoundingBox(x, y, z, i == 0);
				if (aabb != null && entityAABB.IntersectWith(aabb))
				{
					if (blockData.IsObstacle)
						collisionList.Add(aabb);
				}
			}
		}

		public override Vector2 GetCrashParticleFace(byte metaData = 0)
		{
			float additionalOffset = MathU.Clamp((float) Rnd.NextDouble()/10 - ParticleFaceAdjustFactor, 0, MaxParticleFaceOffset);

			// Metadata 8 selects the base-slab branch of GetFace, so particles use the scaled
			// stone region.
			return new Vector2(GetFace(CubeFace.Bottom, CardinalDirections.North, 8).x + additionalOffset,
				GetFace(CubeFace.Bottom, CardinalDirections.North, 8).y + additionalOffset);
		}

		private AABB GetCollisionBoundingBox(int x, int y, int z, bool bottomPart)
		{
			Vector3 offset = GetCollisionOffset(bottomPart);
			Vector3 size = GetSize(bottomPart) + offset;
			// The box spans from offset to offset plus size. For the rod that is 0.4375 to 0.5625
			// on x and z, which centres it, and 0 to 0.875 on y.
			return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z, x + size.x, y + size.y, z + size.z);
		}

		private Vector3 GetSize(bool bottomPart = true)
		{
			return bottomPart ? new Vector3(1, 0.125f, 1) : new Vector3(0.125f, 0.875f, 0.125f);
		}

		public override Vector3 GetSize(byte metaData)
		{
			// The reported size and the cursor size use only the base slab, 1 by 0.125 by 1,
			// whatever the metadata.
			return GetSize();
		}

		private Vector3 GetCollisionOffset(bool bottomPart)
		{
			return bottomPart ? Vector3.zero : new Vector3(0.4375f, 0, 0.4375f);
		}

		public override Vector3 GetCursorSize(byte metaData)
		{
			return GetSize() + DefaultCursorSize;
		}

		public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
		{
			// Bits 0x18 pick the part: 8 is the base, 16 the rod and 24 a side panel. Any other
			// value returns the whole stone region.
			if ((metaData & 0x18) == 8)
				switch (face)
				{
					case CubeFace.Top:
					case CubeFace.Bottom:
						return _textureBottom.Scale(0.375f, 0.375f);
					default:
						return _textureBottom.Scale(0.375f, 0.125f);
				}

			if ((metaData & 0x18) == 16)
				switch (face)
				{
					case CubeFace.Top:
					case CubeFace.Bottom:
						return _textureSide.Scale(0.125f, 0.125f).Translate(14, 0);
					default:
						return _textureSide.Scale(0.125f, 0.875f).Translate(14, 0);
				}

			if ((metaData & 0x18) == 24)
				switch (face)
				{
					case CubeFace.Front:
						// For panels, the low bits flip the horizontal scale per face. Metadata
						// 0x19 masks to 24 and has bit 0x01 set, so Front uses 0.5; without that
						// bit it would be -0.5.
						return _textureSide.Scale((metaData & 0x01) == 0x01 ? 0.5f : -0.5f, 1);
					case CubeFace.Back:
						return _textureSide.Scale((metaData & 0x02) == 0x02 ? 0.5f : -0.5f, 1);
					case CubeFace.Right:
						return _textureSide.Scale((metaData & 0x04) == 0x04 ? 0.5f : -0.5f, 1);
					default:
						return _textureSide.Scale(-0.5f, 1);
				}

			return _textureBottom;
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			_textureBottom = atlasResources.GetBlockTextureRect("stone");
			_textureSide = atlasResources.GetBlockTextureRect("brewing_stand_block");
			_textureItem = atlasResources.GetBlockTextureRect("brewing_stand");
		}

		public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
		{
			return _textureItem;
		}

		public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
		{
			// Bit 16 is always set and 28 vertices are counted up front. Each exposed neighbour
			// then adds its direction bit, 1 << i, and 16 more vertices.
			byte result = (byte) (initResult | 16);
			vertexCount = 28;

			Vector3i localPos = Chunk.ToLocalPosition(worldPos);
			Vector2i chunkPosition = Chunk.ToChunkPosition(worldPos);
			IChunk chunk = map.GetChunk(chunkPosition);

			for (int i = 0; i < Vector3i.Directions.Length; i++)
			{
				byte face = (byte) (1 << i);
				BlockData neighbour;

				Vector3i localNeighbourPos = localPos + Vector3i.Directions[i];
				if (localNeighbourPos.X >= 0 && localNeighbourPos.X < Chunk.CHUNK_SIZE
					&& localNeighbourPos.Y >= 0 && localNeighbourPos.Y < Chunk.SIZE_Y
					&& localNeighbourPos.Z >= 0 && localNeighbourPos.Z < Chunk.CHUNK_SIZE)
				{
					neighbour = chunk.GetBlockData(localNeighbourPos.X, localNeighbourPos.Y, localNeighbourPos.Z);
				}
				else
				{
					Vector3i worldNeighbourPos = worldPos + Vector3i.Directions[i];
					neighbour = map.GetBlockData(worldNeighbourPos.X, worldNeighbourPos.Y, worldNeighbourPos.Z);
				}

				if (neighbour.Id == (byte)BlockIdEnum.Stub)
				{
					// A stub neighbour sets bit 128 without marking that face as visible.
					result |= 128;
				}
				else if (neighbour.Id == (byte)BlockIdEnum.Air
						 || neighbour.IsTransparentTexture)
				{
					result |= face;
					vertexCount += 16;
				}
			}
			return result;
		}

		public override ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
		{
			if (map.GetBlockData(pos.X, pos.Y + 1, pos.Z).IsObstacle)
			{
				return null;
			}

			var position = new Vector3(pos.X, pos.Y + 0.375f, pos.Z);
			return new ParticleProperty(position, 0, ParticleType.BrewingStand);
		}

		public override bool CanBeOpen
		{
			get { return true; }
		}
	}
}
