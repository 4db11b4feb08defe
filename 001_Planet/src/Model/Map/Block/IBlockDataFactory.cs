/*
 * Creates BlockData either from a raw block id with optional data and light bytes, or from a Block
 * with metadata that defaults to zero. One overload takes separate sky and block light bytes, and
 * another takes a single light byte.
 */
namespace Planet.Model.Map.Block
{
	public interface IBlockDataFactory
	{
		BlockData CreateBlockData (byte blockId);

		BlockData CreateBlockData (byte blockId, byte data, byte skyLight, byte blockLight);

		BlockData CreateBlockData (Block block, byte data = 0);

		BlockData CreateBlockData (byte blockId, byte data, byte light);
	}
}
