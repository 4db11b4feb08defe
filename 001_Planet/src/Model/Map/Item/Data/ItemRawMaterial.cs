/*
 * Plain raw-material item with no use behaviour of its own. It only overrides the constant display
 * offset, the enemy-held offset and scale, and the hand-view scale.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemRawMaterial : Item
  {
    public ItemRawMaterial(short id) : base(id)
    {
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
