namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of cauldrons.
	/// </summary>
	public interface ICauldronBuilder : IBlockBuilder
	{
	}
}
