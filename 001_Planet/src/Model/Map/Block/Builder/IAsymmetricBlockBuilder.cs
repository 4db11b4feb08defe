namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of blocks smaller than a cell, sized and turned by their metadata.
	/// </summary>
	public interface IAsymmetricBlockBuilder : IBlockBuilder
	{
	}
}
