namespace Planet.Model.Entity
{
	/// <summary>
	/// A breedable pig.
	/// </summary>
	public interface IPigMob : IBreedableMobEntity
	{
	}
}
