namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of hay bales turned along their axis.
	/// </summary>
	public interface IHayBaleBlockBuilder : IBlockBuilder
	{
	}
}
