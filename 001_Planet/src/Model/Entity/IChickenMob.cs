namespace Planet.Model.Entity
{
	/// <summary>
	/// A breedable chicken.
	/// </summary>
	public interface IChickenMob : IBreedableMobEntity
	{
	}
}
