/*
 * A cauldron block with an open top, so its collision forms a hollow box of four walls and a
 * floor. Its top and bottom faces switch between outer and interior textures depending on whether
 * the requested direction is None, and the interior top uses a cropped water region. Placement
 * metadata stores the current sub-block in DataLo. Textures must be registered before faces are
 * requested.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class CauldronBlock : Block
	{
		private const float ThicknessFace = 0.125f;
		private Rect _textureBottom;
		private Rect _textureSide;
		private Rect _textureTop;
		private Rect _textureInternalTop;
		private Rect _textureInternalBottom;
		private Rect _textureItem;

		public CauldronBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
			
		}

		public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
		{
			BlockBuilder = blockBuilderFactory.CreateCauldronBuilder();
		}

		public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB, List<AABB> collisionList)
		{
			// The loop visits every CubeFace value by index, which relies on the enum running from
			// 0 without gaps. Top is skipped to leave the opening.
			for (int i = 0; i < Enum.GetNames(typeof(CubeFace)).Length; i++)
			{
				if ((CubeFace)i == CubeFace.Top)
				{
					continue;
				}
				AABB aabb = GetCollisionBoundingBox(x, y, z, (CubeFace)i);
				if (aabb != null && entityAABB.IntersectWith(aabb))
				{
					if (blockData.IsObstacle)
						collisionList.Add(aabb);
				}
			}
		}

		private AABB GetCollisionBoundingBox(int x, int y, int z, CubeFace face)
		{
			Vector3 offset = GetCollisionOffset(face);
			Vector3 size = GetCollisionSize(face) + offset;
			return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z, x + size.x,
										 y + size.y, z + size.z);

		}

		private Vector3 GetCollisionSize(CubeFace face)
		{
			switch (face)
			{
				case CubeFace.Front:
				case CubeFace.Back:
					// Walls are 0.125 thick. Front and Left sit at offset zero, while Back and
					// Right are pushed to 0.875, so each wall's outer face lies on the cell edge.
					return new Vector3(1, 1, ThicknessFace);
				case CubeFace.Right:
				case CubeFace.Left:
					return new Vector3(ThicknessFace, 1, 1);
				default:
					// Bottom, and any other face that reaches here, becomes a floor slab 0.25
					// high.
					return new Vector3(1, 0.25f, 1);
			}
		}

		private Vector3 GetCollisionOffset(CubeFace face)
		{
			switch (face)
			{
				case CubeFace.Back:
					return new Vector3(0, 0, 0.875f);
				case CubeFace.Right:
					return new Vector3(0.875f, 0, 0);
				default:
					return Vector3.zero;
			}
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			_textureBottom = atlasResources.GetBlockTextureRect("cauldron_bottom");
			_textureSide = atlasResources.GetBlockTextureRect("cauldron_side");
			_textureTop = atlasResources.GetBlockTextureRect("cauldron_top");
			_textureInternalTop = atlasResources.GetBlockTextureRect("water").Scale(0.875f, 0.875f).Translate(2, 2);
			_textureInternalBottom = atlasResources.GetBlockTextureRect("cauldron_inner");
			_textureItem = atlasResources.GetBlockTextureRect(TextureName);
		}

		public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
		{
			return _textureItem;
		}

		public override Vector2 GetCrashParticleFace(byte metaData = 0)
		{
			float additionalOffset = MathU.Clamp((float) Rnd.NextDouble()/10 - ParticleFaceAdjustFactor, 0, MaxParticleFaceOffset);

			// Crash particles sample the side texture with the same clamped random offset used by
			// the other blocks.
			return new Vector2(_textureSide.x + additionalOffset,
				_textureSide.y + additionalOffset);
		}

		public override BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos, byte currentSubBlock)
		{
			BlockMetadata metadata = new BlockMetadata();
			metadata.DataLo = currentSubBlock;
			return metadata;
		}

		public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
		{
			switch (face)
			{
				case CubeFace.Front:
				case CubeFace.Back:
				case CubeFace.Right:
				case CubeFace.Left:
					return _textureSide;
				case CubeFace.Top:
					// dir None asks for the interior surfaces: the water top and the inner bottom.
					return (dir == CardinalDirections.None) ? _textureInternalTop : _textureTop;
				case CubeFace.Bottom:
					return (dir == CardinalDirections.None) ? _textureInternalBottom : _textureBottom;
				default:
					return _textureSide;
			}
		}
	}
}
