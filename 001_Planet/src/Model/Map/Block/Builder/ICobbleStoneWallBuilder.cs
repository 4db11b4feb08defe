namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of cobblestone walls.
	/// </summary>
	public interface ICobbleStoneWallBuilder : IBlockBuilder
	{
	}
}
