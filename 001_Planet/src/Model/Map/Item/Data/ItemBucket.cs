/*
 * Bucket item. Its Use acts either on the clicked block or on the target cell, and leaves the
 * actual change to the block process service. A container id of zero marks the empty bucket and
 * any other value a filled one. Stacks hold one.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBucket : Item
	{
		private readonly short _containerId;

		public ItemBucket(short id, short containerId)
			: base(id)
		{
			_containerId = containerId;
			MaxStackSize = 1;
		}

		public bool IsEmpty
		{
			// Only a container id of exactly 0 counts as empty.
			get { return _containerId == 0; }
		}

		public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
		{
			return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0), new Vector3(0f, -280f, 210f), metaData);
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
			IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService,
			IBlockSet blockSet)
		{
			// Both cells are read up front: the target cell at position and the clicked cell at
			// hitPosition.
			BlockData oldBlockData = map.GetBlockData(position);
			BlockData blockData = map.GetBlockData(hitPosition);
			// Clicked block id 118 acts on the clicked cell itself. An empty bucket applies only
			// where metadata is 3, and a bucket with container 8 applies only where metadata is
			// not 3. Any other filled bucket does nothing here.
			if (blockData.Id == 118)
			{
				if ((IsEmpty && blockData.Metadata == 3) || (!IsEmpty && _containerId == 8 && blockData.Metadata != 3))
				{
					blocksProcessService.ApplyItemToBlock(hitPosition);
				}
			}
			else if ((IsEmpty && oldBlockData.IsFluid && oldBlockData.Metadata == 0) || !IsEmpty)
			{
				// Otherwise an empty bucket acts on the target cell only when that cell is fluid
				// with metadata 0, while a filled bucket always acts there.
				blocksProcessService.ApplyItemToBlock(position);
			}

			// Returns true on every path, even when no service call was made.
			return true;
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.65f, -0.2f); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return new Vector3(0.7f, 0.7f, 0.7f); }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 1.3f; }
		}
	}
}
