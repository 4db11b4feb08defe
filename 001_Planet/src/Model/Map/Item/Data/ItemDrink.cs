/*
 * Base for drinkable items that only sets the build-tool offset and the enemy-held offset and
 * scale.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemDrink : Item
	{
		public ItemDrink(short id) : base(id)
		{

		}

		public override Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0f, 0.5f, 0); }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.64f, -0.15f); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return new Vector3(0.5f, 0.5f, 0.5f); }
		}
	}
}
