/*
 * A plain block with a fixed wood material and no overrides.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
	public class BookshelfBlock : Block
	{
		public BookshelfBlock(byte id) : base(id, BlockMaterial.Wood)
		{
		}
	}
}
