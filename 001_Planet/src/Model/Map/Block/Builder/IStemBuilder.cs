namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of melon and pumpkin stems.
	/// </summary>
	public interface IStemBuilder : IBlockBuilder
	{
	}
}
