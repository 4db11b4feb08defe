/*
 * A breedable mob with a 0.9 by 0.7 box whose ApplyItem accepts four item ids.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class ChickenMob : BreedableMobEntity, IChickenMob
	{
		public ChickenMob(IMap map)
			: base(map)
		{
		}

		public override float Width { get { return 0.9f; } }

		public override float Height { get { return 0.7f; } }

		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			// Any of the four ids gives Full when IsHungry is set and Apply otherwise. Any other
			// id gives Hit.
			bool isCorrectItem = itemId == 295 || itemId == 362 || itemId == 361 || itemId == 435;
			return (isCorrectItem ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit);
		}

		public override MobType Type
		{
			get { return MobType.Chicken; }
		}

		public override string Name
		{
			get { return LangResources.Mobs.Chicken; }
		}
	}
}
