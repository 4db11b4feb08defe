namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of fences joined to their neighbours.
	/// </summary>
	public interface IFenceBuilder : IBlockBuilder
	{
	}
}
