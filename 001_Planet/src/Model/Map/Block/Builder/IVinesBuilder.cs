namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of vines on the sides of their cell.
	/// </summary>
	public interface IVinesBuilder : IBlockBuilder
	{
	}
}
