namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of fence gates.
	/// </summary>
	public interface IFenceGateBuilder : IBlockBuilder
	{
	}
}
