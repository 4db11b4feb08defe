/*
 * Describes the physical traits that groups of blocks share and provides a fixed catalogue of them
 * as static instances. Each instance starts with every flag off and mobility 0. The private
 * setters are chained during static initialization, each returning the same object so one
 * expression can switch on several traits. Because those setters are private, only the catalogue
 * here can make a material with any trait on; elsewhere only the all-default kind can be created
 * through the public constructor.
 */
namespace Planet.Model.Map.Block.Material
{
    public class BlockMaterial
    {
        /// <summary>
        /// Set for Wood, HugeMushroom, WoodDoor, Leaves, Vine, Cloth, Bed and TNT.
        /// </summary>
        public bool CanBurn { get; private set; }

        /// <summary>
        /// Set for Air, Grass, Water, Lava, Portal, Vine, Snow and SnowPlate.
        /// </summary>
        public bool Replaceable { get; private set; }
        /**
        * Determines if you can replace existing block by liquid.
        */
        public bool ReplaceableByLiquid { get; private set; }
        /// <summary>
        /// 0 by default, 1 after SetNoPushMobility and 2 after SetImmovableMobility; if both are
        /// chained, the later call wins.
        /// </summary>
        public int MobilityFlag { get; private set; }
        /**
        * Determines if tool is required to harvest block. For example rock, exc.
        */

        public bool RequiresTool { get; private set; }
        /**
        * Determines whether blocks of this material block the movement of rays through themselves (mostly used for
        * leaves).
        */
        public bool IsTransparent { get; private set; }
        /// <summary>
        /// Set only for Water, Lava and Portal.
        /// </summary>
        public bool IsLiquid { get; private set; }

        public BlockMaterial()
        {
            RequiresTool = false;
            CanBurn = false;
            IsLiquid = false;
            IsTransparent = false;
            MobilityFlag = 0;
            Replaceable = false;
            ReplaceableByLiquid = false;
        }

        /// <summary>
        /// Each setter changes this instance and returns it, so several calls chain inside one
        /// field initializer.
        /// </summary>
        private BlockMaterial SetRequiresTool()
        {
            RequiresTool = true;
            return this;
        }

        private BlockMaterial SetBurning()
        {
            CanBurn = true;
            return this;
        }

        private BlockMaterial SetNoPushMobility()
        {
            MobilityFlag = 1;
            return this;
        }

        private BlockMaterial SetImmovableMobility()
        {
            MobilityFlag = 2;
            return this;
        }

        private BlockMaterial SetReplaceable()
        {
            Replaceable = true;
            return this;
        }

        private BlockMaterial SetReplaceableByLiquid()
        {
            ReplaceableByLiquid = true;
            return this;
        }

        private BlockMaterial SetTransparent()
        {
            IsTransparent = true;
            return this;
        }

        private BlockMaterial SetOpaque()
        {
            IsTransparent = false;
            return this;
        }

        private BlockMaterial SetLiquid()
        {
            IsLiquid = true;
            return this;
        }

        /// <summary>
        /// Air and Grass end up with the same flags but remain two distinct objects.
        /// </summary>
        public static readonly BlockMaterial Air = new BlockMaterial().SetReplaceable().SetTransparent();
        public static readonly BlockMaterial Grass = new BlockMaterial().SetTransparent().SetReplaceable();
        /// <summary>
        /// Ground, Sponge, Sand, Ice and Clay keep every default: opaque, not burnable, no tool
        /// needed and mobility 0.
        /// </summary>
        public static readonly BlockMaterial Ground = new BlockMaterial();
        public static readonly BlockMaterial Wood = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial HugeMushroom = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial WoodDoor = new BlockMaterial().SetBurning().SetTransparent();
        public static readonly BlockMaterial Rock = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial Iron = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial IronDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        /// <summary>
        /// Anvil, Cake and Piston are the only materials set to immovable mobility.
        /// </summary>
        public static readonly BlockMaterial Anvil = new BlockMaterial().SetRequiresTool().SetImmovableMobility();
        public static readonly BlockMaterial TrapDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        public static readonly BlockMaterial IronTrapDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        public static readonly BlockMaterial IronBars = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Fence = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial CobbleStoneWall = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Stairs = new BlockMaterial().SetTransparent();
        /// <summary>
        /// Water, Lava and Portal end up with identical flags (transparent, liquid, no-push and
        /// replaceable); only the chain order differs.
        /// </summary>
        public static readonly BlockMaterial Water = new BlockMaterial().SetTransparent().SetLiquid().
            SetNoPushMobility().SetReplaceable();
        public static readonly BlockMaterial Lava = new BlockMaterial().SetNoPushMobility().
            SetReplaceable().SetLiquid().SetTransparent();
        public static readonly BlockMaterial Portal = new BlockMaterial().SetNoPushMobility().
            SetReplaceable().SetLiquid().SetTransparent();
        public static readonly BlockMaterial Leaves = new BlockMaterial().SetBurning().SetNoPushMobility();
        /// <summary>
        /// Plants, the material VinesBlock uses, is transparent, no-push and replaceable by liquid,
        /// but not Replaceable and not burnable.
        /// </summary>
        public static readonly BlockMaterial Plants = new BlockMaterial().SetTransparent().SetNoPushMobility().SetReplaceableByLiquid();
        public static readonly BlockMaterial SugarCane = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Vine = new BlockMaterial().SetTransparent().SetBurning().
            SetNoPushMobility().SetReplaceable();
        public static readonly BlockMaterial Sponge = new BlockMaterial();
        public static readonly BlockMaterial Cloth = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial Bed = new BlockMaterial().SetBurning().SetTransparent();
        public static readonly BlockMaterial Fire = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Sand = new BlockMaterial();
        public static readonly BlockMaterial Circuits = new BlockMaterial().SetNoPushMobility();
        /// <summary>
        /// Torch ends up with the same flags as Plants.
        /// </summary>
        public static readonly BlockMaterial Torch = new BlockMaterial().SetNoPushMobility().SetTransparent().SetReplaceableByLiquid();
        public static readonly BlockMaterial Ladder = new BlockMaterial().SetNoPushMobility().SetTransparent();
        public static readonly BlockMaterial Glass = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial RedStoneLight = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial TNT = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial Coral = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial Unused = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Ice = new BlockMaterial();
        public static readonly BlockMaterial BrewingStand = new BlockMaterial().SetTransparent();
        /// <summary>
        /// Snow and SnowPlate differ only in that SnowPlate can also be replaced by liquid.
        /// </summary>
        public static readonly BlockMaterial Snow = new BlockMaterial().SetTransparent().SetReplaceable().SetNoPushMobility().SetRequiresTool();
        public static readonly BlockMaterial SnowPlate = new BlockMaterial().SetTransparent().SetReplaceable().SetNoPushMobility().SetRequiresTool().SetReplaceableByLiquid();
        public static readonly BlockMaterial CraftedSnow = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial Cactus = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Clay = new BlockMaterial();
        public static readonly BlockMaterial Pumpkin = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial DragonEgg = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial Cake = new BlockMaterial().SetImmovableMobility();
        public static readonly BlockMaterial Web = new BlockMaterial().SetRequiresTool().SetNoPushMobility().SetTransparent().SetReplaceableByLiquid();
        public static readonly BlockMaterial Piston = new BlockMaterial().SetImmovableMobility();
        public static readonly BlockMaterial Cauldron = new BlockMaterial().SetTransparent();
    }
}
