/*
 * Flint-and-steel item with 65 uses of durability. Its use acts on a block only when the targeted
 * cell holds TNT, and then hands that cell to the block-process service. The other members are
 * fixed display offsets and scales.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemFlintAndSteel : Item
  {
    public ItemFlintAndSteel(short id) : base(id)
    {
      MaxDurability = 65;
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side,
      Vector3i hitPosition, 
      Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      // Only the hit cell is checked, not the adjacent placement position. Any other block id
      // leaves the world unchanged.
      if (map.GetBlockData(hitPosition).Id == (byte)BlockIdEnum.TNT)
      {
       blocksProcessService.ApplyItemToBlock(hitPosition);
      }

      // Returns true even when nothing was applied.
      return true;
    }

    
    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    
    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.64f, -0.1f); }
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
