namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of the brewing stand.
	/// </summary>
	public interface IBrewingStandBuilder : IBlockBuilder
	{
	}
}
