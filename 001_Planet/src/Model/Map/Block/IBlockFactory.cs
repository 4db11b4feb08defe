/*
 * Creates one block instance per method, one method for each block kind. The return types are as
 * specific as the block's class allows. Several blocks share a class and differ only as separate
 * instances. Blocks with no special class, such as cobble, bedrock, brick, moss stone and portal,
 * come back as the base Block. Callers can use a returned concrete type directly without casting
 * to reach class-specific members.
 */
using Planet.Model.Map.Block.Data;

namespace Planet.Model.Map.Block
{
	public interface IBlockFactory
	{
		StoneBlock CreateStoneBlock ();

		DirtWithGrassBlock CreateDirtWithGrassBlock ();

		DirtBlock CreateDirtBlock ();

		Block CreateCobbleBlock ();

		WoodenPlanksBlock CreateWoodenPlanksBlock ();

		Block CreateBedrockBlock ();

		/// <summary>
		/// Both water methods return FlowingBlock, as do both lava methods below.
		/// </summary>
		FlowingBlock CreateWaterBlock ();

		FlowingBlock CreateStillWaterBlock ();

		FlowingBlock CreateLavaBlock ();

		FlowingBlock CreateStillLavaBlock ();

		SandBlock CreateSandBlock ();

		GravelBlock CreateGravelBlock ();

		/// <summary>
		/// The ore methods here, together with lapis and diamond ore, share OreBlock.
		/// </summary>
		OreBlock CreateGoldOreBlock ();

		OreBlock CreateIronOreBlock ();

		OreBlock CreateCoalOreBlock ();

		LogBlock CreateLogBlock ();

		LeavesBlock CreateLeavesBlock ();

		SpongeBlock CreateSpongeBlock ();

		GlassBlock CreateGlassBlock ();

		OreBlock CreateLapisLazuliOreBlock ();

		Block CreateLapisLazuliBlock ();

		ContainerBlockDispenser CreateDispenserBlock ();

		/// <summary>
		/// Plain and red sandstone share the SandStoneBlock class.
		/// </summary>
		SandStoneBlock CreateSandStoneBlock ();

		SandStoneBlock CreateRedSandStoneBlock ();

		NoteBlock CreateNoteBlock ();

		GrassBlock CreateGrassBlock ();

		/// <summary>
		/// The dead bush comes back as a FlowerBlock, the same class as dandelion and poppy.
		/// </summary>
		FlowerBlock CreateDeadBushBlock ();

		WoolBlock CreateWoolBlock ();

		FlowerBlock CreateDandelionBlock ();

		FlowerBlock CreatePoppyBlock ();

		MushroomBlock CreateBrownMushroomBlock ();

		MushroomBlock CreateRedMushroomBlock ();

		/// <summary>
		/// Gold, iron, diamond and emerald storage blocks all return OreStorageBlock.
		/// </summary>
		OreStorageBlock CreateGoldBlock ();

		OreStorageBlock CreateIronBlock ();

		/// <summary>
		/// Each slab kind has its own single and double class, whereas all stairs share
		/// StairsBlock.
		/// </summary>
		DoubleStoneSlabBlock CreateDoubleSlabBlock ();

		StoneSlabBlock CreateSlabBlock ();

		DoubleWoodSlabBlock CreateDoubleWoodSlabBlock ();

		WoodSlabBlock CreateWoodSlabBlock ();

		RedSandstoneSlabBlock CreateRedSandstoneSlabBlock ();

		DoubleRedSandstoneSlabBlock CreateDoubleRedSandstoneSlabBlock ();

		Block CreateBrickBlock ();

		TNTBlock CreateTNTBlock ();

		BookshelfBlock CreateBookshelfBlock ();

		Block CreateMossStoneBlock ();

		ObsidianBlock CreateObsidianBlock ();

		TorchBlock CreateTorchBlock ();

		ChestBlock CreateChestBlock ();

		OreBlock CreateDiamondOreBlock ();

		OreStorageBlock CreateDiamondBlock ();

		WorkbenchBlock CreateWorkbenchBlock ();

		CropsBlock CreateCropsBlock ();

		FarmlandBlock CreateFarmlandBlock ();

		/// <summary>
		/// The furnace and the active furnace share FurnaceBlock and are distinguished only by
		/// which method created them.
		/// </summary>
		FurnaceBlock CreateFurnaceBlock ();

		FurnaceBlock CreateActiveFurnaceBlock ();

