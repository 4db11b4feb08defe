namespace Planet.Model.Entity
{
	/// <summary>
	/// A skeleton that shoots arrows.
	/// </summary>
	public interface ISkeletonMob : IMobEntity
	{
	}
}
