namespace Planet.Model.Entity
{
	/// <summary>
	/// A breedable rabbit.
	/// </summary>
	public interface IRabbitMob : IBreedableMobEntity
	{
	}
}
