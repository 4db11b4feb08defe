/*
 * Gives the rest of the program named access to LangTable's texts, one class per section. In the
 * classes with string properties, each read calls LangTable.Get with a literal key and that
 * class's section name. Nothing is cached, so a read made after SetLanguage already gives the new
 * language. Blocks, Items and Potions hold only const keys, and their caller passes the section to
 * LangTable.Get itself. Every class has a protected constructor and only static members, so all of
 * them are used through the class name.
 */
namespace Planet.Enums.LangResources
{
    /// <summary>
    /// The "ActionErrors" texts in the current language.
    /// </summary>
    public class ActionErrors
    {
        /// <summary>
        /// Protected rather than private, so the class cannot be created with new from outside but
        /// can still be derived from. The texts are static, so reading them needs neither an
        /// instance nor a subclass.
        /// </summary>
        protected ActionErrors()
        {
        }

        /// <summary>
        /// The lookup key is "ActionErrors/BasementNotSpecified". The current language is searched
        /// first, then English. Only when both miss does the caller get the key spelled as words,
        /// here "Basement not specified".
        /// </summary>
        public static string BasementNotSpecified { get { return LangTable.Get("BasementNotSpecified", "ActionErrors"); } }
        public static string BlockReplacement { get { return LangTable.Get("BlockReplacement", "ActionErrors"); } }
        /// <summary>
        /// The key is a literal string, not derived from the property name, so renaming the
        /// property still reads "CantLeaveMapInBattle". A key changed here must match the
        /// [ActionErrors] entries of every loaded table, or the fallback text "Cant leave map in
        /// battle" shows instead.
        /// </summary>
        public static string CantLeaveMapInBattle { get { return LangTable.Get("CantLeaveMapInBattle", "ActionErrors"); } }
        public static string IllegalBasement { get { return LangTable.Get("IllegalBasement", "ActionErrors"); } }
        public static string IllegalBlockPosition { get { return LangTable.Get("IllegalBlockPosition", "ActionErrors"); } }
        public static string ImmutableBlock { get { return LangTable.Get("ImmutableBlock", "ActionErrors"); } }
        public static string InvalidBlockData { get { return LangTable.Get("InvalidBlockData", "ActionErrors"); } }
        public static string InvalidBlockIndex { get { return LangTable.Get("InvalidBlockIndex", "ActionErrors"); } }
        public static string InvalidBlockType { get { return LangTable.Get("InvalidBlockType", "ActionErrors"); } }
        public static string InvalidPlayerPosition { get { return LangTable.Get("InvalidPlayerPosition", "ActionErrors"); } }
        public static string InvalidRequest { get { return LangTable.Get("InvalidRequest", "ActionErrors"); } }
        public static string InvalidTeleportPosition { get { return LangTable.Get("InvalidTeleportPosition", "ActionErrors"); } }
        public static string NonsubscribedChunk { get { return LangTable.Get("NonsubscribedChunk", "ActionErrors"); } }
        public static string OutOfArrows { get { return LangTable.Get("OutOfArrows", "ActionErrors"); } }
        /// <summary>
        /// When no table has this key, it is split wherever a lower-case letter or digit meets a
        /// capital. "PrivateChunkPutBlockRestriction" becomes "Private chunk put block
        /// restriction", with every word after the first lowered.
        /// </summary>
        public static string PrivateChunkPutBlockRestriction { get { return LangTable.Get("PrivateChunkPutBlockRestriction", "ActionErrors"); } }
        public static string PutBlockDistanceExceeded { get { return LangTable.Get("PutBlockDistanceExceeded", "ActionErrors"); } }
        public static string PutBlockFailed { get { return LangTable.Get("PutBlockFailed", "ActionErrors"); } }
        public static string SpawnZoneRestriction { get { return LangTable.Get("SpawnZoneRestriction", "ActionErrors"); } }
        public static string UseBlockFailed { get { return LangTable.Get("UseBlockFailed", "ActionErrors"); } }
        /// <summary>
        /// Each read takes LangTable's lock for the lookup, so these texts can be read on one
        /// thread while another loads a table or switches the language.
        /// </summary>
        public static string UserNotLoggedIn { get { return LangTable.Get("UserNotLoggedIn", "ActionErrors"); } }
    }

    /// <summary>
    /// The keys of the "Blocks" texts; read a text with <see cref="LangTable.Get"/>.
    /// </summary>
    public class Blocks
    {
        /// <summary>
        /// This class holds keys only, and nothing in it reads LangTable. A block's name is shown
        /// with LangTable.Get(Blocks.Dirt, "Blocks"). Passing a different section searches that
        /// section instead.
        /// </summary>
        protected Blocks()
        {
        }

