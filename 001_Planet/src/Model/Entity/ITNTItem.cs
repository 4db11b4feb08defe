namespace Planet.Model.Entity
{
	/// <summary>
	/// Primed TNT lying in the map until it explodes.
	/// </summary>
	public interface ITNTItem : IMapEntity
	{
	}
}
