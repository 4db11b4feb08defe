/*
 * Seed item that plants its block in the cell adjacent to the clicked face. Use rejects a missing
 * or unplaceable block and derives metadata from the player's facing or the clicked side. It then
 * builds block data to compute the collision box at the target position and refuses if that box
 * overlaps the player. Only after that does it write the block through the block-process service.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemSeeds : Item
  {
    private readonly short _blockId;

    public ItemSeeds(short id, short blockId) : base(id)
    {
      _blockId = blockId;
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      // A null block in hand is rejected before any method is called on it.
      if (blockInHand == null || !blockInHand.CanBePlaced(map, side, hitPosition))
      {
        return false;
      }

      var metadata = blockInHand.GetMetadata(
        blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map, hitPosition,
        (byte) itemStack.ItemDamage);
      var blockData = blockDataFactory.CreateBlockData(blockInHand);
      var collisionBoundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z,
        map);
      // The collision check runs before Data is set, so the box comes from freshly created block
      // data.
      if (playerController.BoundingBoxIntersectWith(collisionBoundingBox))
      {
        return false;
      }

      // Only the low part of the computed metadata is stored.
      blockData.Data = metadata.DataLo;
      blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position);
      return true;
    }
    
    public override ItemCategory ItemCategory
    {
      get { return ItemCategory.Seeds; }
    }

    public override short BlockId
    {
      get { return _blockId; }
    }

    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.65f, -0.1f); }
    }

    public override Vector3 EnemyItemScale
    {
      get { return new Vector3(0.5f, 0.5f, 0.5f); }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 1.3f; }
    }
  }
}
