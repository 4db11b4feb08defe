/*
 * A map entity with a dead flag, a default 0.6 by 1.8 box and an attack-permission flag that
 * CanBeAttacked checks.
 */
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class LivingMapEntity : MapEntity, ILivingMapEntity
	{
		protected LivingMapEntity(IMap map)
			: base(map)
		{
		}

		public bool Dead { get; set; }
		public override float Height { get { return 1.8f; } }
		public override float Width { get { return 0.6f; } }

		public virtual AttackMobsAllowedState CurrentMobAllowedState
		{
			get { return AttackMobsAllowedState.PassiveMobsAllowed; }
		}

		public bool CanBeAttacked(byte playerChunkAttackMobAllowedState)
		{
			// Combines the flags of the chunk at the server chunk position with the player's
			// flags. It returns true only if every bit of the mob's own flag is set in both, so a
			// bit missing from either mask gives false.
			return ((Map.GetChunk(ServerChunkPosition).AttackMobsAllowed & playerChunkAttackMobAllowedState & (byte)CurrentMobAllowedState) == (byte)CurrentMobAllowedState);
		}
	}
}
