/*
 * A smaller chicken that reports MobType.Chick and its own name, while keeping ChickenMob's item
 * handling unchanged.
 */
using Planet.Model.Map;
using System;
using Planet.Enums;

namespace Planet.Model.Entity
{
	public class ChickMob : ChickenMob, IChickMob
	{
		public ChickMob(IMap map)
			: base(map)
		{
		}

		public override float Width { get { return 0.45f; } }
		public override float Height { get { return 0.35f; } }

		public override MobType Type
		{
			get { return MobType.Chick; }
		}

		public override string Name
		{
			get { return LangResources.Mobs.Chick; }
		}
	}
}
