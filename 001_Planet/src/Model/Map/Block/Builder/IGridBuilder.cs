namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of crops drawn as a grid of quads.
	/// </summary>
	public interface IGridBuilder : IBlockBuilder
	{
	}
}
