/*
 * Door item. It maps its own item id to a door block id and places the door as two stacked cells,
 * a lower one at the target position and an upper one directly above, once placement and player
 * overlap have been checked.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemDoor : Item
	{
		public ItemDoor(short id) : base(id)
		{
		}

		public override short BlockId
		{
			get
			{
				// Fixed item-to-block mapping. Item 330 gives block 71, 427 to 429 give 193 to
				// 195, and any other id falls to 64.
				switch (Id)
				{
					case 330:
						return 71;
					case 427:
						return 193;
					case 428:
						return 194;
					case 429:
						return 195;
					default:
						return 64;
				}
			}
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
			IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			if (!blockInHand.CanBePlaced(map, side, hitPosition))
			{
				return false;
			}

			// Orientation always comes from the player's facing; the clicked side is not used for
			// doors.
			BlockMetadata metadata = blockInHand.GetMetadata(playerController.GetPlayerDirection(), map, hitPosition);
			BlockData blockData = blockDataFactory.CreateBlockData(blockInHand);

			// The box is passed through AddCoord(0, 1f, 0) before the overlap test, extending it
			// one unit on Y to cover the cell where the upper half goes.
			AABB boundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map).AddCoord(0, 1f, 0);
			if (playerController.BoundingBoxIntersectWith(boundingBox))
			{
				return false;
			}

			// Data is set only after the overlap test, so the box above was computed with the
			// factory's default data.
			blockData.Data = metadata.DataLo;
			blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position, true);
			//Place Door Hi
			var upPosition = new Vector3i(position.X, position.Y + 1, position.Z);
			blockData.Data = metadata.DataHi;
			// The same blockData is reused. Data is overwritten with the high byte, and the upper
			// cell is written one Y above with false as the last argument, unlike the lower write.
			blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, upPosition, false);
			return true;
		}

		public override ItemCategory ItemCategory
		{
			get { return ItemCategory.Doors; }
		}

		public override Vector3 HandViewItemCorrectionPosition
		{
			get { return new Vector3(0f, -0.5f, 0); }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 2f; }
		}

		public override Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0f, 0.5f, 0); }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.7f, 0.25f); }
		}

		public override Vector3 EnemyItemCorrectionRotate
		{
			get { return Vector3.zero; }
		}

		public override Vector3 EnemyItemScale
		{
			get { return Vector3.one * 0.6f; }
		}
	}
}
