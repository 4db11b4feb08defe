namespace Planet.Model.Entity
{
	/// <summary>
	/// A hostile spider.
	/// </summary>
	public interface ISpiderMob : IMobEntity
	{
	}
}
