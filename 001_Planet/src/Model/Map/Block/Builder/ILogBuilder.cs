namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of logs turned along their axis.
	/// </summary>
	public interface ILogBuilder : IBlockBuilder
	{
	}
}
