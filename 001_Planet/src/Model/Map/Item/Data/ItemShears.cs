/*
 * Shears tool with 238 durability and a custom tool material. It harvests only block id 30 and
 * breaks some blocks faster than the base tool.
 */
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemShears : ItemTool
  {
    public ItemShears(short id) : base(id, 1, ToolMaterial.Custom)
    {
      MaxDurability = 238;
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0, -0.6f, 0f); }
    }

    public override Vector3 EnemyItemScale
    {
      get { return Vector3.one * 0.5f; }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 1.5f; }
    }

    public override bool CanHarvestBlock(Block.Block block)
    {
      return block.Id == 30;
    }

    public override float GetStrengthVsBlock(Block.Block block)
    {
      // Id 30 or leaves or grass material gives 15, id 35 gives 5, and anything else goes to the
      // base. The 15 check comes first, so a leaves block with id 35 gives 15.
      return block.Id != 30 &&
             block.Material != BlockMaterial.Leaves &&
             block.Material != BlockMaterial.Grass
        ? block.Id != 35 ? base.GetStrengthVsBlock(block) : 5f
        : 15f;
    }
  }
}
