namespace Planet.Model.Entity
{
	/// <summary>
	/// The young sheep.
	/// </summary>
	public interface ILambMob : ISheepMob
	{
	}
}
