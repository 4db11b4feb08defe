/*
 * A breedable mob with a 1.9 by 1.3 box that accepts two item ids, each handled by its own rule.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class CowMob : BreedableMobEntity, ICowMob
	{
		public CowMob(IMap map)
			: base(map)
		{
		}

		public override float Width { get { return 1.9f; } }
		public override float Height { get { return 1.3f; } }

		public override MobType Type
		{
			get { return MobType.Cow; }
		}

		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			// Item 325 is checked before hunger, so it gives Apply even when IsHungry is set. Item
			// 296 then follows the usual Full/Apply split by hunger.
			if (itemId == 325)
				return ApplyItemResult.Apply;
			return (itemId == 296 ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit);
		}

		public override string Name
		{
			get { return LangResources.Mobs.Cow; }
		}
	}
}
