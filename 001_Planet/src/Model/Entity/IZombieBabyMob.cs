namespace Planet.Model.Entity
{
	/// <summary>
	/// The small zombie.
	/// </summary>
	public interface IZombieBabyMob : IZombieMob
	{
	}
}
