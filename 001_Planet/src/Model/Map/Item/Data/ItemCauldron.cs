/*
 * An item that places its block through the same check, metadata, overlap and write steps as the
 * block item. It reports the Cauldron category and the block id given at construction, and builds
 * its mesh through the item builder.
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
	public class ItemCauldron : Item
	{
		/// <summary>
		/// Block id supplied at construction and returned by BlockId.
		/// </summary>
		private readonly short _blockId;

		public ItemCauldron(short id, short blockId) : base(id)
		{
			_blockId = blockId;
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			// Placement is checked at the clicked cell. A refusal returns false before anything is
			// allocated.
			if (!blockInHand.CanBePlaced(map, side, hitPosition))
			{
				return false;
			}

			// The stack's damage value is truncated to a byte, so ItemDamage 260 would arrive as
			// variant 4.
			BlockMetadata metadata = blockInHand.GetMetadata(blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map,
				hitPosition, (byte) itemStack.ItemDamage);
			BlockData blockData = blockDataFactory.CreateBlockData(blockInHand);
			// Data has to be set before the collision box is computed, because the box is built
			// from blockData.
			blockData.Data = metadata.DataLo;

			AABB boundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);
			// A box that overlaps the player aborts the placement with false.
			if (playerController.BoundingBoxIntersectWith(boundingBox))
			{
				return false;
			}

			// The write uses the held block's own Id and the low metadata byte.
			blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position, true);
			return true;
		}

		public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
		{
			return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0), new Vector3(0f, -280f, 210f), metaData);
		}

		public override short BlockId
		{
			get { return _blockId; }
		}

		public override ItemCategory ItemCategory
		{
			get { return ItemCategory.Cauldron; }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 1.5f; }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.5f, 0); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return new Vector3(0.5f, 0.5f, 0.5f); }
		}
	}
}
