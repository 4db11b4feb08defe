namespace Planet.Model.Entity
{
	/// <summary>
	/// The young pig.
	/// </summary>
	public interface IPigletMob : IPigMob
	{
	}
}
