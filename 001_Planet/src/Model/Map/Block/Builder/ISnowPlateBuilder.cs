namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of snow layers.
	/// </summary>
	public interface ISnowPlateBuilder : IBlockBuilder
	{
	}
}