        /// <summary>
        /// Being const, each key is copied into every place that uses it at compile time, and it
        /// may stand in switch cases and attribute arguments. Changing a value here takes effect in
        /// another assembly only after that assembly is rebuilt.
        /// </summary>
        public const string AcaciaWoodSlab = "AcaciaWoodSlab";
        public const string Andesite = "Andesite";
        public const string BirchLeaves = "BirchLeaves";
        public const string BirchWoodSlab = "BirchWoodSlab";
        public const string ChiseledStoneBrick = "ChiseledStoneBrick";
        public const string CoarseDirt = "CoarseDirt";
        public const string CrackedStoneBrick = "CrackedStoneBrick";
        public const string DarkOakWoodSlab = "DarkOakWoodSlab";
        public const string Diorite = "Diorite";
        public const string Dirt = "Dirt";
        public const string Granite = "Granite";
        public const string HugeBrownMushroom = "HugeBrownMushroom";
        public const string HugeMushroomCap = "HugeMushroomCap";
        public const string HugeMushroomStem = "HugeMushroomStem";
        public const string HugeRedMushroom = "HugeRedMushroom";
        public const string JungleLeaves = "JungleLeaves";
        public const string JungleWoodSlab = "JungleWoodSlab";
        public const string MossyStoneBrick = "MossyStoneBrick";
        public const string OakLeaves = "OakLeaves";
        public const string OakWoodSlab = "OakWoodSlab";
        public const string Podzol = "Podzol";
        public const string PolishedAndesite = "PolishedAndesite";
        public const string PolishedDiorite = "PolishedDiorite";
        public const string PolishedGranite = "PolishedGranite";
        public const string Sponge = "Sponge";
        public const string SpruceLeaves = "SpruceLeaves";
        public const string SpruceWoodSlab = "SpruceWoodSlab";
        /// <summary>
        /// A key missing from every table reads with each word but the first lowered. For example,
        /// "StainedClayLightBlue" gives "Stained clay light blue".
        /// </summary>
        public const string StainedClayBlack = "StainedClayBlack";
        public const string StainedClayBlue = "StainedClayBlue";
        public const string StainedClayBrown = "StainedClayBrown";
        public const string StainedClayCyan = "StainedClayCyan";
        public const string StainedClayGreen = "StainedClayGreen";
        public const string StainedClayGrey = "StainedClayGrey";
        public const string StainedClayLightBlue = "StainedClayLightBlue";
        public const string StainedClayLightGrey = "StainedClayLightGrey";
        public const string StainedClayLime = "StainedClayLime";
        public const string StainedClayMagenta = "StainedClayMagenta";
        public const string StainedClayOrange = "StainedClayOrange";
        public const string StainedClayPink = "StainedClayPink";
        public const string StainedClayPurple = "StainedClayPurple";
        public const string StainedClayRed = "StainedClayRed";
        public const string StainedClayWhite = "StainedClayWhite";
        public const string StainedClayYellow = "StainedClayYellow";
        public const string StoneBlock = "StoneBlock";
        public const string StoneBrick = "StoneBrick";
        /// <summary>
        /// These keys differ from the plain slab keys only by the Upper prefix. Each needs its own
        /// table entry, since the lookup is exact and never strips or adds a prefix.
        /// </summary>
        public const string UpperAcaciaWoodSlab = "UpperAcaciaWoodSlab";
        public const string UpperBirchWoodSlab = "UpperBirchWoodSlab";
        public const string UpperDarkOakWoodSlab = "UpperDarkOakWoodSlab";
        public const string UpperJungleWoodSlab = "UpperJungleWoodSlab";
        public const string UpperOakWoodSlab = "UpperOakWoodSlab";
        public const string UpperSpruceWoodSlab = "UpperSpruceWoodSlab";
        public const string WetSponge = "WetSponge";
        /// <summary>
        /// The fallback for "WoodBirchPlanks" is "Wood birch planks", so the word order of the key
        /// shows as it stands whenever a table lacks the entry.
        /// </summary>
        public const string WoodBirch = "WoodBirch";
        public const string WoodBirchPlanks = "WoodBirchPlanks";
        public const string WoodJungle = "WoodJungle";
        public const string WoodJunglePlanks = "WoodJunglePlanks";
        public const string WoodOak = "WoodOak";
        public const string WoodOakPlanks = "WoodOakPlanks";
        public const string WoodSpruce = "WoodSpruce";
        public const string WoodSprucePlanks = "WoodSprucePlanks";
        public const string Wool = "Wool";
        public const string WoolBlack = "WoolBlack";
        public const string WoolBlue = "WoolBlue";
        public const string WoolBrown = "WoolBrown";
        public const string WoolCyan = "WoolCyan";
        public const string WoolGreen = "WoolGreen";
        public const string WoolGrey = "WoolGrey";
        public const string WoolLightBlue = "WoolLightBlue";
        public const string WoolLightGrey = "WoolLightGrey";
        public const string WoolLime = "WoolLime";
        public const string WoolMagenta = "WoolMagenta";
        public const string WoolOrange = "WoolOrange";
        public const string WoolPink = "WoolPink";
        public const string WoolPurple = "WoolPurple";
        public const string WoolRed = "WoolRed";
        public const string WoolYellow = "WoolYellow";
    }

    /// <summary>
    /// The "Brewing" texts in the current language.
    /// </summary>
    public class Brewing
    {
        /// <summary>
        /// Protected like the other section classes. Brewing's three labels are read as
        /// Brewing.Fuel, Brewing.Ingredient and Brewing.Result.
        /// </summary>
        protected Brewing()
        {
        }