		/// <summary>
		/// The wood door, and the iron, spruce, birch and jungle doors declared further down, all
		/// return DoorBlock.
		/// </summary>
		DoorBlock CreateWoodDoorBlock ();

		LadderBlock CreateLadderBlock ();

		DoorBlock CreateIronDoorBlock ();

		RedstoneOreBlock CreateRedstoneOreBlock ();

		SnowPlateBlock CreateSnowPlateBlock ();

		IceBlock CreateIceBlock ();

		SnowBlock CreateSnowBlock ();

		CactusBlock CreateCactusBlock ();

		ClayBlock CreateClayBlock ();

		SugarCaneBlock CreateSugarCaneBlock ();

		JukeBoxBlock CreateJukeBoxBlock ();

		/// <summary>
		/// Pumpkin and jack-o'-lantern share PumpkinBlock.
		/// </summary>
		PumpkinBlock CreatePumpkinBlock ();

		NetherrackBlock CreateNetherrackBlock ();

		SoulSandBlock CreateSoulSandBlock ();

		GlowStoneBlock CreateGlowStoneBlock ();

		Block CreatePortalBlock ();

		PumpkinBlock CreateJackOLanternBlock ();

		SilverFishBlock CreateSilverFishBlock ();

		StoneBrickBlock CreateStoneBrickBlock ();

		/// <summary>
		/// Red and brown huge mushrooms share HugeMushroomBlock.
		/// </summary>
		HugeMushroomBlock CreateHugeRedMushroomBlock ();

		HugeMushroomBlock CreateHugeBrownMushroomBlock ();

		MelonBlock CreateMelonBlock ();

		/// <summary>
		/// Pumpkin and melon stems share StemBlock.
		/// </summary>
		StemBlock CreatePumpkinStemBlock ();

		StemBlock CreateMeloneStemBlock ();

		VinesBlock CreateVinesBlock ();

		MyceliumBlock CreateMyceliumBlock ();

		Block CreateNetherBrickBlock ();

		OreStorageBlock CreateEmeraldOreBlock ();

		CarrotBlock CreateCarrotBlock ();

		PotatoBlock CreatePotatoBlock ();

		/// <summary>
		/// All four fence variants return FenceBlock, and the four fence gate variants below return
		/// FenceGateBlock.
		/// </summary>
		FenceBlock CreateFenceBlock ();

		FenceBlock CreateSpruceFenceBlock ();

		FenceBlock CreateBirchFenceBlock ();

		FenceBlock CreateJungleFenceBlock ();

		StairsBlock CreateWoodStairsBlock ();

		StairsBlock CreateStoneStairsBlock ();

		StairsBlock CreateBrickStairsBlock ();

		StairsBlock CreateNetherBrickStairsBlock ();

		StairsBlock CreateStoneBrickStairsBlock ();

		StairsBlock CreateSandstoneStairsBlock ();

		StairsBlock CreateRedSandstoneStairsBlock ();

		StairsBlock CreateSpruceWoodStairsBlock ();

		StairsBlock CreateBirchWoodStairsBlock ();

		StairsBlock CreateJungleWoodStairsBlock ();

		OreStorageBlock CreateEmeraldBlock ();

		/// <summary>
		/// Wooden and iron trap doors share TrapDoorBlock.
		/// </summary>
		TrapDoorBlock CreateTrapDoorBlock ();

		TrapDoorBlock CreateIronTrapDoorBlock ();

		FenceGateBlock CreateFenceGateBlock ();

		FenceGateBlock CreateSpruceFenceGateBlock ();

		FenceGateBlock CreateBirchFenceGateBlock ();

		FenceGateBlock CreateJungleFenceGateBlock ();

		BrewingStandBlock CreateBrewingStandBlock ();

		DoorBlock CreateSpruceDoorBlock ();

		DoorBlock CreateBirchDoorBlock ();

		DoorBlock CreateJungleDoorBlock ();

		IronBars CreateIronBarsBlock ();

		GlassPane CreateGlassPaneBlock ();

		CobwebBlock CreateCobwebBlock ();

		SaplingBlock CreateSaplingBlock ();

		LilyPadBlock CreateLilyPadBlock ();

		CobbleStoneWallBlock CreateCobbleStoneWallBlock ();

		HayBaleBlock CreateHayBaleBlock ();

		CauldronBlock CreateCauldronBlock ();

		HardenedClayBlock CreateHardenedClayBlock ();

		StainedClayBlock CreateStainedClayBlock ();

		GrassPathBlock CreateGrassPathBlock ();

		BeetrootBlock CreateBeetrootBlock ();
	}
}
