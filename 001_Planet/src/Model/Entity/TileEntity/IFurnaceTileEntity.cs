/*
 * Declares a furnace tile entity with settable source, fuel and result item stacks, plus separate
 * FurnaceProcess values for fuel burning and item burning.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity
{
	public interface IFurnaceTileEntity : ITileEntity
	{
		ItemStack Fuel { get; set; }

		FurnaceProcess FuelBurningProcess { get; }

		FurnaceProcess ItemBurningProcess { get; }

		ItemStack Result { get; set; }

		ItemStack Source { get; set; }
	}
}
