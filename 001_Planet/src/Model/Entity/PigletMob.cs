/*
 * A smaller pig that reports MobType.Piglet and its own name while keeping PigMob's item handling.
 */
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class PigletMob : PigMob, IPigletMob
	{
		public PigletMob(IMap map)
			: base(map)
		{
		}

		public override float Height
		{
			get { return 0.5F; }
		}

		public override float Width
		{
			get { return 0.75f; }
		}

		public override MobType Type
		{
			get { return MobType.Piglet; }
		}

		public override string Name
		{
			get { return LangResources.Mobs.Piglet; }
		}
	}
}
