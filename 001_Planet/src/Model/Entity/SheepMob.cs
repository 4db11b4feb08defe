/*
 * A breedable mob with a 2 by 1.3 box and a wool flag that controls how one particular item is
 * handled.
 */
using Planet.Enums;
using Planet.Model.Map;
using System;

namespace Planet.Model.Entity
{
	public class SheepMob : BreedableMobEntity, ISheepMob
	{
		public SheepMob(IMap map)
			: base(map)
		{
		}

		public bool WoolEnabled { get; set; }

		public override float Height { get { return 1.3F; } }
		public override float Width { get { return 2f; } }

		public override MobType Type
		{
			get { return MobType.Sheep; }
		}

		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			// Item 359 depends on WoolEnabled, not on hunger: it gives Full when wool is enabled
			// and Hit otherwise. LambMob replaces this rule completely.
			if (itemId == 359)
				return WoolEnabled ? ApplyItemResult.Full : ApplyItemResult.Hit;
			return itemId == 296 ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit;
		}

		public override string Name
		{
			get { return LangResources.Mobs.Sheep; }
		}
	}
}
