/*
 * A cactus block inset by 0.0625 on each horizontal side, so its 0.875-wide body stays centred in
 * the cell, with top and bottom sharing one texture. Placing it needs a supporting block below and
 * transparent material on all four horizontal sides. A neighbour change from any direction except
 * below can break it.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class CactusBlock : Block
	{
		private const float Offset = 0.0625f;
		private Rect _textureSide;
		private Rect _textureTop;

		public CactusBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Cactus)
		{
		}

		public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
		{
			BlockBuilder = blockBuilderFactory.CreateCactusBuilder();
			Vertices = BlockBuilder.Vertices;
		}

		public override Vector3 GetSize(byte metaData)
		{
			return new Vector3(0.875f, 1.0f, 0.875f);
		}

		public override Vector3 GetOffset(byte metaData)
		{
			return new Vector3(Offset, 0.0f, Offset);
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			_textureSide = atlasResources.GetBlockTextureRect("cactus_side");
			_textureTop = atlasResources.GetBlockTextureRect("cactus_top");
		}

		public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
		{
			return face == CubeFace.Top || face == CubeFace.Bottom ? _textureTop : _textureSide;
		}

		public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
		{
			byte result = (byte)(initResult | 0x2F);
			result = base.GetVisibleFaces(blockData, worldPos, map, out vertexCount, result);
			// 0x2F forces bits 0 to 3 and bit 5 before the base pass. 223 then clears bit 5, and
			// the vertex count is fixed at 20 regardless of what the base computed.
			result = (byte) (result & 223);
			vertexCount = 20;
			return result;
		}

		public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
		{
			if (direction == Vector3i.Down)
			{
				return;
			}
			// The block at position plus direction is broken when the change comes from above and
			// there is no block at position, or when it comes from the side and the material at
			// position is not transparent.
			if (direction == Vector3i.Up && map.GetBlock(position.X, position.Y, position.Z) == null
			    || direction != Vector3i.Up && !map.GetBlockMaterial(position.X, position.Y, position.Z).IsTransparent)
			{
				BreakBlock(map, blockProcessService, position + direction);
			}
		}

		public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
		{
			return base.CanBePlaced(map, side, hitPosition) && CanBlockStay(map, hitPosition + (Vector3i) side);
		}

		private bool CanBlockStay(IMap map, Vector3i position)
		{
			Block block = map.GetBlock(position.X, position.Y - 1, position.Z);
			// Support must be block id 12 or another block of this type; null or anything else
			// refuses placement.
			if (block == null || block.Id != 12 && block.Id != Id)
			{
				return false;
			}

			// All four horizontal neighbours must have transparent material.
			return map.GetBlockMaterial(position.X - 1, position.Y, position.Z).IsTransparent && map.GetBlockMaterial(position.X + 1, position.Y, position.Z).IsTransparent
				&& map.GetBlockMaterial(position.X, position.Y, position.Z - 1).IsTransparent && map.GetBlockMaterial(position.X, position.Y, position.Z + 1).IsTransparent;
		}
	}
}
