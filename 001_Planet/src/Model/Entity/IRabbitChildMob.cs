namespace Planet.Model.Entity
{
	/// <summary>
	/// The young rabbit.
	/// </summary>
	public interface IRabbitChildMob : IRabbitMob
	{
	}
}
