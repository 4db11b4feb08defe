namespace Planet.Model.Entity
{
	/// <summary>
	/// The young chicken.
	/// </summary>
	public interface IChickMob : IChickenMob
	{
	}
}
