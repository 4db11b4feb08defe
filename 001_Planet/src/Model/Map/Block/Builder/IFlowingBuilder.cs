namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of water and lava, lowered by their flow level.
	/// </summary>
	public interface IFlowingBuilder : IBlockBuilder
	{
	}
}
