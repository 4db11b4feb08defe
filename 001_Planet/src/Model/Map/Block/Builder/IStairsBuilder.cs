namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of stairs.
	/// </summary>
	public interface IStairsBuilder : IBlockBuilder
	{
	}
}
