namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of cubes whose faces turn with their facing.
	/// </summary>
	public interface IDirectionalBlockBuilder : IBlockBuilder
	{
	}
}
