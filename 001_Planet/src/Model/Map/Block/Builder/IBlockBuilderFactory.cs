/*
 * Creates block builders, with one factory method per geometry style, from simple blocks to doors,
 * stairs, fences, panes, flowing blocks and vines. Every method returns the common IBlockBuilder
 * interface, so a caller picks a builder by the shape it needs and then drives it only through
 * Build, BuildTool and Vertices.
 */
namespace Planet.Model.Map.Block.Builder
{
	public interface IBlockBuilderFactory
	{
		IBlockBuilder CreateSimpleBlockBuilder ();

		IBlockBuilder CreateDoorBlockBuilder ();

		IBlockBuilder CreateBrewingStandBlockBuilder ();

		IBlockBuilder CreateLogBlockBuilder ();

		IBlockBuilder CreateTrapBlockBuilder ();

		IBlockBuilder CreateCrossBuilder ();

		IBlockBuilder CreateTorchBuilder ();

		IBlockBuilder CreateFlowingBuilder ();

		IBlockBuilder CreateFenceBuilder ();

		IBlockBuilder CreateCobbleStoneWallBuilder ();

		IBlockBuilder CreateFenceGateBuilder ();

		IBlockBuilder CreateAsymmetricBuilder ();

		IBlockBuilder CreateSnowPlateBuilder ();

		IBlockBuilder CreateGridBuilder ();

		IBlockBuilder CreateDirectionalBlockBuilder ();

		IBlockBuilder CreateStairsBlockBuilder ();

		IBlockBuilder CreateCrossPaneBuilder ();

		IBlockBuilder CreateCactusBuilder ();

		IBlockBuilder CreateStemBuilder ();

		IBlockBuilder CreateHayBaleBlockBuilder ();

		IBlockBuilder CreateCauldronBuilder ();

		IBlockBuilder CreateVinesBuilder ();
	}
}
