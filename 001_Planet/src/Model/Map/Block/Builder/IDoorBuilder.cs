namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of door halves.
	/// </summary>
	public interface IDoorBuilder : IBlockBuilder
	{
	}
}
