/*
 * Egg item that stacks to 16 and sets only its offsets and scales for rendering.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemEgg : Item
	{
		public ItemEgg(short id) : base(id)
		{
			MaxStackSize = 16;
		}

		public override Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0f, 0.5f, 0); }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 1.5f; }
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
