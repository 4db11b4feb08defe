namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of glass panes and iron bars.
	/// </summary>
	public interface ICrossPaneBuilder : IBlockBuilder
	{
	}
}
