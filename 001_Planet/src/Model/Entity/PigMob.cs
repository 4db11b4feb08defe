/*
 * A breedable mob with a 1.5 by 1 box and three accepted item ids.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class PigMob : BreedableMobEntity, IPigMob
	{
		public PigMob(IMap map)
			: base(map)
		{
		}

		public override float Height { get { return 1F; } }
		public override float Width { get { return 1.5f; } }

		public override MobType Type
		{
			get { return MobType.Pig; }
		}

		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			// Any of 391, 392 or 434 gives Full when IsHungry is set and Apply otherwise; anything
			// else gives Hit. PigletMob inherits this unchanged.
			bool isCorrectItem = itemId == 391 || itemId == 392 || itemId == 434;
			return isCorrectItem ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit;
		}

		public override string Name
		{
			get { return LangResources.Mobs.Pig; }
		}
	}
}
