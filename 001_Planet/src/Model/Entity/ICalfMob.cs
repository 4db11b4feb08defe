namespace Planet.Model.Entity
{
	/// <summary>
	/// The young cow.
	/// </summary>
	public interface ICalfMob : ICowMob
	{
	}
}
