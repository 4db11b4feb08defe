/*
 * Shovel weapon item that harvests only block ids 78 and 80 and gets its material's
 * proper-material efficiency on a fixed set of ids. On use it hands an id 2 block to the
 * block-process service when the cell above it is empty. The remaining members are constant
 * display vectors.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemShovel : ItemWeapon
  {
    private static readonly HashSet<byte> BlocksEffectiveAgainst = new HashSet<byte>
    {
      {82},
      {3},
      {60},
      {2},
      {13},
      {110},
      {12},
      {80},
      {78},
      {88},
      {208}
    };

    public ItemShovel(short id, ToolMaterial toolMaterial) : base(id, 1, toolMaterial)
    {
    }

    public override bool CanHarvestBlock(Block.Block block)
    {
      // There is no base fallback: any other id returns false whatever the tool material.
      return block.Id == 80 || block.Id == 78;
    }

    public override float GetStrengthVsBlock(Block.Block block)
    {
      // Example: id 13 is in the set and gets EfficiencyOnProperMaterial, while id 1 is not and
      // takes the base value.
      return BlocksEffectiveAgainst.Contains(block.Id) ? ToolMaterial.EfficiencyOnProperMaterial : base.GetStrengthVsBlock(block);
    }

    public override Vector3 HandViewItemCorrectionPosition
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 2f; }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.55f, 0.24f); }
    }

    public override Vector3 ArmorWindowItemOffset
    {
      get { return new Vector3(0f, -0.53f, 0.17f); }
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition,
      Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController,
      IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      var blockDatas = map.GetBlockData(hitPosition);
      // Only id 2 qualifies, the cell above must be empty, and the result is true either way.
      if (blockDatas.Id == 2)
      {
        if (map.GetBlockData(new Vector3i(hitPosition.X, hitPosition.Y + 1, hitPosition.Z)).IsEmpty)
        {
          blocksProcessService.ApplyItemToBlock(hitPosition);
        }
      }
      return true;
    }
  }
}
