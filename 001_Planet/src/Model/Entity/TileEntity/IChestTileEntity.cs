namespace Planet.Model.Entity.TileEntity
{
	/// <summary>
	/// A chest: a fixed row of slots the player puts items in and takes them from.
	/// </summary>
	public interface IChestTileEntity : ITileEntity
	{
	}
}
