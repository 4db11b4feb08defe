namespace Planet.Model.Map.Block.Data
{
	/// <summary>
	/// Plain block with clay material.
	/// </summary>
	public class ClayBlock : Block
	{
		public ClayBlock(byte id) : base(id, Material.BlockMaterial.Clay)
		{
		}
	}
}