        /// <summary>
        /// BrewingSlots numbers the fuel slot 4. This section has one Fuel text, and one Result
        /// text set against that enum's three result slots, Result0 to Result2.
        /// </summary>
        public static string Fuel { get { return LangTable.Get("Fuel", "Brewing"); } }
        public static string Ingredient { get { return LangTable.Get("Ingredient", "Brewing"); } }
        public static string Result { get { return LangTable.Get("Result", "Brewing"); } }
    }

    /// <summary>
    /// The "ChunkRent" texts in the current language.
    /// </summary>
    public class ChunkRent
    {
        /// <summary>
        /// The ChunkRent texts are read through their properties. Each read builds "ChunkRent/"
        /// plus the key before looking it up.
        /// </summary>
        protected ChunkRent()
        {
        }

        public static string AutohideMyChunks { get { return LangTable.Get("AutohideMyChunks", "ChunkRent"); } }
        public static string ChatExpired { get { return LangTable.Get("ChatExpired", "ChunkRent"); } }
        public static string ChatExpiring { get { return LangTable.Get("ChatExpiring", "ChunkRent"); } }
        public static string ChunkList { get { return LangTable.Get("ChunkList", "ChunkRent"); } }
        public static string Expired { get { return LangTable.Get("Expired", "ChunkRent"); } }
        public static string Expiring { get { return LangTable.Get("Expiring", "ChunkRent"); } }
        public static string HideMyChunks { get { return LangTable.Get("HideMyChunks", "ChunkRent"); } }
        public static string RentChunk { get { return LangTable.Get("RentChunk", "ChunkRent"); } }
        public static string RentTimeExpired { get { return LangTable.Get("RentTimeExpired", "ChunkRent"); } }
        /// <summary>
        /// With no entry in either table, this reads "Rent time less than hour", because the
        /// fallback only splits and lowers the key and adds no words.
        /// </summary>
        public static string RentTimeLessThanHour { get { return LangTable.Get("RentTimeLessThanHour", "ChunkRent"); } }
        public static string RentTimeManyDays { get { return LangTable.Get("RentTimeManyDays", "ChunkRent"); } }
        public static string Seconds { get { return LangTable.Get("Seconds", "ChunkRent"); } }
        public static string ShowMyChunks { get { return LangTable.Get("ShowMyChunks", "ChunkRent"); } }
        public static string SpawnZoneBuild { get { return LangTable.Get("SpawnZoneBuild", "ChunkRent"); } }
        /// <summary>
        /// Both a single-word key such as "Unlimited" and a multi-word key like "RentTimeManyDays"
        /// go through the same lookup. Only the fallback differs: the first reads as itself, the
        /// second as "Rent time many days".
        /// </summary>
        public static string Unlimited { get { return LangTable.Get("Unlimited", "ChunkRent"); } }
    }

    /// <summary>
    /// The "Common" texts in the current language.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Common groups general labels under the "Common" section. The same key in another section
        /// is a separate entry.
        /// </summary>
        protected Common()
        {
        }

