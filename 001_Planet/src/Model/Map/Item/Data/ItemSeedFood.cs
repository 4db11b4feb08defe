/*
 * Food item that can also be planted. Use places its block after checking that the block accepts
 * the hit cell and that the new block's collision box does not overlap the player. The block id
 * given to the constructor is exposed through BlockId.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item.Data
{
  public class ItemSeedFood : ItemFood
  {
    private readonly short _blockId;

    public ItemSeedFood(short id, short blockId, short healAmount, float saturationModifier) : base(id, healAmount,
      saturationModifier, false)
    {
      _blockId = blockId;
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side,
      Vector3i hitPosition,
      Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController,
      IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      if (!blockInHand.CanBePlaced(map, side, hitPosition))
      {
        return false;
      }

      // Orientation comes from the player's facing when the block reports it is placed relative to
      // the player, and from the clicked side otherwise. The stack's damage is passed last,
      // truncated to a byte.
      var metadata = blockInHand.GetMetadata(
        blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map, hitPosition,
        (byte) itemStack.ItemDamage);
      var blockData = blockDataFactory.CreateBlockData(blockInHand);
      var collisionBoundingBox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z,
        map);
      // The box is measured at position, the cell being filled, not at the hit cell.
      if (playerController.BoundingBoxIntersectWith(collisionBoundingBox))
      {
        return false;
      }

      blockData.Data = metadata.DataLo;
      // Only the low part of the computed metadata reaches the map.
      blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position);

      return true;
    }

    public override short BlockId
    {
      get { return _blockId; }
    }
  }
}
