namespace Planet.Model.Entity
{
	/// <summary>
	/// An arrow shot into the map; a stuck one can be picked up.
	/// </summary>
	public interface IArrowEntity : IMapEntity
	{
	}
}