        public static string BackToGame { get { return LangTable.Get("BackToGame", "Common"); } }
        public static string Coins { get { return LangTable.Get("Coins", "Common"); } }
        public static string CreativeMode { get { return LangTable.Get("CreativeMode", "Common"); } }
        public static string Done { get { return LangTable.Get("Done", "Common"); } }
        public static string FilterChatWindow { get { return LangTable.Get("FilterChatWindow", "Common"); } }
        public static string Free { get { return LangTable.Get("Free", "Common"); } }
        public static string GameMode { get { return LangTable.Get("GameMode", "Common"); } }
        public static string Map { get { return LangTable.Get("Map", "Common"); } }
        /// <summary>
        /// Short keys such as "No" and "Yes" fall back to themselves unchanged, since the first
        /// word keeps its case. A missing "Common/No" still shows "No".
        /// </summary>
        public static string No { get { return LangTable.Get("No", "Common"); } }
        public static string Options { get { return LangTable.Get("Options", "Common"); } }
        public static string PlayersList { get { return LangTable.Get("PlayersList", "Common"); } }
        public static string Price { get { return LangTable.Get("Price", "Common"); } }
        public static string QuitToTitle { get { return LangTable.Get("QuitToTitle", "Common"); } }
        public static string Respawn { get { return LangTable.Get("Respawn", "Common"); } }
        public static string Skin { get { return LangTable.Get("Skin", "Common"); } }
        public static string Start { get { return LangTable.Get("Start", "Common"); } }
        public static string SurvivalMode { get { return LangTable.Get("SurvivalMode", "Common"); } }
        public static string Yes { get { return LangTable.Get("Yes", "Common"); } }
        public static string You { get { return LangTable.Get("You", "Common"); } }
        public static string YouHave { get { return LangTable.Get("YouHave", "Common"); } }
    }

    /// <summary>
    /// The "Errors" texts in the current language.
    /// </summary>
    public class Errors
    {
        /// <summary>
        /// Errors has two texts. Both go through the same current-then-English lookup as every
        /// other section.
        /// </summary>
        protected Errors()
        {
        }

        /// <summary>
        /// A null or empty key would give an empty string, but every key here is a non-empty
        /// literal. So a read returns empty only when a loaded table maps the key to an empty text,
        /// as a line "BadWord=" would.
        /// </summary>
        public static string BadWord { get { return LangTable.Get("BadWord", "Errors"); } }
        public static string InvalidChatMessage { get { return LangTable.Get("InvalidChatMessage", "Errors"); } }
    }

    /// <summary>
    /// The "Friendship" texts in the current language.
    /// </summary>
    public class Friendship
    {
        /// <summary>
        /// The Friendship texts are read through properties below. Each property's key is a literal
        /// that must appear under [Friendship] in a table.
        /// </summary>
        protected Friendship()
        {
        }

        public static string AddFriend { get { return LangTable.Get("AddFriend", "Friendship"); } }
        public static string Approve { get { return LangTable.Get("Approve", "Friendship"); } }
        public static string ApproveInfo { get { return LangTable.Get("ApproveInfo", "Friendship"); } }
        public static string Deny { get { return LangTable.Get("Deny", "Friendship"); } }
        public static string ChatDisabled { get { return LangTable.Get("ChatDisabled", "Friendship"); } }
        public static string ChatIsEmpty { get { return LangTable.Get("ChatIsEmpty", "Friendship"); } }
        public static string DenyInfo { get { return LangTable.Get("DenyInfo", "Friendship"); } }
        public static string DisallowFriendlyAttack { get { return LangTable.Get("DisallowFriendlyAttack", "Friendship"); } }
        /// <summary>
        /// Friendship.EnterMessage and Messages.EnterMessage share a key but not a section. They
        /// are stored as "Friendship/EnterMessage" and "Messages/EnterMessage" and can hold
        /// different texts.
        /// </summary>
        public static string EnterMessage { get { return LangTable.Get("EnterMessage", "Friendship"); } }
        public static string EnterNickname { get { return LangTable.Get("EnterNickname", "Friendship"); } }
        public static string FriendIsOnline { get { return LangTable.Get("FriendIsOnline", "Friendship"); } }
        public static string FriendsFilter { get { return LangTable.Get("FriendsFilter", "Friendship"); } }
        public static string FriendshipCancelled { get { return LangTable.Get("FriendshipCancelled", "Friendship"); } }
        public static string FriendshipRequested { get { return LangTable.Get("FriendshipRequested", "Friendship"); } }
        public static string NoUsers { get { return LangTable.Get("NoUsers", "Friendship"); } }
        public static string OnlineFilter { get { return LangTable.Get("OnlineFilter", "Friendship"); } }
        public static string PendingFilter { get { return LangTable.Get("PendingFilter", "Friendship"); } }
        public static string PendingUsersNotification { get { return LangTable.Get("PendingUsersNotification", "Friendship"); } }
        public static string RequestInfo { get { return LangTable.Get("RequestInfo", "Friendship"); } }
        public static string SelectFriend { get { return LangTable.Get("SelectFriend", "Friendship"); } }
        /// <summary>
        /// Without a table entry, this reads "Select friend parental control". The fallback turns
        /// every capital-led part into its own lower-case word.
        /// </summary>
        public static string SelectFriendParentalControl { get { return LangTable.Get("SelectFriendParentalControl", "Friendship"); } }
        public static string Teleport { get { return LangTable.Get("Teleport", "Friendship"); } }
        public static string UserAcceptedFriendship { get { return LangTable.Get("UserAcceptedFriendship", "Friendship"); } }
        public static string UserDeniedFriendship { get { return LangTable.Get("UserDeniedFriendship", "Friendship"); } }
        public static string UserInfo { get { return LangTable.Get("UserInfo", "Friendship"); } }
        public static string UserInfoWithPosition { get { return LangTable.Get("UserInfoWithPosition", "Friendship"); } }
        public static string UsersNotFound { get { return LangTable.Get("UsersNotFound", "Friendship"); } }
        public static string WindowName { get { return LangTable.Get("WindowName", "Friendship"); } }
    }

    /// <summary>
    /// The "Game" texts in the current language.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// The Game texts include the four compass directions and two TTL formats. Each is looked
        /// up under "Game" on every read.
        /// </summary>
        protected Game()
        {
        }

        public static string CreativeSpawnOccupiedZoneLeave { get { return LangTable.Get("CreativeSpawnOccupiedZoneLeave", "Game"); } }
        public static string East { get { return LangTable.Get("East", "Game"); } }
        public static string GameMenu { get { return LangTable.Get("GameMenu", "Game"); } }
        public static string Inventory { get { return LangTable.Get("Inventory", "Game"); } }
        public static string North { get { return LangTable.Get("North", "Game"); } }
        public static string South { get { return LangTable.Get("South", "Game"); } }
        /// <summary>
        /// Without a table entry, the key splits before a capital that is followed by a lower-case
        /// letter, and all-capital words keep their case. So "TTLDaysHours" reads "TTL days hours".
        /// </summary>
        public static string TTLDaysHours { get { return LangTable.Get("TTLDaysHours", "Game"); } }
        public static string TTLHoursMinutes { get { return LangTable.Get("TTLHoursMinutes", "Game"); } }
        public static string West { get { return LangTable.Get("West", "Game"); } }
    }

    /// <summary>
    /// The keys of the "Items" texts; read a text with <see cref="LangTable.Get"/>.
    /// </summary>
    public class Items
    {
        /// <summary>
        /// Items keys work like Blocks keys. Show one with LangTable.Get(Items.Bow, "Items").
        /// Nothing here fixes the section for the caller.
        /// </summary>
        protected Items()
        {
        }

        public const string Apple = "Apple";
        public const string Arrow = "Arrow";
        public const string Beetroot = "Beetroot";
        public const string BeetrootSeeds = "BeetrootSeeds";
        public const string BeetrootSoup = "BeetrootSoup";
        public const string BirchDoor = "BirchDoor";
        public const string BlazePowder = "BlazePowder";
        public const string BlazeRod = "BlazeRod";
        public const string Bone = "Bone";
        public const string BoneMeal = "BoneMeal";
        public const string Bow = "Bow";
        public const string Bowl = "Bowl";
        public const string Bread = "Bread";
        public const string BrewingStand = "BrewingStand";
        public const string Brick = "Brick";
        public const string BucketEmpty = "BucketEmpty";
        public const string BucketLava = "BucketLava";
        public const string BucketMilk = "BucketMilk";
        public const string BucketWater = "BucketWater";
        public const string CactusGreen = "CactusGreen";
        public const string Carrot = "Carrot";
        public const string Cauldron = "Cauldron";
        public const string Charcoal = "Charcoal";
        public const string Clay = "Clay";
        public const string Clownfish = "Clownfish";
        public const string Coal = "Coal";
        public const string CocoaBeans = "CocoaBeans";
        /// <summary>
        /// Keys are matched exactly and with case, so "CookedChiken" must be spelled this way under
        /// [Items] in a table for its text to be found.
        /// </summary>
        public const string CookedChiken = "CookedChiken";
        public const string CookedFish = "CookedFish";
        public const string CookedMutton = "CookedMutton";
        public const string CookedPorkchop = "CookedPorkchop";
        public const string CookedPotato = "CookedPotato";
        public const string CookedRabbit = "CookedRabbit";
        public const string CookedSalmon = "CookedSalmon";
        public const string CyanDye = "CyanDye";
        public const string DandelionYellow = "DandelionYellow";
        public const string DiamondAxe = "DiamondAxe";
        public const string DiamondBoots = "DiamondBoots";
        public const string DiamondChest = "DiamondChest";
        public const string DiamondHelmet = "DiamondHelmet";
        public const string DiamondHoe = "DiamondHoe";
        public const string DiamondIngot = "DiamondIngot";
        public const string DiamondLegs = "DiamondLegs";
        public const string DiamondPickAxe = "DiamondPickAxe";
        public const string DiamondShovel = "DiamondShovel";
        public const string DiamondSword = "DiamondSword";
        public const string Egg = "Egg";
        public const string EnchantedGoldenApple = "EnchantedGoldenApple";
        public const string Feather = "Feather";
        public const string FermentedSpiderEye = "FermentedSpiderEye";
        public const string Flint = "Flint";
        public const string FlintAndSteel = "FlintAndSteel";
        public const string GhastTear = "GhastTear";
        public const string GlassBottle = "GlassBottle";
        public const string GlisteringMelon = "GlisteringMelon";
        public const string GlowstoneDust = "GlowstoneDust";
        public const string GoldAxe = "GoldAxe";
        public const string GoldBoots = "GoldBoots";
        public const string GoldChest = "GoldChest";
        public const string GoldHelmet = "GoldHelmet";
        public const string GoldHoe = "GoldHoe";
        public const string GoldIngot = "GoldIngot";
        public const string GoldLegs = "GoldLegs";
        public const string GoldNugget = "GoldNugget";
        public const string GoldPickAxe = "GoldPickAxe";
        public const string GoldShovel = "GoldShovel";
        public const string GoldSword = "GoldSword";
        public const string GoldenApple = "GoldenApple";
        public const string GoldenCarrot = "GoldenCarrot";
        public const string GrayDye = "GrayDye";
        public const string Gunpowder = "Gunpowder";
        public const string InkSac = "InkSac";
        public const string IronAxe = "IronAxe";
        public const string IronBoots = "IronBoots";
        public const string IronChest = "IronChest";
        public const string IronDoor = "IronDoor";
        public const string IronHelmet = "IronHelmet";
        public const string IronHoe = "IronHoe";
        public const string IronIngot = "IronIngot";
        public const string IronLegs = "IronLegs";
        public const string IronPickAxe = "IronPickAxe";
        public const string IronShovel = "IronShovel";
        public const string IronSword = "IronSword";
        public const string JungleDoor = "JungleDoor";
        public const string LapisLazuli = "LapisLazuli";
        public const string Leather = "Leather";
        public const string LeatherBoots = "LeatherBoots";
        public const string LeatherChest = "LeatherChest";
        public const string LeatherHelmet = "LeatherHelmet";
        public const string LeatherLegs = "LeatherLegs";
        public const string LightBlueDye = "LightBlueDye";
        public const string LightGrayDye = "LightGrayDye";
        public const string LimeDye = "LimeDye";
        public const string MagentaDye = "MagentaDye";
        public const string MagmaCream = "MagmaCream";
        public const string MelonSeeds = "MelonSeeds";
        public const string MelonSlice = "MelonSlice";
        public const string MushroomStew = "MushroomStew";
        public const string NetherWart = "NetherWart";
        public const string OrangeDye = "OrangeDye";
        public const string PinkDye = "PinkDye";
        public const string PoisonousPotato = "PoisonousPotato";
        public const string Potato = "Potato";
        public const string Pufferfish = "Pufferfish";
        public const string PumpkinPie = "PumpkinPie";
        public const string PumpkinSeeds = "PumpkinSeeds";
        public const string PurpleDye = "PurpleDye";
        public const string RabbitFoot = "RabbitFoot";
        public const string RabbitHide = "RabbitHide";
        public const string RabbitStew = "RabbitStew";
        public const string RawBeef = "RawBeef";
        public const string RawChiken = "RawChiken";
        public const string RawFish = "RawFish";
        public const string RawMutton = "RawMutton";
        public const string RawPorkchop = "RawPorkchop";
        public const string RawRabbit = "RawRabbit";
        public const string RawSalmon = "RawSalmon";
        public const string RedstoneDust = "RedstoneDust";
        public const string RoseRed = "RoseRed";
        public const string RottenFlash = "RottenFlash";
        public const string Seeds = "Seeds";
        public const string Shears = "Shears";
        public const string Slimeball = "Slimeball";
        public const string Snowball = "Snowball";
        public const string SpiderEye = "SpiderEye";
        public const string SpruceDoor = "SpruceDoor";
        public const string Steak = "Steak";
        public const string Stick = "Stick";
        public const string StoneAxe = "StoneAxe";
        public const string StoneHoe = "StoneHoe";
        public const string StonePickAxe = "StonePickAxe";
        public const string StoneShovel = "StoneShovel";
        public const string StoneSword = "StoneSword";
        public const string String = "String";
        public const string Sugar = "Sugar";
        public const string SugarCane = "SugarCane";
        public const string TeleportScroll = "TeleportScroll";
        /// <summary>
        /// "Unknown" is an ordinary key. A table needs an [Items] entry for it, like any other key,
        /// or it reads as "Unknown".
        /// </summary>
        public const string Unknown = "Unknown";
        public const string Wheat = "Wheat";
        public const string WoodAxe = "WoodAxe";
        public const string WoodDoor = "WoodDoor";
        public const string WoodHoe = "WoodHoe";
        public const string WoodPickAxe = "WoodPickAxe";
        public const string WoodShovel = "WoodShovel";
        public const string WoodSword = "WoodSword";
    }

    /// <summary>
    /// The "Messages" texts in the current language.
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// Messages holds longer texts. Each is fetched anew on every read, so after a language
        /// switch the next read gives the new language.
        /// </summary>
        protected Messages()
        {
        }

        public static string ArrowDescriptionSurvival { get { return LangTable.Get("ArrowDescriptionSurvival", "Messages"); } }
        public static string ChangesRollback { get { return LangTable.Get("ChangesRollback", "Messages"); } }
        public static string ChangesRollbackMessage { get { return LangTable.Get("ChangesRollbackMessage", "Messages"); } }
        public static string ChunkExpirationNotification { get { return LangTable.Get("ChunkExpirationNotification", "Messages"); } }
        public static string ChunkExpiredNotification { get { return LangTable.Get("ChunkExpiredNotification", "Messages"); } }
        public static string CreativeModeDescription { get { return LangTable.Get("CreativeModeDescription", "Messages"); } }
        public static string EmailForFeedback { get { return LangTable.Get("EmailForFeedback", "Messages"); } }
        /// <summary>
        /// Without an entry, this reads "Enter average FPS interval". The split before "Interval"
        /// keeps FPS whole, and FPS stays upper-case because it is an all-capital word longer than
        /// one letter.
        /// </summary>
        public static string EnterAverageFPSInterval { get { return LangTable.Get("EnterAverageFPSInterval", "Messages"); } }
        public static string EnterChunkTitle { get { return LangTable.Get("EnterChunkTitle", "Messages"); } }
        public static string EnterMessage { get { return LangTable.Get("EnterMessage", "Messages"); } }
        public static string EnterNameLabel { get { return LangTable.Get("EnterNameLabel", "Messages"); } }
        public static string EnterNameMessage { get { return LangTable.Get("EnterNameMessage", "Messages"); } }
        public static string Goal { get { return LangTable.Get("Goal", "Messages"); } }
        public static string HitPlayerInSpawnZone { get { return LangTable.Get("HitPlayerInSpawnZone", "Messages"); } }
        public static string LeftSpawnZoneMessage { get { return LangTable.Get("LeftSpawnZoneMessage", "Messages"); } }
        /// <summary>
        /// A table's text may span lines: "\n" written in a loaded line becomes a real line break
        /// in the string this returns.
        /// </summary>
        public static string NeverShown { get { return LangTable.Get("NeverShown", "Messages"); } }
        public static string PickUpInventoryIsFullWarning { get { return LangTable.Get("PickUpInventoryIsFullWarning", "Messages"); } }
        public static string ProblemReportTitle { get { return LangTable.Get("ProblemReportTitle", "Messages"); } }
        public static string ReducingChunkLoadRadius { get { return LangTable.Get("ReducingChunkLoadRadius", "Messages"); } }
        public static string RegularBonusMessage { get { return LangTable.Get("RegularBonusMessage", "Messages"); } }
        public static string RegularBonusNotification { get { return LangTable.Get("RegularBonusNotification", "Messages"); } }
        public static string ReportTheProblem { get { return LangTable.Get("ReportTheProblem", "Messages"); } }
        public static string ScreenshotName { get { return LangTable.Get("ScreenshotName", "Messages"); } }
        public static string SurvivalModeDescription { get { return LangTable.Get("SurvivalModeDescription", "Messages"); } }
    }

    /// <summary>
    /// The "Mobs" texts in the current language.
    /// </summary>
    public class Mobs
    {
        /// <summary>
        /// Mob names, for adults and young alike (Calf, Chick, Lamb, Piglet), are single-word keys.
        /// A missing one reads as the bare key.
        /// </summary>
        protected Mobs()
        {
        }

        public static string Calf { get { return LangTable.Get("Calf", "Mobs"); } }
        public static string Chick { get { return LangTable.Get("Chick", "Mobs"); } }
        public static string Chicken { get { return LangTable.Get("Chicken", "Mobs"); } }
        public static string Cow { get { return LangTable.Get("Cow", "Mobs"); } }
        public static string Creeper { get { return LangTable.Get("Creeper", "Mobs"); } }
        public static string Lamb { get { return LangTable.Get("Lamb", "Mobs"); } }
        public static string Pig { get { return LangTable.Get("Pig", "Mobs"); } }
        public static string Piglet { get { return LangTable.Get("Piglet", "Mobs"); } }
        public static string Rabbit { get { return LangTable.Get("Rabbit", "Mobs"); } }
        public static string Sheep { get { return LangTable.Get("Sheep", "Mobs"); } }
        public static string Skeleton { get { return LangTable.Get("Skeleton", "Mobs"); } }
        public static string Slime { get { return LangTable.Get("Slime", "Mobs"); } }
        public static string Spider { get { return LangTable.Get("Spider", "Mobs"); } }
        public static string Zombie { get { return LangTable.Get("Zombie", "Mobs"); } }
    }

    /// <summary>
    /// The "Options" texts in the current language.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Only two texts belong to this section. Within namespace Planet.Controller.Shared, the
        /// name Options finds the namespace Planet.Controller.Shared.Options before any
        /// using-imported type, so this class must be named in full there.
        /// </summary>
        protected Options()
        {
        }

        public static string CurrentTexturePack { get { return LangTable.Get("CurrentTexturePack", "Options"); } }
        public static string Meters { get { return LangTable.Get("Meters", "Options"); } }
    }

    /// <summary>
    /// The "ParentalControl" texts in the current language.
    /// </summary>
    public class ParentalControl
    {
        /// <summary>
        /// The ParentalControl texts label the password, e-mail and confirmation-code prompts,
        /// under the "ParentalControl" section.
        /// </summary>
        protected ParentalControl()
        {
        }

        public static string ConfirmPasswordLabel { get { return LangTable.Get("ConfirmPasswordLabel", "ParentalControl"); } }
        public static string ConfirmPasswordMessage { get { return LangTable.Get("ConfirmPasswordMessage", "ParentalControl"); } }
        public static string EnterConfirmationCode { get { return LangTable.Get("EnterConfirmationCode", "ParentalControl"); } }
        public static string EnterEmailLabel { get { return LangTable.Get("EnterEmailLabel", "ParentalControl"); } }
        public static string EnterEmailMessage { get { return LangTable.Get("EnterEmailMessage", "ParentalControl"); } }
        public static string EnterNewEmail { get { return LangTable.Get("EnterNewEmail", "ParentalControl"); } }
        public static string EnterNewPassword { get { return LangTable.Get("EnterNewPassword", "ParentalControl"); } }
        public static string EnterPasswordLabel { get { return LangTable.Get("EnterPasswordLabel", "ParentalControl"); } }
        public static string EnterPasswordMessage { get { return LangTable.Get("EnterPasswordMessage", "ParentalControl"); } }
        public static string EnterYourPassword { get { return LangTable.Get("EnterYourPassword", "ParentalControl"); } }
        /// <summary>
        /// This is stored under "ParentalControl/Name", apart from Store.Name's "Store/Name", so
        /// the two labels can differ in one language.
        /// </summary>
        public static string Name { get { return LangTable.Get("Name", "ParentalControl"); } }
        public static string ResendConfirmationCode { get { return LangTable.Get("ResendConfirmationCode", "ParentalControl"); } }
    }

    /// <summary>
    /// The keys of the "Potions" texts; read a text with <see cref="LangTable.Get"/>.
    /// </summary>
    public class Potions
    {
        /// <summary>
        /// Potions holds keys only. LangTable.Get(Potions.Water, "Potions") reads the water
        /// potion's name.
        /// </summary>
        protected Potions()
        {
        }

        public const string Awkward = "Awkward";
        public const string FireResistance = "FireResistance";
        public const string Harming = "Harming";
        public const string Healing = "Healing";
        public const string Invisibility = "Invisibility";
        public const string Leaping = "Leaping";
        public const string Luck = "Luck";
        public const string Mundane = "Mundane";
        /// <summary>
        /// Without an entry, this reads "Mundane extended". It is a separate key from "Mundane",
        /// and the lookup does not fall back from one to the other.
        /// </summary>
        public const string MundaneExtended = "MundaneExtended";
        public const string NightVision = "NightVision";
        public const string Poison = "Poison";
        public const string Regeneration = "Regeneration";
        public const string Slowness = "Slowness";
        public const string Strength = "Strength";
        public const string Swiftness = "Swiftness";
        public const string Thick = "Thick";
        public const string Water = "Water";
        public const string WaterBreathing = "WaterBreathing";
        public const string Weakness = "Weakness";
    }

    /// <summary>
    /// The "Skins" texts in the current language.
    /// </summary>
    public class Skins
    {
        /// <summary>
        /// Skins has a single text, looked up as "Skins/Default".
        /// </summary>
        protected Skins()
        {
        }

        public static string Default { get { return LangTable.Get("Default", "Skins"); } }
    }

    /// <summary>
    /// The "Store" texts in the current language.
    /// </summary>
    public class Store
    {
        /// <summary>
        /// Within namespace Planet.Controller, the name Store finds the namespace
        /// Planet.Controller.Store before any using-imported type, so this class must be named in
        /// full or through an alias there.
        /// </summary>
        protected Store()
        {
        }

        public static string BonusAmount { get { return LangTable.Get("BonusAmount", "Store"); } }
        public static string Buy { get { return LangTable.Get("Buy", "Store"); } }
        public static string BuySkinPack { get { return LangTable.Get("BuySkinPack", "Store"); } }
        public static string FreeCoins { get { return LangTable.Get("FreeCoins", "Store"); } }
        public static string Name { get { return LangTable.Get("Name", "Store"); } }
        /// <summary>
        /// Falls back to "Remove ads" when no table has it. RemoveAdsMessage is a separate key read
        /// the same way.
        /// </summary>
        public static string RemoveAds { get { return LangTable.Get("RemoveAds", "Store"); } }
        public static string RemoveAdsMessage { get { return LangTable.Get("RemoveAdsMessage", "Store"); } }
        public static string SaveAmount { get { return LangTable.Get("SaveAmount", "Store"); } }
        public static string SkinPack { get { return LangTable.Get("SkinPack", "Store"); } }
    }

    /// <summary>
    /// The "Survival" texts in the current language.
    /// </summary>
    public class Survival
    {
        /// <summary>
        /// The Survival texts cover the armor, craft and furnace labels and the status-effect
        /// headings, all under "Survival".
        /// </summary>
        protected Survival()
        {
        }

        public static string Armor { get { return LangTable.Get("Armor", "Survival"); } }
        public static string Craft { get { return LangTable.Get("Craft", "Survival"); } }
        public static string Furnace { get { return LangTable.Get("Furnace", "Survival"); } }
        public static string HitPlayer { get { return LangTable.Get("HitPlayer", "Survival"); } }
        public static string NegativeEffects { get { return LangTable.Get("NegativeEffects", "Survival"); } }
        public static string NoEffects { get { return LangTable.Get("NoEffects", "Survival"); } }
        public static string PositiveEffects { get { return LangTable.Get("PositiveEffects", "Survival"); } }
        /// <summary>
        /// Without an entry, this reads "Status effect". Like every text here, it comes first from
        /// the current language and only then from English.
        /// </summary>
        public static string StatusEffect { get { return LangTable.Get("StatusEffect", "Survival"); } }
    }

    /// <summary>
    /// The "Tutorial" texts in the current language.
    /// </summary>
    public class Tutorial
    {
        /// <summary>
        /// Tutorial numbers its craft steps in the key names. Each step is its own table entry.
        /// </summary>
        protected Tutorial()
        {
        }

        /// <summary>
        /// Digits do not start a new word in the fallback, so a missing "Craft1" reads "Craft1",
        /// not "Craft 1".
        /// </summary>
        public static string Craft1 { get { return LangTable.Get("Craft1", "Tutorial"); } }
        public static string Craft2 { get { return LangTable.Get("Craft2", "Tutorial"); } }
        public static string Craft3 { get { return LangTable.Get("Craft3", "Tutorial"); } }
        public static string Craft4 { get { return LangTable.Get("Craft4", "Tutorial"); } }
        public static string GoalComplete { get { return LangTable.Get("GoalComplete", "Tutorial"); } }
    }

    /// <summary>
    /// The "Windows" texts in the current language.
    /// </summary>
    public class Windows
    {
        /// <summary>
        /// Button and window labels shared by the dialogs, read under "Windows".
        /// </summary>
        protected Windows()
        {
        }

        public static string Cancel { get { return LangTable.Get("Cancel", "Windows"); } }
        public static string Close { get { return LangTable.Get("Close", "Windows"); } }
        /// <summary>
        /// Each property returns LangTable.Get's text unchanged. A table line "Ok=OK" would make
        /// this read "OK", and with no entry it reads "Ok".
        /// </summary>
        public static string Ok { get { return LangTable.Get("Ok", "Windows"); } }
        public static string Post { get { return LangTable.Get("Post", "Windows"); } }
        /// <summary>
        /// Without an entry, this reads "Send again". A LanguageChanged handler that reads it again
        /// picks up the new language's text.
        /// </summary>
        public static string SendAgain { get { return LangTable.Get("SendAgain", "Windows"); } }
    }

}
