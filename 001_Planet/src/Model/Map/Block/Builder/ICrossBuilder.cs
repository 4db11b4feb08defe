namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of two crossed quads, for plants and torches.
	/// </summary>
	public interface ICrossBuilder : IBlockBuilder
	{
	}
}
