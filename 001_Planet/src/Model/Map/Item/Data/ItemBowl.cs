/*
 * Plain item with no behaviour of its own, only overriding the build-tool offset and the
 * enemy-held offset and scale.
 */
using Planet.Controller.Entity;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBowl : Item
	{
		public ItemBowl(short id) : base(id)
		{

		}

		public override Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0f, 0.5f, 0); }
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(0, -0.5f, -0.05f); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return new Vector3(0.4f, 0.4f, 0.4f); }
		}
	}
}
