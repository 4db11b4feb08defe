/*
 * Milk-bucket drink that stacks only to one and uses a larger enemy-held offset and scale than the
 * base drink item.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBucketMilk : ItemDrink
	{
		public ItemBucketMilk(short id) : base(id)
		{
			MaxStackSize = 1;
		}

		public override Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0f, 0.5f, 0); }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.65f, -0.2f); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return new Vector3(0.7f, 0.7f, 0.7f); }
		}
	}
}
