/*
 * Hoe weapon item that passes 1 and the tool material to ItemWeapon. On use it hands the clicked
 * block to the block-process service when the block is one of ids 2, 3 or 208 and the cell
 * directly above it is empty. The remaining members are constant hand, enemy and armor-window
 * display vectors.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemHoe : ItemWeapon
  {
    public ItemHoe(short id, ToolMaterial toolMaterial) : base(id, 1, toolMaterial)
    {
    }

    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 HandViewItemCorrectionPosition
    {
      get { return new Vector3(0, 0.3f, 0f); }
    }

    public override Vector3 HandViewItemCorrectionRotate
    {
      get { return new Vector3(-20f, -90f, -180f); }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 2f; }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.5f, 0.39f); }
    }

    public override Vector3 ArmorWindowItemOffset
    {
      get { return new Vector3(0f, -0.61f, 0.39f); }
    }

    public override Vector3 ArmorWindowItemCorrectionRotate
    {
      get { return new Vector3(90f, -180f, 0f); }
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition,
      Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController,
      IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      var blockDatas = map.GetBlockData(hitPosition);
      // The empty-above check runs first. Example: an id 3 block at (5,10,5) is applied only if
      // (5,11,5) is empty. An id outside the three listed is left alone even with free space above
      // it.
      if (map.GetBlockData(new Vector3i(hitPosition.X, hitPosition.Y + 1, hitPosition.Z)).IsEmpty)
        if (blockDatas.Id == 3 || blockDatas.Id == 2 || blockDatas.Id == 208)
        {
          blocksProcessService.ApplyItemToBlock(hitPosition);
        }

      // Returns true in every case.
      return true;
    }
  }
}
