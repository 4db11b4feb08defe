namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of torches, leaning from their wall.
	/// </summary>
	public interface ITorchBuilder : IBlockBuilder
	{
	}
}
