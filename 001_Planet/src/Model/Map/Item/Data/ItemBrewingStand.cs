/*
 * An item that places its own block. Use runs the same steps as the block item: check placement at
 * the clicked cell, build metadata and block data, reject a spot that overlaps the player, then
 * write the block. BlockId returns the block id given at construction, and the mesh is built by
 * the item builder rather than taken from the block set.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBrewingStand : Item
	{
		/// <summary>
		/// Block id this item stands for, fixed at construction and exposed through BlockId.
		/// </summary>
		private readonly short _blockId;

		public ItemBrewingStand(short id, short blockId)
			: base(id)
		{
			_blockId = blockId;
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 1.5f; }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(-0.05f, -0.6f, 0); }
		}

		public override Vector3 EnemyItemCorrectionRotate
		{
			get { return new Vector3(0, -60, -90); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return Vector3.one * 0.5f; }
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
			IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			if (!blockInHand.CanBePlaced(map, side, hitPosition))
			{
				return false;
			}

			// The metadata value depends on the player's facing or the clicked side, as the block
			// chooses, and on the stack damage cut to a byte.
			BlockMetadata metadata = blockInHand.GetMetadata(blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map,
				hitPosition, (byte) itemStack.ItemDamage);
			BlockData blockData = blockDataFactory.CreateBlockData(blockInHand);
			// Assigned before the collision box is computed because the box is derived from this
			// blockData.
			blockData.Data = metadata.DataLo;

			AABB boundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);
			// An overlap with the player cancels the placement and leaves the map unchanged.
			if (playerController.BoundingBoxIntersectWith(boundingBox))
			{
				return false;
			}

			blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position, true);
			return true;
		}

		public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
		{
			// Builds the mesh with a fixed offset and a fixed rotation in degrees, the same values
			// the cauldron, wall, fence and gate items use.
			return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0), new Vector3(0f, -280f, 210f), metaData);
		}

		public override short BlockId
		{
			get { return _blockId; }
		}
	}
}
