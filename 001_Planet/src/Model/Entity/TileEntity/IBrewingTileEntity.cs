/*
 * Declares a brewing tile entity that exposes brewing progress as a FurnaceProcess and fuel
 * burning as a float.
 */
namespace Planet.Model.Entity.TileEntity
{
	public interface IBrewingTileEntity : ITileEntity
	{
		FurnaceProcess BrewingProcess { get; }

		float FuelBurningProcess { get; }

		bool IsBurningActive { get; }
	}
}
