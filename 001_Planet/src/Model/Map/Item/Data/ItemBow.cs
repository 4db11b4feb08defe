/*
 * A single-slot weapon item with durability 385. It supplies fixed position, rotation and scale
 * tweaks for how the bow is drawn in hand, on the ground, in the armor window and held by enemies.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBow : ItemWeapon
	{
		/// <summary>
		/// The 1 and the tool material go to the ItemWeapon constructor. Stack size and durability
		/// are then set here, after the base constructor has run.
		/// </summary>
		public ItemBow(short id, ToolMaterial toolMaterial) : base(id, 1, toolMaterial)
		{
			MaxStackSize = 1;
			MaxDurability = 385;
		}

		public override Vector3 HandViewItemCorrectionPosition
		{
			get { return new Vector3(0, 0.5f, 0); }
		}

		public override Vector3 HandViewItemCorrectionRotate
		{
			// The rotations are Euler angles in degrees, in x, y, z order, like the other rotation
			// vectors in this file.
			get { return new Vector3(75, -45, -60); }
		}

		public override Vector3 HandViewItemCorrectionScale
		{
			get { return Vector3.one * 0.7f; }
		}

		public override Vector3 DroppableItemCorrectionRotate
		{
			get { return new Vector3(-60, 0, 0); }
		}

		public override Vector3 DroppableItemOffset
		{
			get { return new Vector3(0, 3f, 0); }
		}

		public override Vector3 DroppableItemScale
		{
			get { return Vector3.one * 0.2f; }
		}

		public override Vector3 ArmorWindowItemOffset
		{
			get { return new Vector3(0f, -0.6f, 0); }
		}

		public override Vector3 ArmorWindowItemCorrectionRotate
		{
			get { return new Vector3(0, 0, 90f); }
		}

		public override Vector3 ArmorWindowItemCorrectionScale
		{
			get { return Vector3.one * 0.3f; }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.6f, 0); }
		}

		public override Vector3 EnemyItemCorrectionRotate
		{
			get { return new Vector3(0, 0, 90f); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return Vector3.one * 0.3f; }
		}
	}
}
