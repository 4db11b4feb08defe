/*
 * Adapts a block from the shared block set so it can act as an inventory item. Almost every member
 * forwards to the block-set entry found by this item's Id, or by BlockId, covering name, icon,
 * category, mesh, render transforms and localization. Use places that block at the target cell. It
 * first checks placement at the clicked cell, then derives metadata, then rejects any spot whose
 * collision box overlaps the player, and only then writes the block.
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
	public class ItemBlock : Item
	{
		/// <summary>
		/// Block registry read by nearly every member; most members index it by this item's Id cast
		/// to int, so the item id must also be a valid block index.
		/// </summary>
		private readonly IBlockSet _blockSet;

		public ItemBlock(short id, IBlockSet blockSet) : base(id)
		{
			_blockSet = blockSet;
			// The wall, fence and fence-gate subclasses set this back to false in their own
			// constructors, which run after this one.
			IsBlock = true;
		}

		public override BlockType BlockType
		{
			// Only two shapes are possible: a block whose IsCube flag is set reports Cube, and
			// every other block reports Cross.
			get { return _blockSet[(int) Id].IsCube ? BlockType.Cube : BlockType.Cross; }
		}

		public override ItemCategory ItemCategory
		{
			get { return _blockSet[(int) Id].ItemCategory; }
		}

		public override bool IsValidMetadata(short metadata)
		{
			return _blockSet[(int) Id].IsValidMetadata(metadata);
		}

		public override string GetName(short metaData)
		{
			// The short metadata is cast to a byte before forwarding, so values above 255 wrap,
			// e.g. 257 becomes 1.
			return _blockSet[(int) Id].GetName((byte) metaData);
		}

		public override Rect GetPreviewFace(CubeFace cubeFace, short metaData = 0)
		{
			return _blockSet[(int) Id].GetPreviewFace(cubeFace, (byte) metaData);
		}

		public override Rect GetFace(short metaData = 0)
		{
			// The flat icon is the block's front-face preview for the given metadata.
			return _blockSet[(int) Id].GetPreviewFace(CubeFace.Front, (byte) metaData);
		}

		public override Vector3 DroppableItemScale
		{
			get { return _blockSet[(int) Id].DroppableItemScale; }
		}

		public override int SubItemsCount
		{
			// From here through the hand-view properties the block set is indexed by BlockId, not
			// Id, so a subclass that overrides BlockId changes which entry these read.
			get { return _blockSet[(int) BlockId].SubBlocksCount; }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return _blockSet[(int) BlockId].EnemyItemOffset; }
		}

		public override Vector3 EnemyItemCorrectionRotate
		{
			get { return _blockSet[(int) BlockId].EnemyItemCorrectionRotate; }
		}

		public override Vector3 EnemyItemScale
		{
			get { return _blockSet[(int) BlockId].EnemyItemScale; }
		}

		public override Vector3 HandViewItemCorrectionPosition
		{
			get { return _blockSet[(int) BlockId].CorrectionPosition; }
		}

		public override Vector3 HandViewItemCorrectionRotate
		{
			get { return _blockSet[(int) BlockId].CorrectionRotate; }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return _blockSet[(int) BlockId].CorrectionScale; }
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
			IMap map,
			IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			// A failed placement check at the clicked cell ends the call before any metadata or
			// block data is built.
			if (!blockInHand.CanBePlaced(map, side, hitPosition))
			{
				return false;
			}

			// The block's orientation comes either from the player's facing or from the clicked
			// side, as the block chooses. The stack's ItemDamage, cut to a byte, selects the
			// variant.
			BlockMetadata metadata = blockInHand.GetMetadata(blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map,
				hitPosition, (byte) itemStack.ItemDamage);
			BlockData blockData = blockDataFactory.CreateBlockData(blockInHand);
			// Data must be set before the bounding box is computed, because the box is derived
			// from this blockData.
			blockData.Data = metadata.DataLo;

			AABB boundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);
			// If the new block would overlap the player, nothing is written and the call returns
			// false.
			if (playerController.BoundingBoxIntersectWith(boundingBox))
			{
				return false;
			}

			blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position, true);
			return true;
		}

		public override Vector3 DroppableItemOffset
		{
			// Cube items shift the dropped model by half a unit on x and z; the wall, fence and
			// gate subclasses override this with zero on those axes.
			get { return new Vector3(-0.5f, 0.9f, -0.5f); }
		}

		public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
		{
			return _blockSet[(int) Id].BuildTool((byte) metaData);
		}

		public override void UpdateLocalization()
		{
			_blockSet[(int) Id].UpdateLocalization();
		}
	}
}
