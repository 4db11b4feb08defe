/*
 * Glass-bottle item whose use checks two cells: the hit block, and the adjacent position the click
 * would place into. A hit block with id 118 and nonzero metadata takes precedence. Otherwise only
 * a water or dynamic-water cell at the adjacent position with metadata 0 is passed to the
 * block-process service.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemGlassBottle : Item
  {
    public ItemGlassBottle(short id) : base(id)
    {
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition,
      Vector3i position,
      IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController,
      IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      var blockWater = map.GetBlockData(position);
      var block = map.GetBlockData(hitPosition);

      // Example: hit block 118 with metadata 2 is applied at hitPosition even if water lies at
      // position. With metadata 0 the water branch is tried instead, and water with nonzero
      // metadata is ignored.
      if (block.Id == 118 && block.Metadata != 0)
      {
        blocksProcessService.ApplyItemToBlock(hitPosition);
      }
      else if (blockWater.Id == (byte)BlockIdEnum.Water || blockWater.Id == (byte)BlockIdEnum.DynamicWater)
      {
        if (blockWater.Metadata == 0)
        {
          blocksProcessService.ApplyItemToBlock(position);
        }
      }


      // True is returned whichever branch ran, including when none did.
      return true;
    }

    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.64f, -0.15f); }
    }

    public override Vector3 EnemyItemScale
    {
      get { return new Vector3(0.5f, 0.5f, 0.5f); }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 1.5f; }
    }
  }
}
