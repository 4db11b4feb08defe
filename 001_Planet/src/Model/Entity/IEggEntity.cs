namespace Planet.Model.Entity
{
	/// <summary>
	/// A thrown egg.
	/// </summary>
	public interface IEggEntity : IMapEntity
	{
	}
}
