/*
 * Adds a settable hunger flag that the breedable mobs' ApplyItem overrides read.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class BreedableMobEntity : MobEntity, IBreedableMobEntity
	{
		protected BreedableMobEntity(IMap map)
			: base(map)
		{
		}

		public bool IsHungry { get; set; }
	}
}
