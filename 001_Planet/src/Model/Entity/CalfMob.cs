/*
 * A smaller cow variant that reports MobType.Calf and its own localized name.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class CalfMob : CowMob, ICalfMob
	{
		public CalfMob(IMap map)
			: base(map)
		{
		}

		public override float Width { get { return 0.95f; } }
		public override float Height { get { return 0.65f; } }

		public override MobType Type
		{
			get { return MobType.Calf; }
		}

		/// <summary>
		/// This replaces CowMob's check completely, so item 325 gives Hit here. Only 296 is
		/// accepted, giving Full when IsHungry is set and Apply otherwise.
		/// </summary>
		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			return (itemId == 296 ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit);
		}

		public override string Name
		{
			get { return LangResources.Mobs.Calf; }
		}
	}
}
