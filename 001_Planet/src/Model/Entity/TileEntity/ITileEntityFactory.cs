/*
 * Creates a tile entity matching a given protocol pBlockEntityType.
 */
using protocol;

namespace Planet.Model.Entity.TileEntity
{
	public interface ITileEntityFactory
	{
		ITileEntity CreateTileEntity (pBlockEntityType type);
	}
}
