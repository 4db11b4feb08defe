namespace Planet.Model.Entity
{
	/// <summary>
	/// A breedable cow; a bucket milks it.
	/// </summary>
	public interface ICowMob : IBreedableMobEntity
	{
	}
}
