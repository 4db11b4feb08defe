/*
 * Declares a slime mob that is set up with an int size through Initialize.
 */
namespace Planet.Model.Entity
{
	public interface ISlimeMob : IMobEntity, ILivingMapEntity, IMapEntity, IEntity
	{
		void Initialize (int size);
	}
}
