namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds the mesh of trap doors.
	/// </summary>
	public interface ITrapDoorBuilder : IBlockBuilder
	{
	}
}
