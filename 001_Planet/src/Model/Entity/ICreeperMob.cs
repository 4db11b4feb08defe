namespace Planet.Model.Entity
{
	/// <summary>
	/// A hostile creeper that explodes near its target.
	/// </summary>
	public interface ICreeperMob : IMobEntity
	{
	}
}
