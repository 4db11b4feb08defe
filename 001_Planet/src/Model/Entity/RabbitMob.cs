/*
 * A breedable mob with a 0.7 cube box and three accepted item ids.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class RabbitMob : BreedableMobEntity, IRabbitMob
	{
		public RabbitMob(IMap map)
			: base(map)
		{
		}

		public override float Width { get { return 0.7f; } }

		public override float Height { get { return 0.7f; } }

		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			// Any of 37, 391 or 396 gives Full when IsHungry is set and Apply otherwise. Every
			// other id, 392 for example, gives Hit.
			bool isCorrectItem = itemId == 37 || itemId == 391 || itemId == 396;
			return isCorrectItem ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit;
		}

		public override MobType Type
		{
			get { return MobType.Rabbit; }
		}

		public override string Name
		{
			get { return LangResources.Mobs.Rabbit; }
		}
	}
}
