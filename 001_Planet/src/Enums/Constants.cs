/*
 * Holds the client's fixed settings: preference key names, object paths under "UI Root",
 * localisation sheet names, network timeouts and limits, and the game server table. The static
 * constructor builds the server table once by joining a locale prefix to each default host and
 * pairing it with a port. It leaves Islands out when IsUndergroundBuild is true. Callers then read
 * copies of single entries, read all entries, or replace entries through SetServerAddress. Two
 * properties build new option lists from localised text on every read.
 */
using System;
using Planet.Tools;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Planet.Enums
{
	public static class Constants
	{
		/// <summary>
		/// Stored preference key names. The string, not the member name, is the key, and some
		/// differ, such as AkkaServerAddress with "AkkaServerAdres" or IsStartedFirstTime with
		/// "StartedFirstTime". Changing a string makes lookups use a different key from values
		/// already saved.
		/// </summary>
		public class Prefs
		{
			public const string AdsShowPref = "AdsShow";
			public const string AkkaServerAddress = "AkkaServerAdres";
			public const string AkkaServerAuthId = "AkkaServerAuthId";
			public const string AkkaServerAuthKey = "AkkaServerAuthKey";
			public const string ApplicationIsStarted = "ApplicationIsStarted";
			public const string Autojump = "Autojump";
			public const string BuildNumber = "BuildNumber";
			public const string ChatMessageColor = "ChatMessageColor";
			public const string ChunkLoadRadiusPref = "ChunkLoadRadius";
			public const string CreativeGamesMoved = "CreativeGamesMoved";
			public const string DarkAreaBrightness = "DarkAreaBrightness";
			public const string EnableSkies = "EnableSkies";
			public const string FancyGraphics = "FancyGraphics";
			public const string FieldOfView = "FieldOfView";
			public const string FPSPref = "FPS";
			public const string GamesStarted = "GamesStarted";
			public const string HideMovePad = "HideMovePad";
			public const string HotKeysPref = "HotKeys";
			public const string InvertYAxisPref = "InvertYAxis";
			public const string IsFlying = "IsFlying";
			public const string IsStartedFirstTime = "StartedFirstTime";
			public const string LastMapPositionX = "LastMapPositionX";
			public const string LastMapPositionY = "LastMapPositionY";
			public const string LastShownTip = "LastShownTip";
			public const string LeftHandedMode = "LeftHandedMode";
			public const string MusicValuePref = "MusicValue";
			public const string PlayerNamePref = "PlayerName";
			public const string RateUsPeriod = "RateUsPeriod";
			public const string Rated = "Rated";
			public const string SkinPref = "Skin";
			public const string SkinPackPref = "SkinPack";
			public const string SoundValuePref = "SoundValue";
			public const string FacebookIdKey = "FacebookIdKey";
			public const string FacebookNameKey = "FacebookNameKey";
			public const string LastSessionType = "LastSessionType";
			public const string SplitControlsMode = "SplitControlsMode";
			public const string EulaAccepted = "EulaAccepted";
			public const string AutoHideMyChunks = "AutoHideMyChunks";
			public const string Language = "Language";
			public const string UniqueIdentifier = "UniqueIdentifier";
			public const string DisableNight = "DisableNight";
			public const string DeferredPurchasesPref = "DeferredPurchases";
			public const string IOSDeferredPurchasesPref = "IOSDeferredPurchases";
			public const string TexturePack = "TexturePack";
			public const string LastGameType = "LastGameType";
			public const string LastMapType = "LastMapType";
			public const string SpawnZoneWarningAlwaysShow = "SpawnZoneWarningAlwaysShow";
			public const string TutorialEnabled = "TutorialEnabled";
			public const string NotificationEnabled = "NotificationEnabled";
			public const string NotificationIds = "NotificationIds";
			public const string CreativeSpawnZoneWarningAlwaysShow = "CreativeSpawnZoneWarningAlwaysShow";
			public const string ClosestAvailableChunkAlertShow = "ClosestAvailableChunkAlertShow";
			public const string ChangesRollbackWarningAlwaysShow = "ChangesRollbackWarningAlwaysShow";
			public const string EnableAutoHighlightMyChunks = "EnableAutoHighlightMyChunks";
			public const string HorizontalMovementMode = "HorizontalMovementMode";
			public const string BannerAdsCallsCount = "BannerAdsCallsCount";
			public const string FullscreenAdsCallsCount = "FullscreenAdsCallsCount";
			public const string RewardedAdsCallsCount = "RewardedAdsCallsCount";
			public const string EnableChat = "EnableChat";
			public const string ParentalControlEmail = "ParentalControlEmail";
			public const string ParentalControlPassword = "ParentalControlPassword";
			public const string ParentalControlConfirmationCode = "ParentalControlConfirmationCode";
			public const string EnableThirdPersonCamera = "EnableThirdPersonCamera";
			public const string ThirdPersonCameraDistance = "ThirdPersonCameraDistance";
			public const string HadEverRentedChunk = "HadEverRentedChunk";
            public const string EnableFPS = "EnableFPS";
            public const string EnableAverageFPS = "EnableAverageFPS";
		}

		/// <summary>
		/// Slash-separated object paths rooted at "UI Root", except ActiveRootObject, which is a
		/// single name. Nested entries repeat their parent's path, so renaming a node means
		/// updating every string that contains it.
		/// </summary>
		public static class Uniject
		{
			public const string UiRoot = "UI Root";
			public const string UiRootGame = "UI Root/Game";
			public const string UiRootItemGO = "UI Root/ItemGO";
			public const string UiRootGameHUD = "UI Root/Game/HUD";
			public const string UiRootGameWindows = "UI Root/Game/Windows";
			public const string UiRootGameSurvival = "UI Root/Game/Survival";
			public const string UiRootMainMenu = "UI Root/MainMenu";
			public const string UiRootModalWindowsPanel = "UI Root/ModalWindowsPanel";
			public const string UiRootShared = "UI Root/Shared";
			public const string UiRootToolbox = "UI Root/Game/Toolbox";
			public const string UiRootToolboxChest = "UI Root/Game/Toolbox/ChestWindow";
			public const string ActiveRootObject = "ActiveGameObject";
			public const string UiRootTutorial = "UI Root/Tutorial";
            public const string UiRootTutorialOutline = "UI Root/Tutorial/Outline";

        }

		/// <summary>
		/// Names of localisation sheets. StatusEffects is a mutable static field, not a const, so
		/// it cannot appear where C# needs a compile-time constant, such as a switch case label or
		/// an attribute argument.
		/// </summary>
		public class SheetNames
		{
			public const string ActionErrors = "ActionErrors";
			public const string Blocks = "Blocks";
			public const string Friendship = "Friendship";
			public const string Common = "Common";
			public const string ChunkRent = "ChunkRent";
			public const string Errors = "Errors";
			public const string Game = "Game";
			public const string Items = "Items";
			public const string MainMenu = "MainMenu";
			public const string Messages = "Messages";
			public const string OnlineHelpWindow = "OnlineHelpWindow";
			public const string Options = "Options";
			public const string Potions = "Potions";
			public const string Tips = "Tips";
			public const string Windows = "Windows";
			public const string Recipes = "Recipes";
			public const string Survival = "Survival";
			public const string Tutorial = "Tutorial";
			public const string Store = "Store";
			public const string Skins = "Skins";
			public const string ParentalControl = "ParentalControl";
			public const string Brewing = "Brewing";
			public const string Mobs = "Mobs";
			public const string DamageType = "DamageType";
			public static string StatusEffects = "StatusEffects";
		}

		/// <summary>
		/// Both creative and survival servers default to port 443. These readonly fields are set by
		/// their initializers, which run before the static constructor body reads them.
		/// </summary>
		public static readonly int AkkaServerPort = 443;
		public static readonly int SurvivalAkkaServerPort = 443;
		/// <summary>
		/// Each default host gets a locale prefix and a dot in front of it. With a prefix "p",
		/// Original becomes "p.original.gameservers.example".
		/// </summary>
		public static readonly string CreativeOriginalAkkaServerDefaultHost = "original.gameservers.example";
		public static readonly string CreativeIslandsAkkaServerDefaultHost = "islands.gameservers.example";
		public static readonly string SurvivalAkkaServerDefaultHost = "survival.gameservers.example";
		public const string DefaultSkinPackName = "Default";
		public const string ScriptsGOName = "Scripts";
		/// <summary>
		/// Mutable static, unlike the constants around it. It is separate from Prefs.RateUsPeriod,
		/// which is only a key name.
		/// </summary>
		public static int RateUsPeriod = 10;

		/// <summary>
		/// Maps each game type to a host and port pair. It is filled by the static constructor and
		/// changed only through SetServerAddress. A type with no entry makes GetServerAddress throw
		/// KeyNotFoundException.
		/// </summary>
		private static Dictionary<GlobalGameType, Couple<string, int>> _servers;

		
		/// <summary>
		/// Runs once, after all static field initializers, so the host and port fields above are
		/// already set when the table is built.
		/// </summary>
		static Constants()
		{
			// The prefix is read only here, at type initialisation, so hosts keep it until
			// SetServerAddress replaces an entry.
			var localePrefix = Tools.Tools.GetLocalePrefix ();
            var servers = new Dictionary<GlobalGameType, Couple<string, int>>
            { { GlobalGameType.Original, new Couple<string, int>(String.Format("{0}.{1}", localePrefix, CreativeOriginalAkkaServerDefaultHost), AkkaServerPort) } };
            // Read during type initialisation, so its value at that moment decides whether Islands
            // starts out in the table.
            if (!IsUndergroundBuild)
            {
                servers.Add(GlobalGameType.Islands, new Couple<string, int>(String.Format("{0}.{1}", localePrefix, CreativeIslandsAkkaServerDefaultHost), AkkaServerPort));
            }
            // Survival takes its own port constant, while both creative types share
            // AkkaServerPort.
            servers.Add(GlobalGameType.Survival, new Couple<string, int>(String.Format("{0}.{1}", localePrefix, SurvivalAkkaServerDefaultHost), SurvivalAkkaServerPort));



            // The field is assigned only after every entry has been added.
            _servers = servers;
		}

	    /// <summary>
	    /// Only code inside this class can change it. Its value when the static constructor runs is
	    /// what shapes the server table.
	    /// </summary>
	    public static bool IsUndergroundBuild { get; private set; }

	    public static bool IsModeratorClientBuild { get; private set; }

		#region Servers

		/// <summary>
		/// Returns a new Couple built from the stored entry's First and Second, not the stored
		/// instance itself. A missing type throws KeyNotFoundException.
		/// </summary>
		public static Couple<string, int> GetServerAddress(GlobalGameType globalGameType)
		{
			var address = _servers[globalGameType];
			return new Couple<string, int>(address.First, address.Second);
		}

		/// <summary>
		/// Returns the stored Couple instances themselves, not copies, in the dictionary's
		/// enumeration order, which Dictionary does not guarantee.
		/// </summary>
		public static List<Couple<string, int>> GetServerAddresses()
		{
			return _servers.Select(t => t.Value).ToList();
		}

		/// <summary>
		/// The indexer adds the type if it is absent or replaces the existing entry. It stores the
		/// given instance directly, so it can also add Islands after startup.
		/// </summary>
		public static void SetServerAddress(Couple<string, int> address, GlobalGameType gameType)
		{
			_servers[gameType] = address;
		}

		#endregion

        /// <summary>
        /// Builds a new dictionary on every read, so the labels pick up the current LangResources
        /// text each time. Keys are seconds, with int.MaxValue standing for the Unlimited option.
        /// For example, key 15 gets the label "15 " followed by the localised seconds word.
        /// </summary>
        public static IndexedDictionary<int, string> AutoHideRentedChunksOptionValues
        {
            get
            {
                return new IndexedDictionary<int, string>
                {
                    { 10, string.Concat("10 ", LangResources.ChunkRent.Seconds) },
                    { 15, string.Concat("15 ", LangResources.ChunkRent.Seconds) },
                    { 20, string.Concat("20 ", LangResources.ChunkRent.Seconds) },
                    { 25, string.Concat("25 ", LangResources.ChunkRent.Seconds) },
                    { 30, string.Concat("30 ", LangResources.ChunkRent.Seconds) },
                    { int.MaxValue, LangResources.ChunkRent.Unlimited }
                };
            }
        }

        public const int MinChunkRentPeriod = 1;
		public const float ResizeIndexForDesktopApp = 0.75f;
		public const int TtlHorizontalOffsetForDesktopApp = 29;
		public const int TargetFrameRateInGame = 60;
		/// <summary>
		/// A value of 0 means no receive limit, while connect and send are bounded in milliseconds.
		/// </summary>
		public const int ReceiveTimeout = 0; // infinite
		public const int ConnectTimeout = 10000; // 10 seconds
		public const int SendTimeout = 5000; // Send 5 seconds
		/// <summary>
		/// Upper bound on reconnect attempts before giving up.
		/// </summary>
		public const int MaxReconnectAttemptsCount = 6;
		public const int MinChunkletRadius = 2;
		/// <summary>
		/// Field of view range is 30 to 110, and the default of 60 lies inside it.
		/// </summary>
		public const int MinFieldOfView = 30;
		public const int MaxFieldOfView = 110;
		public const int DefaultFieldOfView = 60;
		/// <summary>
		/// Tolerance for comparing float values.
		/// </summary>
		public const float EpsilonFloat = 0.001f;
		public const float ThirdPersonInteractionAngle = 160.0f;
		public const float LODcoef = 0.5f;
		public const string ProblemReportServerUrl = "http://problemreports.gameservers.example";

		/// <summary>
		/// Parental control passwords must be 4 to 10 characters long. The confirmation code has a
		/// fixed length of 4.
		/// </summary>
		public const int MinParentalControlPasswordLength = 4;
		public const int MaxParentalControlPasswordLength = 10;
		public const int ParentalControlConfirmationCodeLength = 4;

		/// <summary>
		/// Keys are option indexes, not distances. Index 1 is labelled 2 meters, 2 is 5 meters and
		/// 3 is 10 meters, so key 2 means 5 meters. A new dictionary is built on each read.
		/// </summary>
		public static IndexedDictionary<int, string> ThirdCameraDistanceValues 
		{
			get {
                return new IndexedDictionary<int, string>
                {
                    { 1, string.Concat("2 ", LangResources.Options.Meters) },
                    { 2, string.Concat("5 ", LangResources.Options.Meters) },
                    { 3, string.Concat("10 ", LangResources.Options.Meters) }
                };
			}
		}

        /// <summary>
        /// A const, so C# copies 38 into any assembly that reads it at compile time.
        /// Prefs.BuildNumber is only the key name for a stored value.
        /// </summary>
        public const int BuildNumber = 38;
	}
}
