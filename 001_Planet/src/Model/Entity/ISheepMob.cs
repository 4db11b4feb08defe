/*
 * Declares a breedable sheep mob whose wool can be switched on or off.
 */
namespace Planet.Model.Entity
{
	public interface ISheepMob : IMobEntity, IBreedableMobEntity, ILivingMapEntity, IMapEntity, IEntity
	{
		bool WoolEnabled { get; set; }
	}
}
