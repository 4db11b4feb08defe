namespace Planet.Model.Entity
{
	/// <summary>
	/// A thrown snowball.
	/// </summary>
	public interface ISnowballEntity : IMapEntity
	{
	}
}
