/*
 * Marks mobs as hostile by reporting HostileMobsAllowed, the flag that CanBeAttacked tests against
 * the chunk and player permissions.
 */
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class HostileMob : MobEntity
	{
		protected HostileMob(IMap map)
			: base(map)
		{
		}

		public override AttackMobsAllowedState CurrentMobAllowedState
		{
			get { return AttackMobsAllowedState.HostileMobsAllowed; }
		}
	}
}
