/*
 * Builds each block on demand by chaining setters onto a new instance: the id goes to the
 * constructor, then hardness, resistance, name key, texture name and fuel time where they apply.
 * Every call returns a fresh block and the factory keeps no state, so calling one method twice
 * gives two separate objects. The chain returns the base block type, so each method that promises
 * a subclass casts the chained result back to it. Any step left out of a chain keeps whatever the
 * block class itself sets or defaults to. Several blocks share a key name or texture name and
 * differ only by id or by a constructor argument.
 */
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block
{
    /// <summary>
    /// The block table: each block with the id the server sends for it, its material, hardness
    /// and resistance, the key of its name and the texture it is drawn with. Kinds told apart by
    /// metadata (planks, wool, saplings ...) are one block with sub-blocks.
    /// </summary>
    public class BlockFactory : IBlockFactory
    {
        public StoneBlock CreateStoneBlock()
        {
            // Stone and cobblestone (4) share resistance 10, but stone has the lower hardness, 1.5
            // against 2. No texture name is set in this chain.
            return (StoneBlock)new StoneBlock(1).SetHardness(1.5f).SetResistance(10f).SetKeyName("StoneBlock");
        }

        public DirtWithGrassBlock CreateDirtWithGrassBlock()
        {
            // No resistance or texture name is set here, so both come from the grass block's own
            // class or the defaults.
            return (DirtWithGrassBlock)new DirtWithGrassBlock(2).SetHardness(0.6f).SetKeyName("GrassBlock");
        }

        public DirtBlock CreateDirtBlock()
        {
            return (DirtBlock)new DirtBlock(3).SetHardness(0.5f).SetKeyName("Dirt");
        }

        public Block CreateCobbleBlock()
        {
            // Blocks with no behavior of their own use Block directly with a material, so no cast
            // is needed. Bedrock, lapis block, brick, moss stone, portal and nether brick follow
            // the same pattern.
            return new Block(4, BlockMaterial.Rock).SetHardness(2f).SetResistance(10f).SetKeyName("Cobblestone").SetTextureName("cobblestone");
        }

        public WoodenPlanksBlock CreateWoodenPlanksBlock()
        {
            // Fuel time 300 is the value every full wooden block in this table gets; the single
            // wood slab gets 150 and the sapling 100.
            return (WoodenPlanksBlock)new WoodenPlanksBlock(5).SetHardness(2f).SetResistance(5f).SetKeyName("WoodOakPlanks").SetFuelTime(300);
        }

        public Block CreateBedrockBlock()
        {
            // Besides being unbreakable, bedrock has a resistance of 6e+06, the largest in this
            // table and three thousand times obsidian's 2000.
            return new Block(7, BlockMaterial.Rock).SetBlockUnbreakable().SetResistance(6e+06f).SetKeyName("Bedrock").SetTextureName("bedrock");
        }

        public FlowingBlock CreateWaterBlock()
        {
            // Ids 8 and 9 build the same FlowingBlock with the same key, texture and third
            // argument 8; only the id separates flowing water from still water.
            return (FlowingBlock)new FlowingBlock(8, BlockMaterial.Water, 8).SetHardness(100f).SetKeyName("Water").SetTextureName("water");
        }

        public FlowingBlock CreateStillWaterBlock()
        {
            return (FlowingBlock)new FlowingBlock(9, BlockMaterial.Water, 8).SetHardness(100f).SetKeyName("Water").SetTextureName("water");
        }

        public FlowingBlock CreateLavaBlock()
        {
            // Lava mirrors water on ids 10 and 11, but passes 10 as the third constructor argument
            // instead of water's 8.
            return (FlowingBlock)new FlowingBlock(10, BlockMaterial.Lava, 10).SetHardness(100f).SetKeyName("Lava").SetTextureName("lava");
        }

        public FlowingBlock CreateStillLavaBlock()
        {
            return (FlowingBlock)new FlowingBlock(11, BlockMaterial.Lava, 10).SetHardness(100f).SetKeyName("Lava").SetTextureName("lava");
        }

        public SandBlock CreateSandBlock()
        {
            // Hardness 0.5 is shared with dirt, ice, soul sand, hay bale and the brewing stand.
            return (SandBlock)new SandBlock(12).SetHardness(0.5f).SetKeyName("Sand");
        }

        public GravelBlock CreateGravelBlock()
        {
            return (GravelBlock)new GravelBlock(13).SetHardness(0.6f).SetKeyName("Gravel").SetTextureName("gravel");
        }

        public OreBlock CreateGoldOreBlock()
        {
            // Every ore in this table takes hardness 3 and resistance 5, whichever class builds
            // it; only the id and texture name differ.
            return (OreBlock)new OreBlock(14).SetHardness(3f).SetResistance(5f).SetKeyName("GoldOre").SetTextureName("gold_ore");
        }

        public OreBlock CreateIronOreBlock()
        {
            return (OreBlock)new OreBlock(15).SetHardness(3f).SetResistance(5f).SetKeyName("IronOre").SetTextureName("iron_ore");
        }

        public OreBlock CreateCoalOreBlock()
        {
            return (OreBlock)new OreBlock(16).SetHardness(3f).SetResistance(5f).SetKeyName("CoalOre").SetTextureName("coal_ore");
        }

        public LogBlock CreateLogBlock()
        {
            // As with the planks, no texture name is set, and the fuel time of 300 matches theirs.
            return (LogBlock)new LogBlock(17).SetHardness(2f).SetKeyName("Log").SetFuelTime(300);
        }

        public LeavesBlock CreateLeavesBlock()
        {
            // Hardness 0.2 is shared with vines, snow and both huge mushroom blocks.
            return (LeavesBlock)new LeavesBlock(18).SetHardness(0.2f).SetKeyName("Leaves");
        }

        public SpongeBlock CreateSpongeBlock()
        {
            return (SpongeBlock)new SpongeBlock(19).SetHardness(0.6f).SetKeyName("Sponge");
        }

        public GlassBlock CreateGlassBlock()
        {
            // Glass passes its material explicitly; the glass pane later in this table reuses the
            // texture name glass and the same hardness 0.3.
            return (GlassBlock)new GlassBlock(20, BlockMaterial.Glass).SetHardness(0.3f).SetKeyName("Glass").SetTextureName("glass");
        }

        public OreBlock CreateLapisLazuliOreBlock()
        {
            return (OreBlock)new OreBlock(21).SetHardness(3f).SetResistance(5f).SetKeyName("LapisLazuliOre").SetTextureName("lapis_ore");
        }

        public Block CreateLapisLazuliBlock()
        {
            // Unlike the gold, iron, diamond and emerald storage blocks, the lapis block is a
            // plain Block of iron material, not an OreStorageBlock.
            return new Block(22, BlockMaterial.Iron).SetHardness(3f).SetResistance(5f).SetKeyName("LapisLazuliBlock").SetTextureName("lapis_block");
        }

        public ContainerBlockDispenser CreateDispenserBlock()
        {
            // Hardness 3.5 equals that of both furnace ids.
            return (ContainerBlockDispenser)new ContainerBlockDispenser(23).SetHardness(3.5f).SetKeyName("Dispenser");
        }

        public SandStoneBlock CreateSandStoneBlock()
        {
            return (SandStoneBlock)new SandStoneBlock(24).SetHardness(0.8f).SetKeyName("Sandstone");
        }

        public SandStoneBlock CreateRedSandStoneBlock()
        {
            // This uses the same SandStoneBlock class as id 24, but passes the texture name to the
            // constructor; id 24 uses the one-argument constructor.
            return (SandStoneBlock)new SandStoneBlock(179, "red_sandstone").SetHardness(0.8f).SetKeyName("RedSandstone");
        }

        public NoteBlock CreateNoteBlock()
        {
            // The note block is one of the few blocks that set both a texture name and a fuel time
            // in the chain.
            return (NoteBlock)new NoteBlock(25).SetHardness(0.8f).SetKeyName("NoteBlock").SetTextureName("noteblock").SetFuelTime(300);
        }

        public GrassBlock CreateGrassBlock()
        {
            // Tall grass sets no hardness, as do the flowers, mushrooms, torch, TNT, sapling, lily
            // pad, sugar cane, stems and crops, so all of them keep the block default.
            return (GrassBlock)new GrassBlock(31).SetKeyName("TallGrass").SetTextureName("tallgrass");
        }

        public FlowerBlock CreateDeadBushBlock()
        {
            // Built as a DeadBushBlock but returned through the FlowerBlock type, so callers of
            // this method see only FlowerBlock members.
            return (FlowerBlock)new DeadBushBlock(32).SetKeyName("DeadBush").SetTextureName("deadbush");
        }

        public WoolBlock CreateWoolBlock()
        {
            // Hardness 0.8 matches both sandstones and the note block.
            return (WoolBlock)new WoolBlock(35).SetHardness(0.8f).SetKeyName("Wool");
        }

        public FlowerBlock CreateDandelionBlock()
        {
            return (FlowerBlock)new FlowerBlock(37).SetKeyName("Dandelion").SetTextureName("flower_dandelion");
        }

        public FlowerBlock CreatePoppyBlock()
        {
            // The key and texture names differ here: the key is Poppy and the texture is
            // flower_rose.
            return (FlowerBlock)new FlowerBlock(38).SetKeyName("Poppy").SetTextureName("flower_rose");
        }

        public MushroomBlock CreateBrownMushroomBlock()
        {
            return (MushroomBlock)new MushroomBlock(39).SetKeyName("BrownMushroom").SetTextureName("mushroom_brown");
        }

        public MushroomBlock CreateRedMushroomBlock()
        {
            return (MushroomBlock)new MushroomBlock(40).SetKeyName("RedMushroom").SetTextureName("mushroom_red");
        }

        public OreStorageBlock CreateGoldBlock()
        {
            // Among the storage blocks, gold takes hardness 3 while iron, diamond and emerald take
            // 5, all with resistance 10.
            return (OreStorageBlock)new OreStorageBlock(41).SetHardness(3f).SetResistance(10f).SetKeyName("GoldBlock").SetTextureName("gold_block");
        }

        public OreStorageBlock CreateIronBlock()
        {
            return (OreStorageBlock)new OreStorageBlock(42).SetHardness(5f).SetResistance(10f).SetKeyName("IronBlock").SetTextureName("iron_block");
        }

        public DoubleStoneSlabBlock CreateDoubleSlabBlock()
        {
            // The double and single stone slabs share the key StoneSlab, hardness 2 and resistance
            // 10; only the id and class tell them apart.
            return (DoubleStoneSlabBlock)new DoubleStoneSlabBlock(43).SetHardness(2f).SetResistance(10f).SetKeyName("StoneSlab");
        }

        public StoneSlabBlock CreateSlabBlock()
        {
            return (StoneSlabBlock)new StoneSlabBlock(44).SetHardness(2f).SetResistance(10f).SetKeyName("StoneSlab");
        }

        public DoubleWoodSlabBlock CreateDoubleWoodSlabBlock()
        {
            // The double wood slab's fuel time equals a full plank block's 300, while the single
            // slab's 150 is half of it.
            return (DoubleWoodSlabBlock)new DoubleWoodSlabBlock(125).SetHardness(2f).SetResistance(5f).SetKeyName("OakWoodSlab").SetFuelTime(300);
        }

        public WoodSlabBlock CreateWoodSlabBlock()
        {
            return (WoodSlabBlock)new WoodSlabBlock(126).SetHardness(2f).SetResistance(5f).SetKeyName("OakWoodSlab").SetFuelTime(150);
        }

        public RedSandstoneSlabBlock CreateRedSandstoneSlabBlock()
        {
            // As with the stone (43 and 44) and wood (125 and 126) pairs, the double slab's id is
            // one below the single's: 181 and 182.
            return (RedSandstoneSlabBlock)new RedSandstoneSlabBlock(182).SetHardness(2f).SetResistance(10f).SetKeyName("RedSandstoneSlab");
        }

        public DoubleRedSandstoneSlabBlock CreateDoubleRedSandstoneSlabBlock()
        {
            return (DoubleRedSandstoneSlabBlock)new DoubleRedSandstoneSlabBlock(181).SetHardness(2f).SetResistance(10f).SetKeyName("RedSandstoneSlab");
        }

        public Block CreateBrickBlock()
        {
            return new Block(45, BlockMaterial.Rock).SetHardness(2f).SetResistance(10f).SetKeyName("Bricks").SetTextureName("brick");
        }

        public TNTBlock CreateTNTBlock()
        {
            // TNT is named by its side texture, tnt_side, and sets no hardness.
            return (TNTBlock)new TNTBlock(46).SetKeyName("TNT").SetTextureName("tnt_side");
        }

        public BookshelfBlock CreateBookshelfBlock()
        {
            return (BookshelfBlock)new BookshelfBlock(47).SetHardness(1.5f).SetKeyName("Bookshelf").SetTextureName("bookshelf").SetFuelTime(300);
        }

        public Block CreateMossStoneBlock()
        {
            return new Block(48, BlockMaterial.Rock).SetHardness(2f).SetResistance(10f).SetKeyName("MossStone").SetTextureName("cobblestone_mossy");
        }

        public ObsidianBlock CreateObsidianBlock()
        {
            // Hardness 50 is the highest in this table outside the fluids' 100.
            return (ObsidianBlock)new ObsidianBlock(49).SetHardness(50f).SetResistance(2000f).SetKeyName("Obsidian").SetTextureName("obsidian");
        }

        public TorchBlock CreateTorchBlock()
        {
            return (TorchBlock)new TorchBlock(50).SetKeyName("Torch").SetTextureName("torch_on");
        }

        public ChestBlock CreateChestBlock()
        {
            // The chest, workbench, bookshelf and jukebox burn for 300, like the other wooden
            // blocks.
            return (ChestBlock)new ChestBlock(54).SetHardness(2.5f).SetKeyName("Chest").SetFuelTime(300);
        }

        public OreBlock CreateDiamondOreBlock()
        {
            return (OreBlock)new OreBlock(56).SetHardness(3f).SetResistance(5f).SetKeyName("DiamondOre").SetTextureName("diamond_ore");
        }

        public OreStorageBlock CreateDiamondBlock()
        {
            return (OreStorageBlock)new OreStorageBlock(57).SetHardness(5f).SetResistance(10f).SetKeyName("DiamondBlock").SetTextureName("diamond_block");
        }

        public WorkbenchBlock CreateWorkbenchBlock()
        {
            return (WorkbenchBlock)new WorkbenchBlock(58).SetHardness(2.5f).SetKeyName("CraftingTable").SetFuelTime(300);
        }

        public CropsBlock CreateCropsBlock()
        {
            // Wheat (59), carrots (141), potatoes (142) and beetroots (207) set only a key name.
            return (CropsBlock)new CropsBlock(59).SetKeyName("Wheat");
        }

        public FarmlandBlock CreateFarmlandBlock()
        {
            return (FarmlandBlock)new FarmlandBlock(60).SetHardness(0.6f).SetKeyName("Farmland");
        }

        public FurnaceBlock CreateFurnaceBlock()
        {
            // The idle and active furnaces share the key Furnace and hardness 3.5; the second
            // argument is false for id 61 and true for id 62, the active one.
            return (FurnaceBlock)new FurnaceBlock(61, false).SetHardness(3.5f).SetKeyName("Furnace");
        }

        public FurnaceBlock CreateActiveFurnaceBlock()
        {
            return (FurnaceBlock)new FurnaceBlock(62, true).SetHardness(3.5f).SetKeyName("Furnace");
        }

        public DoorBlock CreateWoodDoorBlock()
        {
            // Doors take their texture name as a constructor argument instead of through
            // SetTextureName. The four wooden doors share BlockMaterial.WoodDoor and hardness 3,
            // while the iron door uses IronDoor and hardness 5.
            return (DoorBlock)new DoorBlock(64, BlockMaterial.WoodDoor, "door_wood").SetHardness(3f).SetKeyName("OakDoor");
        }

        public LadderBlock CreateLadderBlock()
        {
            return (LadderBlock)new LadderBlock(65).SetHardness(0.4f).SetKeyName("Ladder").SetTextureName("ladder").SetFuelTime(300);
        }

        public DoorBlock CreateIronDoorBlock()
        {
            return (DoorBlock)new DoorBlock(71, BlockMaterial.IronDoor, "door_iron").SetHardness(5f).SetKeyName("IronDoor");
        }

        public RedstoneOreBlock CreateRedstoneOreBlock()
        {
            return (RedstoneOreBlock)new RedstoneOreBlock(73).SetHardness(3f).SetResistance(5f).SetKeyName("RedstoneOre").SetTextureName("redstone_ore");
        }

        public SnowPlateBlock CreateSnowPlateBlock()
        {
            // The snow layer and the snow block both use the texture snow; the layer passes
            // BlockMaterial.SnowPlate and has half the snow block's hardness, 0.1 against 0.2.
            return (SnowPlateBlock)new SnowPlateBlock(78, BlockMaterial.SnowPlate).SetHardness(0.1f).SetKeyName("SnowLayer").SetTextureName("snow");
        }

        public IceBlock CreateIceBlock()
        {
            return (IceBlock)new IceBlock(79).SetHardness(0.5f).SetKeyName("Ice").SetTextureName("ice");
        }

        public SnowBlock CreateSnowBlock()
        {
            return (SnowBlock)new SnowBlock(80).SetHardness(0.2f).SetKeyName("Snow").SetTextureName("snow");
        }

        public CactusBlock CreateCactusBlock()
        {
            return (CactusBlock)new CactusBlock(81).SetHardness(0.4f).SetKeyName("Cactus");
        }

        public ClayBlock CreateClayBlock()
        {
            return (ClayBlock)new ClayBlock(82).SetHardness(0.6f).SetKeyName("Clay").SetTextureName("clay");
        }

        public SugarCaneBlock CreateSugarCaneBlock()
        {
            // The key is SugarCane while the texture name is reeds.
            return (SugarCaneBlock)new SugarCaneBlock(83).SetKeyName("SugarCane").SetTextureName("reeds");
        }

        public JukeBoxBlock CreateJukeBoxBlock()
        {
            return (JukeBoxBlock)new JukeBoxBlock(84).SetHardness(2f).SetResistance(10f).SetKeyName("Jukebox").SetFuelTime(300);
        }

        public PumpkinBlock CreatePumpkinBlock()
        {
            // The pumpkin (86) uses the one-argument constructor; the jack-o'-lantern (91) passes
            // its face texture as the second argument.
            return (PumpkinBlock)new PumpkinBlock(86).SetHardness(1f).SetKeyName("Pumpkin");
        }

        public NetherrackBlock CreateNetherrackBlock()
        {
            return (NetherrackBlock)new NetherrackBlock(87).SetHardness(0.4f).SetKeyName("Netherrack").SetTextureName("netherrack");
        }

        public SoulSandBlock CreateSoulSandBlock()
        {
            return (SoulSandBlock)new SoulSandBlock(88).SetHardness(0.5f).SetKeyName("SoulSand").SetTextureName("soul_sand");
        }

        public GlowStoneBlock CreateGlowStoneBlock()
        {
            return (GlowStoneBlock)new GlowStoneBlock(89).SetHardness(0.3f).SetKeyName("Glowstone").SetTextureName("glowstone");
        }

        public Block CreatePortalBlock()
        {
            // The portal is unbreakable like bedrock but sets no resistance.
            return new Block(90, BlockMaterial.Portal).SetBlockUnbreakable().SetKeyName("Portal").SetTextureName("portal");
        }

        public PumpkinBlock CreateJackOLanternBlock()
        {
            return (PumpkinBlock)new PumpkinBlock(91, "pumpkin_face_on").SetHardness(1f).SetKeyName("JackOLantern");
        }

        public SilverFishBlock CreateSilverFishBlock()
        {
            // The key is MonsterEgg and the block is drawn with the stone texture.
            return (SilverFishBlock)new SilverFishBlock(97).SetHardness(0.75f).SetKeyName("MonsterEgg").SetTextureName("stone");
        }

        public StoneBrickBlock CreateStoneBrickBlock()
        {
            return (StoneBrickBlock)new StoneBrickBlock(98).SetHardness(1.5f).SetResistance(10f).SetKeyName("StoneBricks");
        }

        public HugeMushroomBlock CreateHugeRedMushroomBlock()
        {
            // The red huge mushroom takes id 100, and the brown one takes 99.
            return (HugeMushroomBlock)new HugeMushroomBlock(100).SetHardness(0.2f).SetKeyName("HugeRedMushroom");
        }

        public HugeMushroomBlock CreateHugeBrownMushroomBlock()
        {
            return (HugeMushroomBlock)new HugeMushroomBlock(99).SetHardness(0.2f).SetKeyName("HugeBrownMushroom");
        }

        public MelonBlock CreateMelonBlock()
        {
            return (MelonBlock)new MelonBlock(103).SetHardness(1f).SetKeyName("Melon");
        }

        public StemBlock CreatePumpkinStemBlock()
        {
            // The second argument, 86, is the id CreatePumpkinBlock gives the pumpkin; the melon
            // stem likewise passes 103, the id CreateMelonBlock uses.
            return (StemBlock)new StemBlock(104, 86).SetKeyName("PumpkinStem");
        }

        public StemBlock CreateMeloneStemBlock()
        {
            return (StemBlock)new StemBlock(105, 103).SetKeyName("MelonStem");
        }

        public VinesBlock CreateVinesBlock()
        {
            return (VinesBlock)new VinesBlock(106).SetHardness(0.2f).SetKeyName("Vines").SetTextureName("vine");
        }

        public MyceliumBlock CreateMyceliumBlock()
        {
            return (MyceliumBlock)new MyceliumBlock(110).SetHardness(0.6f).SetKeyName("Mycelium");
        }

        public Block CreateNetherBrickBlock()
        {
            return new Block(112, BlockMaterial.Rock).SetHardness(2f).SetResistance(10f).SetKeyName("NetherBrick").SetTextureName("nether_brick");
        }

        public OreStorageBlock CreateEmeraldOreBlock()
        {
            return (OreStorageBlock)new OreStorageBlock(129).SetHardness(3f).SetResistance(5f).SetKeyName("EmeraldOre").SetTextureName("emerald_ore");
        }

        public CarrotBlock CreateCarrotBlock()
        {
            return (CarrotBlock)new CarrotBlock(141).SetKeyName("Carrots");
        }

        public PotatoBlock CreatePotatoBlock()
        {
            return (PotatoBlock)new PotatoBlock(142).SetKeyName("Potatoes");
        }

        public FenceBlock CreateFenceBlock()
        {
            // Fences, fence gates and wooden stairs set a planks texture matching their wood and a
            // fuel time of 300. The fences take ids 85 and 188 to 190.
            return (FenceBlock)new FenceBlock(85).SetHardness(2f).SetResistance(5f).SetKeyName("OakFence").SetTextureName("planks_oak").SetFuelTime(300);
        }

        public FenceBlock CreateSpruceFenceBlock()
        {
            return (FenceBlock)new FenceBlock(188).SetHardness(2f).SetResistance(5f).SetKeyName("SpruceFence").SetTextureName("planks_spruce").SetFuelTime(300);
        }

        public FenceBlock CreateBirchFenceBlock()
        {
            return (FenceBlock)new FenceBlock(189).SetHardness(2f).SetResistance(5f).SetKeyName("BirchFence").SetTextureName("planks_birch").SetFuelTime(300);
        }

        public FenceBlock CreateJungleFenceBlock()
        {
            return (FenceBlock)new FenceBlock(190).SetHardness(2f).SetResistance(5f).SetKeyName("JungleFence").SetTextureName("planks_jungle").SetFuelTime(300);
        }

        public StairsBlock CreateWoodStairsBlock()
        {
            // Each stair sets the texture of the block it is made of, for example cobblestone for
            // id 67 and stonebrick for id 109. Only the wooden stairs get a fuel time.
            return (StairsBlock)new StairsBlock(53).SetHardness(2f).SetResistance(5f).SetKeyName("OakWoodStairs").SetTextureName("planks_oak").SetFuelTime(300);
        }

        public StairsBlock CreateStoneStairsBlock()
        {
            return (StairsBlock)new StairsBlock(67).SetHardness(2f).SetResistance(10f).SetKeyName("CobblestoneStairs").SetTextureName("cobblestone");
        }

        public StairsBlock CreateBrickStairsBlock()
        {
            return (StairsBlock)new StairsBlock(108).SetHardness(2f).SetResistance(10f).SetKeyName("BrickStairs").SetTextureName("brick");
        }

        public StairsBlock CreateNetherBrickStairsBlock()
        {
            return (StairsBlock)new StairsBlock(114).SetHardness(2f).SetResistance(10f).SetKeyName("NetherBrickStairs").SetTextureName("nether_brick");
        }

        public StairsBlock CreateStoneBrickStairsBlock()
        {
            return (StairsBlock)new StairsBlock(109).SetHardness(1.5f).SetResistance(10f).SetKeyName("StoneBrickStairs").SetTextureName("stonebrick");
        }

        public StairsBlock CreateSandstoneStairsBlock()
        {
            // The sandstone stairs and red sandstone stairs keep the default resistance, unlike
            // the stone-type stairs' 10.
            return (StairsBlock)new StairsBlock(128).SetHardness(0.8f).SetKeyName("SandstoneStairs").SetTextureName("sandstone_top");
        }

        public StairsBlock CreateRedSandstoneStairsBlock()
        {
            return (StairsBlock)new StairsBlock(180).SetHardness(0.8f).SetKeyName("RedSandstoneStairs").SetTextureName("red_sandstone_top");
        }

        public StairsBlock CreateSpruceWoodStairsBlock()
        {
            return (StairsBlock)new StairsBlock(134).SetHardness(2f).SetResistance(5f).SetKeyName("SpruceWoodStairs").SetTextureName("planks_spruce").SetFuelTime(300);
        }

        public StairsBlock CreateBirchWoodStairsBlock()
        {
            return (StairsBlock)new StairsBlock(135).SetHardness(2f).SetResistance(5f).SetKeyName("BirchWoodStairs").SetTextureName("planks_birch").SetFuelTime(300);
        }

        public StairsBlock CreateJungleWoodStairsBlock()
        {
            return (StairsBlock)new StairsBlock(136).SetHardness(2f).SetResistance(5f).SetKeyName("JungleWoodStairs").SetTextureName("planks_jungle").SetFuelTime(300);
        }

        public OreStorageBlock CreateEmeraldBlock()
        {
            return (OreStorageBlock)new OreStorageBlock(133).SetHardness(5f).SetResistance(10f).SetKeyName("EmeraldBlock").SetTextureName("emerald_block");
        }

        public TrapDoorBlock CreateTrapDoorBlock()
        {
            // The wooden trapdoor burns for 300; the iron one (167) has no fuel time and hardness
            // 5.
            return (TrapDoorBlock)new TrapDoorBlock(96, BlockMaterial.TrapDoor, "trapdoor").SetHardness(3f).SetKeyName("Trapdoor").SetFuelTime(300);
        }

        public TrapDoorBlock CreateIronTrapDoorBlock()
        {
            return (TrapDoorBlock)new TrapDoorBlock(167, BlockMaterial.IronTrapDoor, "iron_trapdoor").SetHardness(5f).SetKeyName("IronTrapdoor");
        }

        public FenceGateBlock CreateFenceGateBlock()
        {
            // The gates use ids 107 and 183 to 185, with the same hardness, resistance and fuel
            // time as the fences.
            return (FenceGateBlock)new FenceGateBlock(107).SetHardness(2f).SetResistance(5f).SetKeyName("OakFenceGate").SetTextureName("planks_oak").SetFuelTime(300);
        }

        public FenceGateBlock CreateSpruceFenceGateBlock()
        {
            return (FenceGateBlock)new FenceGateBlock(183).SetHardness(2f).SetResistance(5f).SetKeyName("SpruceFenceGate").SetTextureName("planks_spruce").SetFuelTime(300);
        }

        public FenceGateBlock CreateBirchFenceGateBlock()
        {
            return (FenceGateBlock)new FenceGateBlock(184).SetHardness(2f).SetResistance(5f).SetKeyName("BirchFenceGate").SetTextureName("planks_birch").SetFuelTime(300);
        }

        public FenceGateBlock CreateJungleFenceGateBlock()
        {
            return (FenceGateBlock)new FenceGateBlock(185).SetHardness(2f).SetResistance(5f).SetKeyName("JungleFenceGate").SetTextureName("planks_jungle").SetFuelTime(300);
        }

        public BrewingStandBlock CreateBrewingStandBlock()
        {
            return (BrewingStandBlock)new BrewingStandBlock(117, BlockMaterial.BrewingStand).SetHardness(0.5f).SetKeyName("BrewingStand");
        }

        public DoorBlock CreateSpruceDoorBlock()
        {
            return (DoorBlock)new DoorBlock(193, BlockMaterial.WoodDoor, "door_spruce").SetHardness(3f).SetKeyName("SpruceDoor");
        }

        public DoorBlock CreateBirchDoorBlock()
        {
            return (DoorBlock)new DoorBlock(194, BlockMaterial.WoodDoor, "door_birch").SetHardness(3f).SetKeyName("BirchDoor");
        }

        public DoorBlock CreateJungleDoorBlock()
        {
            return (DoorBlock)new DoorBlock(195, BlockMaterial.WoodDoor, "door_jungle").SetHardness(3f).SetKeyName("JungleDoor");
        }

        public IronBars CreateIronBarsBlock()
        {
            // Iron bars pass BlockMaterial.IronBars with hardness 5 and resistance 10, the same
            // values as the iron block.
            return (IronBars)new IronBars(101, BlockMaterial.IronBars).SetHardness(5f).SetResistance(10f).SetKeyName("IronBars").SetTextureName("iron_bars");
        }

        public GlassPane CreateGlassPaneBlock()
        {
            return (GlassPane)new GlassPane(102).SetHardness(0.3f).SetKeyName("GlassPane").SetTextureName("glass");
        }

        public CobwebBlock CreateCobwebBlock()
        {
            // Id 30 is the value BlockEnum.Cobweb holds, so item code comparing against that
            // constant matches this block.
            return (CobwebBlock)new CobwebBlock(30, BlockMaterial.Web).SetHardness(4f).SetKeyName("Cobweb").SetTextureName("web");
        }

        public SaplingBlock CreateSaplingBlock()
        {
            // Fuel time 100 is the lowest in this table.
            return (SaplingBlock)new SaplingBlock(6).SetKeyName("OakSapling").SetFuelTime(100);
        }

        public LilyPadBlock CreateLilyPadBlock()
        {
            // The lily pad passes BlockMaterial.Plants explicitly, while the other plants use
            // their class's one-argument constructor.
            return (LilyPadBlock)new LilyPadBlock(111, BlockMaterial.Plants).SetKeyName("LilyPad").SetTextureName("waterlily");
        }

        public CobbleStoneWallBlock CreateCobbleStoneWallBlock()
        {
            return (CobbleStoneWallBlock)new CobbleStoneWallBlock(139).SetHardness(2f).SetResistance(10f).SetKeyName("CobblestoneWall");
        }

        public HayBaleBlock CreateHayBaleBlock()
        {
            return (HayBaleBlock)new HayBaleBlock(170).SetHardness(0.5f).SetKeyName("HayBale");
        }

        public CauldronBlock CreateCauldronBlock()
        {
            return (CauldronBlock)new CauldronBlock(118, BlockMaterial.Cauldron).SetHardness(2f).SetKeyName("Cauldron").SetTextureName("cauldron");
        }

        public HardenedClayBlock CreateHardenedClayBlock()
        {
            // Hardened clay (172) and stained clay (159) share hardness 1.25 and resistance 7;
            // only the hardened one names a texture.
            return (HardenedClayBlock)new HardenedClayBlock(172).SetHardness(1.25f).SetResistance(7f).SetKeyName("HardenedClay").SetTextureName("hardened_clay");
        }

        public StainedClayBlock CreateStainedClayBlock()
        {
            return (StainedClayBlock)new StainedClayBlock(159).SetHardness(1.25f).SetResistance(7f).SetKeyName("StainedClay");
        }

        public GrassPathBlock CreateGrassPathBlock()
        {
            // Id 208 is the highest in this table, and hardness 0.65 sits between dirt's 0.5 and
            // grass's 0.6 on one side and sandstone's 0.8 on the other.
            return (GrassPathBlock)new GrassPathBlock(208).SetHardness(0.65f).SetKeyName("GrassPath");
        }

        public BeetrootBlock CreateBeetrootBlock()
        {
            return (BeetrootBlock)new BeetrootBlock(207).SetKeyName("Beetroots");
        }
    }
}
