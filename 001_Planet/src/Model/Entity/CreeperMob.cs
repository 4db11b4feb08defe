/*
 * A hostile mob with a 0.9 cube box and one item id that gives Full.
 */
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class CreeperMob : HostileMob, ICreeperMob
	{
		public CreeperMob(IMap map)
			: base(map)
		{
		}

		public override float Height { get { return 0.9f; } }
		public override float Width { get { return 0.9f; } }

		public override MobType Type
		{
			get { return MobType.Creeper; }
		}

		public override string Name
		{
			get { return LangResources.Mobs.Creeper; }
		}

		public override ApplyItemResult ApplyItem(short itemId)
		{
			// Item 259 gives Full whatever the hunger state; every other id gives Hit.
			return itemId == 259 ? ApplyItemResult.Full : ApplyItemResult.Hit;
		}

		public override string ToString()
		{
			// Returns a fixed string instead of the localized Name that MobEntity.ToString would
			// return.
			return "Creeper";
		}
	}
}
