namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of cactus.
	/// </summary>
	public interface ICactusBuilder : IBlockBuilder
	{
	}
}
