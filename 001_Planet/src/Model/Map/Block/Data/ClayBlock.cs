/*
 * A plain block whose material is always clay, with no overrides.
 */
namespace Planet.Model.Map.Block.Data
{
	public class ClayBlock : Block
	{
		public ClayBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Clay)
		{
		}
	}
}
