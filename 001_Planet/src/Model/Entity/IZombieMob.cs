namespace Planet.Model.Entity
{
	/// <summary>
	/// A hostile zombie.
	/// </summary>
	public interface IZombieMob : IMobEntity
	{
	}
}
