/*
 * Registers every binding with Ninject in three lifetimes: program singletons, per-game instances
 * and a new object per request. Per-game instances are keyed on the _game object. Resolving
 * IGameProcessController by a mode name replaces that object and sets _mode before building that
 * mode's game controller, so the controller and every per-game part it pulls in come out new.
 * Interfaces whose class differs by mode get one binding per mode name, plus an unnamed one that
 * reads _mode at request time and forwards to the named one. BindSingle and BindPerGame bind a
 * class to itself with its lifetime and forward each interface to it, so all interfaces of one
 * class share one instance; BindSingle also records the class in _programWide, which the
 * action-service binding checks during a tutorial.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Game;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.LicenseVerification;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Tutorial;
using Planet.View;
using Planet.View.Entity;
using Planet.View.Factory;
using Planet.View.Game.HUD.Controls;
using Planet.View.UIRootInheritor;
using Uniject.Impl;
using UnityEngine;

namespace Planet
{
    /// <summary>
    /// The composition root: binds every interface the program resolves to the project's class
    /// for it. Services and the screens around the game live as long as the program; the parts of
    /// a game live as long as that game, since each new game process controller starts a new game
    /// scope; what factories and pools make is new each time.
    /// </summary>
    public class ApplicationModule : NinjectModule
    {
        /// <summary>
        /// The scope object of the current game: per-game bindings keep one instance for each
        /// distinct object held here. It starts as an object of its own, so per-game parts
        /// requested before any game is started share that first scope. The first game started by
        /// name replaces it, and its parts are then built anew.
        /// </summary>
        private object _game = new object();
        /// <summary>
        /// Mode of the last game started by name. Each mode-dependent interface's unnamed binding
        /// and the action-service binding read it at request time. It is creative until a game is
        /// started. Only BindGame writes it, so it keeps the last game's value after that game
        /// until another game is started.
        /// </summary>
        private string _mode = "creative";
        /// <summary>
        /// Classes registered through BindSingle, filled while Load runs. The action-service
        /// binding counts only these as program-wide. The singletons bound directly at the top of
        /// Load, such as the license check, the thread controller, the UI root and the frame rate
        /// meter, are not in it.
        /// </summary>
        private readonly HashSet<Type> _programWide = new HashSet<Type>();

        /// <summary>
        /// Ninject calls this when the module is loaded into the kernel. It only registers
        /// bindings: every ToMethod body here runs later, at the first request for its service, so
        /// all bindings exist before anything is built, and their order inside Load does not change
        /// what a request returns.
        /// </summary>
        public override void Load()
        {
            // Singleton scope belongs to this one binding. Asking for DummyLicenseVerification by
            // its class would go through a different binding and would not return this instance.
            Bind<ILicenseVerification>().To<DummyLicenseVerification>().InSingletonScope();
            // No scope: each request reads the Options property of the one OptionsService at that
            // moment. If the service ever swaps its options object, later requests get the new
            // one, while objects built earlier keep the one they were given.
            Bind<IOptions>().ToMethod(ctx => ctx.Kernel.Get<IOptionsService>().Options);
            // The account screen and the main menu outlive each game, which reaches back to them.
            BindSingle<AccountController>(typeof(IAccountController));
            // Like every BindSingle call, this adds the class to _programWide, so if either
            // controller asks for the action service during a tutorial, it gets the program's
            // ProcessActionService and not that game's LocalServer.
            BindSingle<MainMenuController>(typeof(IMainMenuController));

            // The main-thread queue runs on the engine's frames.
            Bind<IThreadController>().ToMethod(ctx =>
            {
                // Made with new and not through the kernel, so the thread controller receives no
                // injected dependencies.
                var threadController = new ThreadController();
                // Hooks the controller's Update onto the engine-event service's Update. Thanks to
                // the singleton scope this body runs once, so the handler is added once. Without
                // that scope, each request would build another thread controller and hook it too,
                // and every one of them would run on each frame.
                ctx.Kernel.Get<IUnityEventService>().Update += threadController.Update;
                return threadController;
            }).InSingletonScope();

            // The scene's UI root carries the kit's root component.
            Bind<IUIRootInheritor>().ToMethod(ctx =>
            {
                // Finds a scene object named UI Root, or creates an empty one with that name.
                // GameObject.Find returns null when nothing matches, which is what lets the ??
                // fallback run.
                var root = GameObject.Find("UI Root") ?? new GameObject("UI Root");
                // Reuses the component when the object already has one and adds one otherwise, so
                // resolving the root does not stack a second UIRootInheritor on it. Because of the
                // singleton scope, this look-up runs only at the first request.
                return root.GetComponent<UIRootInheritor>() ?? root.AddComponent<UIRootInheritor>();
            }).InSingletonScope();

            // The frame rate meter outside the Planet namespaces.
            Bind<IAverageFPS>().To<AverageFPS>().InSingletonScope();

            // The player's view by its mode's name: each mode has its own camera and animation.
            Bind<IPlayerView>().ToMethod(ctx => ctx.Kernel.Get<FPPlayerView>(
                new ConstructorArgument("cameraView", ctx.Kernel.Get<FPCameraView>()),
                new ConstructorArgument("animationView", ctx.Kernel.Get<FpAnimationView>()))).Named(PlayerViewMode.FirstPersonMode.ToString());
            // Both binding names come from the PlayerViewMode members' ToString, so a view is
            // resolved by asking for IPlayerView with mode.ToString(), and renaming an enum member
            // renames its binding. The ConstructorArgument names must match the view constructors'
            // parameter names. Neither binding has a scope, so each request builds a new player
            // view with its own camera view and animation view.
            Bind<IPlayerView>().ToMethod(ctx => ctx.Kernel.Get<TPPlayerView>(
                new ConstructorArgument("cameraView", ctx.Kernel.Get<TPCameraView>()),
                new ConstructorArgument("animationView", ctx.Kernel.Get<TpAnimationView>()))).Named(PlayerViewMode.ThirdPersonMode.ToString());

            // The controls of the game mode being played are its touch controls.
            Bind<IControlsView>().ToMethod(ctx => ctx.Kernel.Get<ITouchControlsView>());

            // The tutorial game's parts send through its own local server; what lives as long as the
            // program, and a look-up from outside injection, keep the program's action service.
            Bind<IProcessActionService>().ToMethod(ctx => _mode == "tutorial" && ctx.Request.ParentContext != null
                && !_programWide.Contains(ctx.Request.ParentContext.Implementation)
                ? (IProcessActionService) ctx.Kernel.Get<LocalServer>() : ctx.Kernel.Get<ProcessActionService>());

            // Each pooled list makes its own pool.
            Bind(typeof(IPoolableFactory<>)).To(typeof(PoolableFactory<>));

            // <generated>
            // Each game mode's game, by name.
            BindGame<Controller.Game.CreativeGameProcessController>("creative");
            // Each mode name here is also a key in BindByMode's mode list, and tutorial is also
            // the literal the action-service binding compares with. All three spellings have to
            // stay the same in every place they appear.
            BindGame<Controller.Game.SurvivalGameProcessController>("survival");
            // Starting a tutorial sets _mode to tutorial. From then on, the action-service binding
            // gives LocalServer to requesters outside _programWide, and the mode-dependent
            // interfaces take the tutorial column of each BindByMode call.
            BindGame<Controller.Game.TutorialGameProcessController>("tutorial");
            // Services and the screens around the game: one for the program.
            BindSingle<Controller.Audio.AudioController>(typeof(Controller.Audio.IAudioController));
            // Brewing recipes are built once for the program, while the craft and furnace recipe
            // services are rebuilt with each game.
            BindSingle<Controller.BrewingRecipesService>(typeof(Controller.IBrewingRecipesService));
            BindSingle<Controller.DelayedStartLauncher>(typeof(Controller.IDelayedStartLauncher));
            // The clouds sit on the one sky: each game shows the same twenty.
            BindSingle<Controller.Environment.CloudsController>(typeof(Controller.Environment.ICloudsController));
            BindSingle<Controller.Network.ConnectionService>(typeof(Controller.Network.IConnectionService));
            BindSingle<Controller.Network.PingController>(typeof(Controller.Network.IPingController));
            BindSingle<Controller.ProgressBar.ProgressBarController>(typeof(Controller.ProgressBar.IProgressBarController));
            BindSingle<Controller.Shared.AdsTools.AdsToolsController>(typeof(Controller.Shared.AdsTools.IAdsToolsController));
            BindSingle<Controller.Shared.ControlsHelp.ControlsHelpController>(typeof(Controller.Shared.ControlsHelp.IControlsHelpController));
            BindSingle<Controller.Shared.RandomButton.RandomButtonController>(typeof(Controller.Shared.RandomButton.IRandomButtonController));
            BindSingle<Controller.Shared.Spinner.SpinnerController>(typeof(Controller.Shared.Spinner.ISpinnerController));
            BindSingle<Controller.Shared.TopNotification.TopNotificationController>(typeof(Controller.Shared.TopNotification.ITopNotificationController));
            BindSingle<Controller.Shared.Windows.ChatInputWindow.ChatInputWindowController>(typeof(Controller.Shared.Windows.ChatInputWindow.IChatInputWindowController));
            BindSingle<Controller.Shared.Windows.DialogCheckboxWindow.DialogCheckboxWindowController>(typeof(Controller.Shared.Windows.DialogCheckboxWindow.IDialogCheckboxWindowController));
            BindSingle<Controller.Shared.Windows.DialogWindow.DialogWindowController>(typeof(Controller.Shared.Windows.DialogWindow.IDialogWindowController));
            BindSingle<Controller.Shared.Windows.InputWindow.InputWindowController>(typeof(Controller.Shared.Windows.InputWindow.IInputWindowController));
            BindSingle<Controller.Shared.Windows.MessageWindow.MessageWindowController>(typeof(Controller.Shared.Windows.MessageWindow.IMessageWindowController));
            BindSingle<Controller.Shared.Windows.ReportProblemWindow.ReportProblemWindowController>(typeof(Controller.Shared.Windows.ReportProblemWindow.IReportProblemWindowController));
            BindSingle<Controller.Shared.Windows.ScreenshotWindow.ScreenshotWindowController>(typeof(Controller.Shared.Windows.ScreenshotWindow.IScreenshotWindowController));
            BindSingle<Controller.Shared.Windows.SliderWindow.SliderWindowController>(typeof(Controller.Shared.Windows.SliderWindow.ISliderWindowController));
            BindSingle<Controller.Shared.Windows.ThreeButtonsDialogWindow.ThreeButtonsDialogWindowController>(typeof(Controller.Shared.Windows.ThreeButtonsDialogWindow.IThreeButtonsDialogWindowController));
            BindSingle<Controller.Store.BuyStoreItemWindow.BuyStoreItemWindowController>(typeof(Controller.Store.BuyStoreItemWindow.IBuyStoreItemWindowController));
            BindSingle<Controller.TimeController>(typeof(Controller.ITimeController));
            BindSingle<Controller.ViewControllerFactory>(typeof(Controller.IViewControllerFactory));
            // The atlas, its factory and its resources are built once and kept across games, while
            // the block set and block factory bound per game are rebuilt with each new game.
            BindSingle<Model.Atlas.Atlas>(typeof(Model.Atlas.IAtlas));
            BindSingle<Model.Atlas.AtlasFactory>(typeof(Model.Atlas.IAtlasFactory));
            BindSingle<Model.Atlas.AtlasResources>(typeof(Model.Atlas.IAtlasResources));
            BindSingle<Model.Audio.Audio>(typeof(Model.Audio.IAudio));
            // The chunklet objects' pool outlives a game, so the next game takes them up again.
            BindSingle<Model.Map.ChunkletGameObjectFactory>(typeof(Model.Map.IChunkletGameObjectFactory));
            BindSingle<Model.Network.Protobuf.Action.ActionFactory>(typeof(Model.Network.Protobuf.Action.IActionFactory));
            BindSingle<Model.Network.Protobuf.ProtoEventFactory>(typeof(Model.Network.Protobuf.IProtoEventFactory));
            BindSingle<Model.Network.Protobuf.ProtoEventParser>(typeof(Model.Network.Protobuf.IProtoEventParser));
            BindSingle<Model.Options.Account>(typeof(Model.Options.IAccount));
            // The one Options instance is reached by its class or as IEditableOptions. Plain
            // IOptions is resolved through OptionsService's property instead, so whether both give
            // the same object depends on what that property returns.
            BindSingle<Model.Options.Options>(typeof(Model.Options.IEditableOptions));
            BindSingle<Model.Options.RentedChunk>(typeof(Model.Options.IRentedChunk));
            BindSingle<Model.Options.SetupProtocolSettings>(typeof(Model.Options.ISetupProtocolSettings));
            BindSingle<Service.Audio.AudioListenerService>(typeof(Service.Audio.IAudioListenerService));
            BindSingle<Service.Audio.AudioService>(typeof(Service.Audio.IAudioService));
            BindSingle<Service.ChunkContent.ChunkContentFactory>(typeof(Service.ChunkContent.IChunkContentFactory));
            BindSingle<Service.CrashWatcher.CrashWatcherService>(typeof(Service.CrashWatcher.ICrashWatcherService));
            BindSingle<Service.Facebook.FacebookService>(typeof(Service.Facebook.IFacebookService));
            BindSingle<Service.Friendship.FriendshipService>(typeof(Service.Friendship.IFriendshipService));
            BindSingle<Service.KeyboardInputService>(typeof(Service.UserInput.IKeyboardInputService));
            BindSingle<Service.Localization.LocalizationService>(typeof(Service.Localization.ILocalizationService));
            BindSingle<Service.Mail.MailService>(typeof(Service.Mail.IMailService));
            BindSingle<Service.MediaShare.MediaShareService>(typeof(Service.MediaShare.IMediaShareService));
            BindSingle<Service.MediaShare.ScreenshotMakerWindowView.ScreenshotMakerService>(typeof(Service.MediaShare.ScreenshotMakerWindowView.IScreenshotMakerService));
            BindSingle<Service.ModalWindowsService.WindowsService>(typeof(Service.ModalWindowsService.IWindowsService));
            BindSingle<Service.Network.NetworkService>(typeof(Service.Network.INetworkService));
            // No interface is forwarded here. IProcessActionService has its own binding near the
            // top of Load, which picks either this singleton or the game's LocalServer. Asking for
            // ProcessActionService by its class returns the one instance in every mode.
            BindSingle<Service.Network.ProcessActionService>();
            BindSingle<Service.Network.ProcessEventService>(typeof(Service.Network.IProcessEventService));
            // The IOptions binding at the top of Load serves IOptions from this service's Options
            // property on every request.
            BindSingle<Service.Options.OptionsService>(typeof(Service.Options.IOptionsService));
            BindSingle<Service.Rewards.RewardService>(typeof(Service.Rewards.IRewardService));
            BindSingle<Service.Skin.SkinService>(typeof(Service.Skin.ISkinService));
            BindSingle<Service.Store.StoreService>(typeof(Service.Store.IStoreService));
            BindSingle<View.Background.BackgroundView>(typeof(View.IBackgroundView));
            // The tool-button factory is program-wide, while the IToolButton and IIconToolButton
            // bindings further down are new per request.
            BindSingle<View.Factory.ToolButtonFactory>(typeof(View.Factory.IToolButtonFactory));
            BindSingle<View.MainMenu.SelectServerView.SelectServerView>(typeof(View.MainMenu.SelectServerView.ISelectServerView));
            BindSingle<View.ModalViewStack>(typeof(View.IModalViewStack));
            BindSingle<View.Shared.Options.OptionsView>(typeof(View.Shared.Options.IOptionsView));
            // The blocks' particle emitters stand in the scene once, for every game.
            BindSingle<View.SFX.BlockCrashSfxView>(typeof(View.SFX.IBlockCrashSfxView));
            // Program-wide, like the crash effect above it, so each of the two particle views is
            // built at most once for the whole program.
            BindSingle<View.SFX.BlockHitSfxView>(typeof(View.SFX.IBlockHitSfxView));
            BindSingle<View.ViewFactory>(typeof(View.IViewFactory));
            BindSingle<View.ViewStack>(typeof(View.IViewStack));
            // The parts of a game: one for each game.
            BindPerGame<Controller.CraftRecipesService>(typeof(Controller.ICraftRecipesService));
            // The entity factory is per game, so each new game gets a new factory, and within a
            // game every requester of IEntityFactory shares it.
            BindPerGame<Controller.Entity.EntityFactory>(typeof(Controller.Entity.IEntityFactory));
            // The player controller is per game: starting a game gives a new one, and every class
            // in that game that asks for IPlayerController gets the same one.
            BindPerGame<Controller.Entity.PlayerController>(typeof(Controller.Entity.IPlayerController));
            // Bound with no interface. The environment controllers are reached as
            // IEnvironmentController through BindByMode further down, which asks for one of these
            // classes by type and so gets this per-game instance.
            BindPerGame<Controller.Environment.CreativeEnvironmentController>();
            BindPerGame<Controller.Environment.EnvironmentController>();
            BindPerGame<Controller.Environment.TutorialEnvironmentController>();
            BindPerGame<Controller.Environment.MoonController>(typeof(Controller.Environment.IMoonController));
            BindPerGame<Controller.Environment.StarsController>(typeof(Controller.Environment.IStarsController));
            BindPerGame<Controller.Environment.SunController>(typeof(Controller.Environment.ISunController));
            BindPerGame<Controller.Environment.WeatherController>(typeof(Controller.Environment.IWeatherController));
            // Rebuilt for each game, unlike the brewing recipe service.
            BindPerGame<Controller.FurnaceRecipesService>(typeof(Controller.IFurnaceRecipesService));
            BindPerGame<Controller.Game.BlockInteractionController>(typeof(Controller.Game.IBlockInteractionController));
            BindPerGame<Controller.Game.DebugPanel.DebugPanelController>(typeof(Controller.Game.DebugPanel.IDebugPanelController));
            BindPerGame<Controller.Game.GameMenu.CreativeGameMenuController>(typeof(Controller.Game.GameMenu.ICreativeGameMenuController));
            BindPerGame<Controller.Game.GameMenu.SurvivalGameMenuController>(typeof(Controller.Game.GameMenu.ISurvivalGameMenuController));
            BindPerGame<Controller.Game.GameMenu.TutorialGameMenuController>(typeof(Controller.Game.GameMenu.ITutorialGameMenuController));
            BindPerGame<Controller.Game.HUD.ChatMessagesWindow.ChatMessagesWindowController>(typeof(Controller.Game.HUD.ChatMessagesWindow.IChatMessagesWindowController));
            // Each mode's HUD controller has a per-game binding of its own and is also a target of
            // IHUDController's by-mode binding; within one game, both routes lead to the same
            // instance.
            BindPerGame<Controller.Game.HUD.CreativeHUDController>(typeof(Controller.Game.HUD.ICreativeHUDController));
            BindPerGame<Controller.Game.HUD.FilterChatWindow.FilterChatWindowController>(typeof(Controller.Game.HUD.FilterChatWindow.IFilterChatWindowController));
            BindPerGame<Controller.Game.HUD.FPS.FPSController>(typeof(Controller.Game.HUD.FPS.IFPSController));
            BindPerGame<Controller.Game.HUD.MediaShare.MediaShareController>(typeof(Controller.Game.HUD.MediaShare.IMediaShareController));
            BindPerGame<Controller.Game.HUD.MicsStats.MiscStatsController>(typeof(Controller.Game.HUD.MicsStats.IMiscStatsController));
            BindPerGame<Controller.Game.HUD.Notifications.NotificationsController>(typeof(Controller.Game.HUD.Notifications.INotificationsController));
            // Only two position-info controller classes are bound. The tutorial column of
            // IPositionInfoController names the survival one as well.
            BindPerGame<Controller.Game.HUD.PositionInfo.CreativePositionInfoController>(typeof(Controller.Game.HUD.PositionInfo.ICreativePositionInfoController));
            BindPerGame<Controller.Game.HUD.PositionInfo.SurvivalPositionInfoController>(typeof(Controller.Game.HUD.PositionInfo.ISurvivalPositionInfoController));
            BindPerGame<Controller.Game.HUD.Stats.ArmorStats.ArmorStatsController>(typeof(Controller.Game.HUD.Stats.ArmorStats.IArmorStatsController));
            BindPerGame<Controller.Game.HUD.Stats.HungerStats.HungerStatsController>(typeof(Controller.Game.HUD.Stats.HungerStats.IHungerStatsController));
            BindPerGame<Controller.Game.HUD.Stats.LivesStats.AbsorptionStatsController>(typeof(Controller.Game.HUD.Stats.LivesStats.IAbsorptionStatsController));
            BindPerGame<Controller.Game.HUD.Stats.LivesStats.LivesStatsController>(typeof(Controller.Game.HUD.Stats.LivesStats.ILivesStatsController));
            BindPerGame<Controller.Game.HUD.Stats.OxygenStats.OxygenStatsController>(typeof(Controller.Game.HUD.Stats.OxygenStats.IOxygenStatsController));
            BindPerGame<Controller.Game.HUD.Stats.PoisonableStatsController>(typeof(Controller.Game.HUD.Stats.IPoisonableStatsController));
            BindPerGame<Controller.Game.HUD.StatusEffects.StatusEffectsController>(typeof(Controller.Game.HUD.StatusEffects.IStatusEffectsController));
            BindPerGame<Controller.Game.HUD.SurvivalHUDController>(typeof(Controller.Game.HUD.ISurvivalHUDController));
            BindPerGame<Controller.Game.HUD.SystemMessagesWindow.SystemMessagesWindowController>(typeof(Controller.Game.HUD.SystemMessagesWindow.ISystemMessagesWindowController));
            BindPerGame<Controller.Game.HUD.TopButtons.CreativeTopButtonsController>(typeof(Controller.Game.HUD.TopButtons.ICreativeTopButtonsController));
            BindPerGame<Controller.Game.HUD.TopButtons.SurvivalTopButtonsController>(typeof(Controller.Game.HUD.TopButtons.ISurvivalTopButtonsController));
            BindPerGame<Controller.Game.HUD.TopButtons.TutorialTopButtonsController>(typeof(Controller.Game.HUD.TopButtons.ITutorialTopButtonsController));
            BindPerGame<Controller.Game.HUD.TTL.TTLController>(typeof(Controller.Game.HUD.TTL.ITTLController));
            BindPerGame<Controller.Game.HUD.TutorialHUDController>(typeof(Controller.Game.HUD.ITutorialHUDController));
            BindPerGame<Controller.Game.RentChunk.RentChunkController>(typeof(Controller.Game.RentChunk.IRentChunkController));
            BindPerGame<Controller.Game.Survival.DamageSpriteController>(typeof(Controller.Game.Survival.IDamageSpriteController));
            BindPerGame<Controller.Game.Survival.DieWindowController>(typeof(Controller.Game.Survival.IDieWindowController));
            BindPerGame<Controller.Game.Toolbox.ArmorWindow.ArmorWindowController>(typeof(Controller.Game.Toolbox.ArmorWindow.IArmorWindowController));
            BindPerGame<Controller.Game.Toolbox.BrewingWindow.BrewingWindowController>(typeof(Controller.Game.Toolbox.BrewingWindow.IBrewingWindowController));
            BindPerGame<Controller.Game.Toolbox.ChestWindow.ChestWindowController>(typeof(Controller.Game.Toolbox.ChestWindow.IChestWindowController));
            BindPerGame<Controller.Game.Toolbox.CraftWindow.CraftWindowController>(typeof(Controller.Game.Toolbox.CraftWindow.ICraftWindowController));
            BindPerGame<Controller.Game.Toolbox.CraftWindow.ToolboxWindowController>(typeof(Controller.Game.Toolbox.CraftWindow.IToolboxWindowController));
            BindPerGame<Controller.Game.Toolbox.CraftWindow.TutorialCraftWindowController>(typeof(Controller.Game.Toolbox.CraftWindow.ITutorialCraftWindowController));
            BindPerGame<Controller.Game.Toolbox.CreativeToolboxController>(typeof(Controller.Game.Toolbox.ICreativeToolboxController));
            BindPerGame<Controller.Game.Toolbox.FurnaceWindow.FurnaceWindowController>(typeof(Controller.Game.Toolbox.FurnaceWindow.IFurnaceWindowController));
            BindPerGame<Controller.Game.Toolbox.Hotbar.HotbarController>(typeof(Controller.Game.Toolbox.Hotbar.IHotbarController));
            BindPerGame<Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow.CreativeInventoryWindowController>(typeof(Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow.ICreativeInventoryWindowController));
            BindPerGame<Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow.TutorialInventoryWindowController>(typeof(Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow.ITutorialInventoryWindowController));
            BindPerGame<Controller.Game.Toolbox.StatusEffectWindow.StatusEffectsWindowController>(typeof(Controller.Game.Toolbox.StatusEffectWindow.IStatusEffectsWindowController));
            BindPerGame<Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow.SurvivalInventoryWindowController>(typeof(Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow.ISurvivalInventoryWindowController));
            BindPerGame<Controller.Game.Toolbox.SurvivalToolboxController>(typeof(Controller.Game.Toolbox.ISurvivalToolboxController));
            BindPerGame<Controller.Game.Toolbox.TutorialToolboxController>(typeof(Controller.Game.Toolbox.ITutorialToolboxController));
            BindPerGame<Controller.Game.Windows.ListWindows.PlayersList.PlayersListWindowController>(typeof(Controller.Game.Windows.ListWindows.PlayersList.IPlayersListWindowController));
            BindPerGame<Controller.Game.Windows.ListWindows.RentedChunksListWindow.RentedChunksListWindowController>(typeof(Controller.Game.Windows.ListWindows.RentedChunksListWindow.IRentedChunksListWindowController));
            BindPerGame<Controller.Game.Windows.MapWindow.MapWindowController>(typeof(Controller.Game.Windows.MapWindow.IMapWindowController));
            BindPerGame<Controller.Game.Windows.UserInfoWindow.UserInfoWindowController>(typeof(Controller.Game.Windows.UserInfoWindow.IUserInfoWindowController));
            // As with the environment controllers, the inventory controllers are reached only by
            // class or through the by-mode IPlayerInventoryController binding.
            BindPerGame<Controller.Inventory.CreativeInventoryController>();
            BindPerGame<Controller.Inventory.SurvivalInventoryController>();
            BindPerGame<Controller.Inventory.TutorialInventoryController>();
            BindPerGame<Controller.Map.ChunkletsController>(typeof(Controller.Map.IChunkletsController));
            BindPerGame<Controller.Map.MapController>(typeof(Controller.Map.IMapController));
            BindPerGame<Game.Toolbox.InventoryWindowView.InventoryWindowView>(typeof(Game.Toolbox.InventoryWindowView.IInventoryWindowView));
            BindPerGame<Model.Craft.RecipeFactory>(typeof(Model.Craft.IRecipeFactory));
            BindPerGame<Model.DamageSource.DamageSourceLibrary>(typeof(Model.DamageSource.IDamageSourceLibrary));
            // Player is bound to two interfaces, and both forward to one per-game instance.
            // Example: the first request, for ILivingEntity, builds Player in the current scope; a
            // later request for IPlayer in the same game finds that Player there and returns it,
            // so both requesters hold one object.
            BindPerGame<Model.Entity.Player>(typeof(Model.Entity.ILivingEntity), typeof(Model.Entity.IPlayer));
            BindPerGame<Model.Entity.TileEntity.TileEntityFactory>(typeof(Model.Entity.TileEntity.ITileEntityFactory));
            BindPerGame<Model.Environment.EnvironmentControllersFactory>(typeof(Model.Environment.IEnvironmentControllersFactory));
            BindPerGame<Model.Environment.EnvironmentGameObjectFactory>(typeof(Model.Environment.IEnvironmentGameObjectFactory));
            BindPerGame<Model.Environment.Render>(typeof(Model.Environment.IRender));
            BindPerGame<Model.Environment.TextureGenerator>(typeof(Model.Environment.ITextureGenerator));
            // InventoryCreative and InventorySurvival are per game and are also the targets of
            // IInventory and IInventoryPlayer below. So in survival and tutorial games,
            // IInventory, IInventoryPlayer and IInventorySurvival all return the same
            // InventorySurvival.
            BindPerGame<Model.Inventory.InventoryCreative>(typeof(Model.Inventory.IInventoryCreative));
            BindPerGame<Model.Inventory.InventorySurvival>(typeof(Model.Inventory.IInventorySurvival));
            BindPerGame<Model.Map.Block.BlockDataFactory>(typeof(Model.Map.Block.IBlockDataFactory));
            BindPerGame<Model.Map.Block.BlockFactory>(typeof(Model.Map.Block.IBlockFactory));
            BindPerGame<Model.Map.Block.BlockSet>(typeof(Model.Map.Block.IBlockSet));
            BindPerGame<Model.Map.Block.Builder.AsymmetricBlockBuilder>(typeof(Model.Map.Block.Builder.IAsymmetricBlockBuilder));
            BindPerGame<Model.Map.Block.Builder.BlockBuilder>(typeof(Model.Map.Block.Builder.IBlockBuilder));
            BindPerGame<Model.Map.Block.Builder.BlockBuilderFactory>(typeof(Model.Map.Block.Builder.IBlockBuilderFactory));
            BindPerGame<Model.Map.Block.Builder.BrewingStandBuilder>(typeof(Model.Map.Block.Builder.IBrewingStandBuilder));
            BindPerGame<Model.Map.Block.Builder.CactusBuilder>(typeof(Model.Map.Block.Builder.ICactusBuilder));
            BindPerGame<Model.Map.Block.Builder.CauldronBuilder>(typeof(Model.Map.Block.Builder.ICauldronBuilder));
            BindPerGame<Model.Map.Block.Builder.CobbleStoneWallBuilder>(typeof(Model.Map.Block.Builder.ICobbleStoneWallBuilder));
            BindPerGame<Model.Map.Block.Builder.CrossBuilder>(typeof(Model.Map.Block.Builder.ICrossBuilder));
            BindPerGame<Model.Map.Block.Builder.CrossPaneBuilder>(typeof(Model.Map.Block.Builder.ICrossPaneBuilder));
            BindPerGame<Model.Map.Block.Builder.DirectionalBlockBuilder>(typeof(Model.Map.Block.Builder.IDirectionalBlockBuilder));
            BindPerGame<Model.Map.Block.Builder.DoorBuilder>(typeof(Model.Map.Block.Builder.IDoorBuilder));
            BindPerGame<Model.Map.Block.Builder.FenceBuilder>(typeof(Model.Map.Block.Builder.IFenceBuilder));
            BindPerGame<Model.Map.Block.Builder.FenceGateBuilder>(typeof(Model.Map.Block.Builder.IFenceGateBuilder));
            BindPerGame<Model.Map.Block.Builder.FlowingBuilder>(typeof(Model.Map.Block.Builder.IFlowingBuilder));
            BindPerGame<Model.Map.Block.Builder.GridBuilder>(typeof(Model.Map.Block.Builder.IGridBuilder));
            BindPerGame<Model.Map.Block.Builder.HandBuilder>(typeof(Model.Map.Block.Builder.IHandBuilder));
            BindPerGame<Model.Map.Block.Builder.HayBaleBlockBuilder>(typeof(Model.Map.Block.Builder.IHayBaleBlockBuilder));
            BindPerGame<Model.Map.Block.Builder.ItemBuilder>(typeof(Model.Map.Block.Builder.IItemBuilder));
            BindPerGame<Model.Map.Block.Builder.LogBuilder>(typeof(Model.Map.Block.Builder.ILogBuilder));
            BindPerGame<Model.Map.Block.Builder.SnowPlateBuilder>(typeof(Model.Map.Block.Builder.ISnowPlateBuilder));
            BindPerGame<Model.Map.Block.Builder.StairsBuilder>(typeof(Model.Map.Block.Builder.IStairsBuilder));
            BindPerGame<Model.Map.Block.Builder.StemBuilder>(typeof(Model.Map.Block.Builder.IStemBuilder));
            BindPerGame<Model.Map.Block.Builder.TorchBuilder>(typeof(Model.Map.Block.Builder.ITorchBuilder));
            BindPerGame<Model.Map.Block.Builder.TrapDoorBuilder>(typeof(Model.Map.Block.Builder.ITrapDoorBuilder));
            BindPerGame<Model.Map.Block.Builder.VinesBuilder>(typeof(Model.Map.Block.Builder.IVinesBuilder));
            // Chunk, chunk content and chunklet are per game, so within a game every request for
            // IChunk, IChunkContent or IChunklet returns one single instance of each; a new game
            // gets new ones.
            BindPerGame<Model.Map.Chunk>(typeof(Model.Map.IChunk));
            BindPerGame<Model.Map.ChunkContent>(typeof(Model.Map.IChunkContent));
            BindPerGame<Model.Map.Chunklet>(typeof(Model.Map.IChunklet));
            BindPerGame<Model.Map.ChunkletFactory>(typeof(Model.Map.IChunkletFactory));
            BindPerGame<Model.Map.ChunkletMeshData.ChunkletBuilder>(typeof(Model.Map.Block.Builder.IChunkletBuilder));
            BindPerGame<Model.Map.Item.ItemFactory>(typeof(Model.Map.Item.IItemFactory));
            BindPerGame<Model.Map.Item.ItemSet>(typeof(Model.Map.Item.IItemSet));
            BindPerGame<Model.Map.Item.ItemStackFactory>(typeof(Model.Map.Item.IItemStackFactory));
            // The map is per game, so each game starts from a new Map that all of that game's
            // requesters share.
            BindPerGame<Model.Map.Map>(typeof(Model.Map.IMap));
            // The mesh-data factory is per game, while MeshData itself is bound without a scope
            // further down, so every request for IMeshData makes a new one.
            BindPerGame<Model.Map.MeshDataFactory>(typeof(Model.Map.IMeshDataFactory));
            BindPerGame<Model.Particles.ParticleFactory>(typeof(Model.Particles.IParticleFactory));
            BindPerGame<Model.View.ViewModelFactory>(typeof(Model.View.IViewModelFactory));
            // The chunk-content provider is per game, while the ChunkContentFactory above is built
            // once for the program.
            BindPerGame<Service.ChunkContent.ChunkContentProvider>(typeof(Service.ChunkContent.IChunkContentProvider));
            // The entity pool services are per game and are also the targets of the by-mode
            // IEntityPoolService binding, whose tutorial column reuses the survival pool.
            BindPerGame<Service.EntityPool.CreativeEntityPoolService>(typeof(Service.EntityPool.ICreativeEntityPoolService));
            BindPerGame<Service.EntityPool.DroppableItemPoolService>(typeof(Service.EntityPool.IDroppableItemPoolService));
            BindPerGame<Service.EntityPool.SurvivalEntityPoolService>(typeof(Service.EntityPool.ISurvivalEntityPoolService));
            BindPerGame<Service.Environment.SunLightService>(typeof(Service.Environment.ISunLightService));
            BindPerGame<Service.Map.BlocksProcessService>(typeof(Service.Map.IBlocksProcessService));
            BindPerGame<Service.Map.FlowingService>(typeof(Service.Map.IFlowingService));
            BindPerGame<Service.Map.LightCalculationService>(typeof(Service.Map.ILightCalculationService));
            BindPerGame<Service.Map.TeleportService>(typeof(Service.Map.ITeleportService));
            BindPerGame<Service.ParticleGenerator.ParticleGeneratorService>(typeof(Service.ParticleGenerator.IParticleGeneratorService));
            BindPerGame<Service.Survival.EntityInteractionService>(typeof(Service.Survival.IEntityInteractionService));
            BindPerGame<Service.Survival.PortalActivationService>(typeof(Service.Survival.IPortalActivationService));
            // LocalServer is per game. The IProcessActionService binding asks for this class
            // directly, so in a tutorial the parts that get the action service and the requesters
            // of ILocalServer share one LocalServer.
            BindPerGame<Service.Tutorial.LocalServer>(typeof(Service.Tutorial.ILocalServer));
            // Bound per game whatever the mode, so a creative or survival game also builds a
            // TutorialService if something in it asks for one.
            BindPerGame<Service.Tutorial.TutorialService>(typeof(Service.Tutorial.ITutorialService));
            BindPerGame<Service.UserInput.CreativeTouchInputController>(typeof(Service.UserInput.ICreativeTouchInputController));
            BindPerGame<Service.UserInput.CreativeUserInputService>(typeof(Service.UserInput.ICreativeUserInputService));
            BindPerGame<Service.UserInput.FingerInputService>(typeof(Service.UserInput.IFingerInputService));
            BindPerGame<Service.UserInput.InputServiceFactory>(typeof(Service.UserInput.IInputServiceFactory));
            BindPerGame<Service.UserInput.SurvivalTouchInputController>(typeof(Service.UserInput.ISurvivalTouchInputController));
            BindPerGame<Service.UserInput.SurvivalUserInputService>(typeof(Service.UserInput.ISurvivalUserInputService));
            BindPerGame<Tools.FingerGesturesWrapper>(typeof(Tools.IFingerGesturesWrapper));
            BindPerGame<Tools.RayBoxCollisionService>(typeof(Service.Map.IRayBoxCollisionService));
            BindPerGame<Tools.SkyCameraController>(typeof(Tools.ISkyCameraController));
            BindPerGame<View.Entity.PlayerBody>(typeof(View.Entity.IPlayerBody));
            BindPerGame<View.Entity.PlayerEntity>(typeof(View.Entity.IPlayerEntity));
            BindPerGame<View.Entity.PlayerHand>(typeof(View.Entity.IPlayerHand));
            BindPerGame<View.Entity.PlayerMove>(typeof(View.Entity.IPlayerMove));
            BindPerGame<View.Entity.WeaponModelFactory>(typeof(View.Entity.IWeaponModelFactory));
            BindPerGame<View.Environment.GlowGameObject>(typeof(View.Environment.IGlowGameObject));
            BindPerGame<View.Environment.MoonGameObject>(typeof(View.Environment.IMoonGameObject));
            BindPerGame<View.Environment.SunGameObject>(typeof(View.Environment.ISunGameObject));
            BindPerGame<View.Environment.WeatherView>(typeof(View.Environment.IWeatherView));
            BindPerGame<View.Factory.CraftListItemFactory.CraftListItemFactory>(typeof(View.Factory.CraftListItemFactory.ICraftListItemFactory));
            BindPerGame<View.Game.BlockInteractionView>(typeof(View.Game.IBlockInteractionView));
            BindPerGame<View.Game.CubeCursor>(typeof(View.Game.ICubeCursor));
            BindPerGame<View.Game.DebugPanelView.DebugPanelView>(typeof(View.Game.DebugPanelView.IDebugPanelView));
            BindPerGame<View.Game.GameMenu.CreativeGameMenuView>(typeof(View.Game.GameMenu.ICreativeGameMenuView));
            BindPerGame<View.Game.GameMenu.SurvivalGameMenuView>(typeof(View.Game.GameMenu.ISurvivalGameMenuView));
            BindPerGame<View.Game.GameMenu.TutorialGameMenuView>(typeof(View.Game.GameMenu.ITutorialGameMenuView));
            BindPerGame<View.Game.HotbarView.HotbarView>(typeof(View.Game.HotbarView.IHotbarView));
            BindPerGame<View.Game.HUD.Controls.CreativeStandaloneControlsView>(typeof(View.Game.HUD.Controls.ICreativeStandaloneControlsView));
            // The creative touch controls are reached as ICreativeControlsView, as the creative
            // column of ITouchControlsView and, through that, as IControlsView; in a creative game
            // all three give one instance.
            BindPerGame<View.Game.HUD.Controls.CreativeTouchControlsView>(typeof(View.Game.HUD.Controls.ICreativeControlsView));
            BindPerGame<View.Game.HUD.Controls.Joystick>(typeof(View.Game.HUD.Controls.IJoystick));
            BindPerGame<View.Game.HUD.Controls.StandaloneControlsView>(typeof(View.Game.HUD.Controls.IStandaloneControlsView));
            BindPerGame<View.Game.HUD.Controls.SurvivalStandaloneControlsView>(typeof(View.Game.HUD.Controls.ISurvivalStandaloneControlsView));
            // The survival touch controls serve both survival and tutorial games, through the
            // survival and tutorial columns of ITouchControlsView.
            BindPerGame<View.Game.HUD.Controls.SurvivalTouchControlsView>(typeof(View.Game.HUD.Controls.ISurvivalControlsView));
            BindPerGame<View.Game.HUD.FPS.FPSView>(typeof(View.Game.HUD.FPS.IFPSView));
            BindPerGame<View.Game.HUD.MediaShare.MediaShareView>(typeof(View.Game.HUD.MediaShare.IMediaShareView));
            BindPerGame<View.Game.HUD.Notifications.NotificationsView>(typeof(View.Game.HUD.Notifications.INotificationsView));
            BindPerGame<View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow.ChatMessagesWindowView>(typeof(View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow.IChatMessagesWindowView));
            BindPerGame<View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView.SystemMessagesWindowView>(typeof(View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView.ISystemMessagesWindowView));
            BindPerGame<View.Game.HUD.Position.CreativePositionInfoView>(typeof(View.Game.HUD.Position.ICreativePositionInfoView));
            BindPerGame<View.Game.HUD.Position.SurvivalPositionInfoView>(typeof(View.Game.HUD.Position.ISurvivalPositionInfoView));
            BindPerGame<View.Game.HUD.Stats.AnimatingStatsBase>(typeof(View.Game.HUD.Stats.IAnimatingStatsBase));
            BindPerGame<View.Game.HUD.Stats.ArmorStats.ArmorStatsView>(typeof(View.Game.HUD.Stats.ArmorStats.IArmorStatsView));
            BindPerGame<View.Game.HUD.Stats.HungerStats.HungerStatsView>(typeof(View.Game.HUD.Stats.HungerStats.IHungerStatsView));
            BindPerGame<View.Game.HUD.Stats.LivesStats.AbsorptionStatsView>(typeof(View.Game.HUD.Stats.LivesStats.IAbsorptionStatsView));
            BindPerGame<View.Game.HUD.Stats.LivesStats.LivesStatsView>(typeof(View.Game.HUD.Stats.LivesStats.ILivesStatsView));
            BindPerGame<View.Game.HUD.Stats.OxygenStats.OxygenStatsView>(typeof(View.Game.HUD.Stats.OxygenStats.IOxygenStatsView));
            BindPerGame<View.Game.HUD.StatusEffects.StatusEffectsView>(typeof(View.Game.HUD.StatusEffects.IStatusEffectsView));
            BindPerGame<View.Game.HUD.TopButtons.CreativeTopButtonsView>(typeof(View.Game.HUD.TopButtons.ICreativeTopButtonsView));
            BindPerGame<View.Game.HUD.TopButtons.SurvivalTopButtonsView>(typeof(View.Game.HUD.TopButtons.ISurvivalTopButtonsView));
            BindPerGame<View.Game.HUD.TopButtons.TutorialTopButtonsView>(typeof(View.Game.HUD.TopButtons.ITutorialTopButtonsView));
            BindPerGame<View.Game.HUD.TTL.TTLView>(typeof(View.Game.HUD.TTL.ITTLView));
            BindPerGame<View.Game.MiscStats.MiscStatsView>(typeof(View.Game.MiscStats.IMiscStatsView));
            // The shared list item is one per game, unlike the icon list item further down, which
            // is new on every request.
            BindPerGame<View.Game.Shared.ListItem.ListItem>(typeof(View.Game.Shared.ListItem.IListItem));
            BindPerGame<View.Game.SpawnZoneHighlighter.SpawnZoneHighlighter>(typeof(View.Game.SpawnZoneHighlighter.ISpawnZoneHighlighter));
            BindPerGame<View.Game.Survival.DamageSpriteView>(typeof(View.Game.Survival.IDamageSpriteView));
            BindPerGame<View.Game.Survival.DieWindowView>(typeof(View.Game.Survival.IDieWindowView));
            BindPerGame<View.Game.Survival.DirectionArrowView>(typeof(View.Game.Survival.IDirectionArrowView));
            BindPerGame<View.Game.Survival.NauseaStatusEffectView>(typeof(View.Game.Survival.INauseaStatusEffectView));
            BindPerGame<View.Game.Survival.PumpkinBlurView>(typeof(View.Game.Survival.IPumpkinBlurView));
            BindPerGame<View.Game.Toolbox.ArmorWindow.ArmorWindowView>(typeof(View.Game.Toolbox.ArmorWindow.IArmorWindowView));
            BindPerGame<View.Game.Toolbox.BrewingWindow.BrewingWindowView>(typeof(View.Game.Toolbox.BrewingWindow.IBrewingWindowView));
            BindPerGame<View.Game.Toolbox.ChestWindow.ChestWindowView>(typeof(View.Game.Toolbox.ChestWindow.IChestWindowView));
            BindPerGame<View.Game.Toolbox.CraftWindow.CraftWindowView>(typeof(View.Game.Toolbox.CraftWindow.ICraftWindowView));
            BindPerGame<View.Game.Toolbox.CraftWindow.TutorialCraftWindowView>(typeof(View.Game.Toolbox.CraftWindow.ITutorialCraftWindowView));
            BindPerGame<View.Game.Toolbox.FurnaceWindow.FurnaceWindowView>(typeof(View.Game.Toolbox.FurnaceWindow.IFurnaceWindowView));
            BindPerGame<View.Game.Toolbox.StatusEffectsWindow.StatusEffectsWindowView>(typeof(View.Game.Toolbox.StatusEffectsWindow.IStatusEffectsWindowView));
            BindPerGame<View.Game.Toolbox.SurvivalInventoryWindowView.SurvivalInventoryWindowView>(typeof(View.Game.Toolbox.SurvivalInventoryWindowView.ISurvivalInventoryWindowView));
            BindPerGame<View.Game.Toolbox.ToolboxView>(typeof(View.Game.Toolbox.IToolboxView));
            BindPerGame<View.Game.Windows.FilterChatWindow.FilterChatWindowView>(typeof(View.Game.Windows.FilterChatWindow.IFilterChatWindowView));
            BindPerGame<View.Game.Windows.ListWindows.PlayersListWindowView.PlayersListWindowView>(typeof(View.Game.Windows.ListWindows.PlayersListWindowView.IPlayersListWindowView));
            BindPerGame<View.Game.Windows.MapViewWindow.MapWindowView>(typeof(View.Game.Windows.MapViewWindow.IMapWindowView));
            BindPerGame<View.Game.Windows.RentedChunksListWindow.RentedChunksListWindowView>(typeof(View.Game.Windows.RentedChunksListWindow.IRentedChunksListWindowView));
            BindPerGame<View.Game.Windows.TeleportToPlayerWindow.UserInfoWindowView>(typeof(View.Game.Windows.TeleportToPlayerWindow.IUserInfoWindowView));
            BindPerGame<View.RentChunkView.RentChunkView>(typeof(View.RentChunkView.IRentChunkView));
            BindPerGame<View.SFX.EatingSfxView>(typeof(View.SFX.IEatingSfxView));
            // Every class that a BindByMode call below names has a per-game self-binding among the
            // lines above, so what the by-mode bindings return is scoped per game as well.
            BindPerGame<View.SFX.SoulFxView>(typeof(View.SFX.ISoulFxView));
            // Each game mode's own part: one for each game.
            BindByMode<Controller.Environment.IEnvironmentController>(typeof(Controller.Environment.CreativeEnvironmentController), typeof(Controller.Environment.EnvironmentController), typeof(Controller.Environment.TutorialEnvironmentController));
            BindByMode<Controller.Game.GameMenu.IGameMenuController>(typeof(Controller.Game.GameMenu.CreativeGameMenuController), typeof(Controller.Game.GameMenu.SurvivalGameMenuController), typeof(Controller.Game.GameMenu.TutorialGameMenuController));
            BindByMode<Controller.Game.HUD.IHUDController>(typeof(Controller.Game.HUD.CreativeHUDController), typeof(Controller.Game.HUD.SurvivalHUDController), typeof(Controller.Game.HUD.TutorialHUDController));
            // Two columns name SurvivalPositionInfoController, so survival and tutorial games use
            // the same class. Within one game it is a single instance, whether it is asked for by
            // class, by its survival interface or as IPositionInfoController.
            BindByMode<Controller.Game.HUD.PositionInfo.IPositionInfoController>(typeof(Controller.Game.HUD.PositionInfo.CreativePositionInfoController), typeof(Controller.Game.HUD.PositionInfo.SurvivalPositionInfoController), typeof(Controller.Game.HUD.PositionInfo.SurvivalPositionInfoController));
            BindByMode<Controller.Game.HUD.TopButtons.ITopButtonsController>(typeof(Controller.Game.HUD.TopButtons.CreativeTopButtonsController), typeof(Controller.Game.HUD.TopButtons.SurvivalTopButtonsController), typeof(Controller.Game.HUD.TopButtons.TutorialTopButtonsController));
            // The three classes come from different namespaces, but each has a per-game binding
            // above, so the result is per game too.
            BindByMode<Controller.Game.Toolbox.InventoryWindow.IInventoryWindowController>(typeof(Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow.CreativeInventoryWindowController), typeof(Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow.SurvivalInventoryWindowController), typeof(Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow.TutorialInventoryWindowController));
            BindByMode<Controller.Game.Toolbox.IToolboxController>(typeof(Controller.Game.Toolbox.CreativeToolboxController), typeof(Controller.Game.Toolbox.SurvivalToolboxController), typeof(Controller.Game.Toolbox.TutorialToolboxController));
            BindByMode<Controller.Inventory.IPlayerInventoryController>(typeof(Controller.Inventory.CreativeInventoryController), typeof(Controller.Inventory.SurvivalInventoryController), typeof(Controller.Inventory.TutorialInventoryController));
            // IInventory and IInventoryPlayer map both survival and tutorial to InventorySurvival.
            // Traced through: in a tutorial game, a request for IInventory runs the unnamed
            // binding, which reads _mode as tutorial and asks for the binding named tutorial. That
            // binding asks for InventorySurvival and gets the game's one instance.
            BindByMode<Model.Inventory.IInventory>(typeof(Model.Inventory.InventoryCreative), typeof(Model.Inventory.InventorySurvival), typeof(Model.Inventory.InventorySurvival));
            BindByMode<Model.Inventory.IInventoryPlayer>(typeof(Model.Inventory.InventoryCreative), typeof(Model.Inventory.InventorySurvival), typeof(Model.Inventory.InventorySurvival));
            // The entity pool, touch input and user input services reuse the survival class for
            // the tutorial as well.
            BindByMode<Service.EntityPool.IEntityPoolService>(typeof(Service.EntityPool.CreativeEntityPoolService), typeof(Service.EntityPool.SurvivalEntityPoolService), typeof(Service.EntityPool.SurvivalEntityPoolService));
            BindByMode<Service.UserInput.ITouchInputController>(typeof(Service.UserInput.CreativeTouchInputController), typeof(Service.UserInput.SurvivalTouchInputController), typeof(Service.UserInput.SurvivalTouchInputController));
            BindByMode<Service.UserInput.IUserInputService>(typeof(Service.UserInput.CreativeUserInputService), typeof(Service.UserInput.SurvivalUserInputService), typeof(Service.UserInput.SurvivalUserInputService));
            BindByMode<View.Game.GameMenu.IGameMenuView>(typeof(View.Game.GameMenu.CreativeGameMenuView), typeof(View.Game.GameMenu.SurvivalGameMenuView), typeof(View.Game.GameMenu.TutorialGameMenuView));
            // Tutorial games get SurvivalTouchControlsView, which is also what IControlsView
            // returns in them.
            BindByMode<View.Game.HUD.Controls.ITouchControlsView>(typeof(View.Game.HUD.Controls.CreativeTouchControlsView), typeof(View.Game.HUD.Controls.SurvivalTouchControlsView), typeof(View.Game.HUD.Controls.SurvivalTouchControlsView));
            BindByMode<View.Game.HUD.Position.IPositionInfoView>(typeof(View.Game.HUD.Position.CreativePositionInfoView), typeof(View.Game.HUD.Position.SurvivalPositionInfoView), typeof(View.Game.HUD.Position.SurvivalPositionInfoView));
            BindByMode<View.Game.HUD.TopButtons.ITopButtonsView>(typeof(View.Game.HUD.TopButtons.CreativeTopButtonsView), typeof(View.Game.HUD.TopButtons.SurvivalTopButtonsView), typeof(View.Game.HUD.TopButtons.TutorialTopButtonsView));
            // Screens, items and views that their factories make anew each time.
            Bind<Controller.Friendship.IFriendshipController>().To<Controller.Friendship.FriendshipController>();
            Bind<Controller.Game.Survival.IDirectionArrowController>().To<Controller.Game.Survival.DirectionArrowController>();
            Bind<Controller.Game.Survival.IPumpkinBlurController>().To<Controller.Game.Survival.PumpkinBlurController>();
            // The bindings from here to the end carry no scope: every request builds a new
            // instance, so two requesters never share one.
            Bind<Controller.MainMenu.Comics.IComicsController>().To<Controller.MainMenu.Comics.ComicsController>();
            Bind<Controller.MainMenu.GameMode.IGameModeController>().To<Controller.MainMenu.GameMode.GameModeController>();
            Bind<Controller.MainMenu.MapSelect.IMapSelectController>().To<Controller.MainMenu.MapSelect.MapSelectController>();
            Bind<Controller.MultipleInputWindow.IMultipleInputWindowController>().To<Controller.MultipleInputWindow.MultipleInputWindowController>();
            Bind<Controller.OnlineHelp.IOnlineHelpController>().To<Controller.OnlineHelp.OnlineHelpController>();
            Bind<Controller.SFX.IBlockSfxController>().To<Controller.SFX.BlockSfxController>();
            Bind<Controller.Shared.Options.IOptionsController>().To<Controller.Shared.Options.OptionsController>();
            Bind<Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow.IBuyQuantitativeStoreItemWindowController>().To<Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow.BuyQuantitativeStoreItemWindowController>();
            Bind<Controller.Store.BuyStoreItemWindow.IBuySkinItemWindowController>().To<Controller.Store.BuyStoreItemWindow.BuySkinItemWindowController>();
            // A new store controller is built on each request, while IStoreService stays one for
            // the program.
            Bind<Controller.Store.IStoreController>().To<Controller.Store.StoreController>();
            Bind<Controller.Store.SkinList.ISkinListController>().To<Controller.Store.SkinList.SkinListController>();
            // Each request makes a new Recipe, while the recipe factory is per game.
            Bind<Model.Craft.IRecipe>().To<Model.Craft.Recipe>();
            Bind<Model.DamageSource.IDamageSource>().To<Model.DamageSource.DamageSource>();
            Bind<Model.Entity.IArrowEntity>().To<Model.Entity.ArrowEntity>();
            Bind<Model.Entity.ICalfMob>().To<Model.Entity.CalfMob>();
            Bind<Model.Entity.IChickMob>().To<Model.Entity.ChickMob>();
            Bind<Model.Entity.IChickenMob>().To<Model.Entity.ChickenMob>();
            Bind<Model.Entity.ICowMob>().To<Model.Entity.CowMob>();
            // Each mob entity is new per request. None of these classes is in _programWide, so a
            // mob built during a tutorial that asks for the action service gets that game's
            // LocalServer.
            Bind<Model.Entity.ICreeperMob>().To<Model.Entity.CreeperMob>();
            Bind<Model.Entity.IDroppableItem>().To<Model.Entity.DroppableItem>();
            Bind<Model.Entity.IEggEntity>().To<Model.Entity.EggEntity>();
            Bind<Model.Entity.IEnemy>().To<Model.Entity.Enemy>();
            Bind<Model.Entity.ILambMob>().To<Model.Entity.LambMob>();
            Bind<Model.Entity.IPigMob>().To<Model.Entity.PigMob>();
            Bind<Model.Entity.IPigletMob>().To<Model.Entity.PigletMob>();
            Bind<Model.Entity.IRabbitChildMob>().To<Model.Entity.RabbitChildMob>();
            Bind<Model.Entity.IRabbitMob>().To<Model.Entity.RabbitMob>();
            Bind<Model.Entity.ISheepMob>().To<Model.Entity.SheepMob>();
            Bind<Model.Entity.ISkeletonMob>().To<Model.Entity.SkeletonMob>();
            Bind<Model.Entity.ISlimeMob>().To<Model.Entity.SlimeMob>();
            Bind<Model.Entity.ISnowballEntity>().To<Model.Entity.SnowballEntity>();
            Bind<Model.Entity.ISpiderMob>().To<Model.Entity.SpiderMob>();
            Bind<Model.Entity.ITNTItem>().To<Model.Entity.TNTItem>();
            Bind<Model.Entity.IZombieBabyMob>().To<Model.Entity.ZombieBabyMob>();
            Bind<Model.Entity.IZombieMob>().To<Model.Entity.ZombieMob>();
            Bind<Model.Entity.TileEntity.IBrewingTileEntity>().To<Model.Entity.TileEntity.BrewingTileEntity>();
            // Tile entities are new per request, while ITileEntityFactory is per game.
            Bind<Model.Entity.TileEntity.IChestTileEntity>().To<Model.Entity.TileEntity.ChestTileEntity>();
            Bind<Model.Entity.TileEntity.IFurnaceTileEntity>().To<Model.Entity.TileEntity.FurnaceTileEntity>();
            Bind<Model.Map.IMeshData>().To<Model.Map.MeshData>();
            Bind<Model.Store.IExchangeStoreItem>().To<Model.Store.ExchangeStoreItem>();
            Bind<Model.Store.IFakePurchaseStoreItem>().To<Model.Store.FakePurchaseStoreItem>();
            Bind<Model.Store.IPurchaseStoreItem>().To<Model.Store.PurchaseStoreItem>();
            Bind<Model.Store.IRewardStoreItem>().To<Model.Store.RewardStoreItem>();
            Bind<Model.View.Friendship.IFriendshipChatListViewModel>().To<Model.View.Friendship.FriendshipChatListViewModel>();
            Bind<Model.View.Friendship.IFriendshipItemsListViewModel>().To<Model.View.Friendship.FriendshipItemsListViewModel>();
            Bind<Model.View.Game.Toolbox.CraftWindow.ICraftButtonViewModel>().To<Model.View.Game.Toolbox.CraftWindow.CraftButtonViewModel>();
            Bind<Model.View.Game.Toolbox.CraftWindow.ICraftRecipesListViewModel>().To<Model.View.Game.Toolbox.CraftWindow.CraftRecipesListViewModel>();
            Bind<Model.View.Game.Windows.ListWindows.PlayersListWindow.IPlayersListWindowViewModel>().To<Model.View.Game.Windows.ListWindows.PlayersListWindow.PlayersListWindowViewModel>();
            Bind<Model.View.Game.Windows.ListWindows.RentedChunksListWindow.IRentedChunksListWindowViewModel>().To<Model.View.Game.Windows.ListWindows.RentedChunksListWindow.RentedChunksListWindowViewModel>();
            Bind<Model.View.Windows.IMultipleInputWindowViewModel>().To<Model.View.Windows.MultipleInputWindowViewModel>();
            // A new account view is built on each request, while the account controller is one for
            // the program.
            Bind<View.AccountView.IAccountView>().To<View.AccountView.AccountView>();
            Bind<View.Entity.IArrowEntityView>().To<View.Entity.ArrowEntityView>();
            Bind<View.Entity.IDroppableItemView>().To<View.Entity.DroppableItemView>();
            Bind<View.Entity.IEggEntityView>().To<View.Entity.EggEntityView>();
            Bind<View.Entity.IEnemyView>().To<View.Entity.EnemyView>();
            Bind<View.Entity.IPlayerDeath>().To<View.Entity.PlayerDeath>();
            Bind<View.Entity.ISkeletonMobView>().To<View.Entity.SkeletonMobView>();
            Bind<View.Entity.ISnowballEntityView>().To<View.Entity.SnowballEntityView>();
            Bind<View.Entity.ISpiderMobView>().To<View.Entity.SpiderMobView>();
            Bind<View.Entity.ITNTItemView>().To<View.Entity.TNTItemView>();
            Bind<View.Entity.IZombieBabyMobView>().To<View.Entity.ZombieBabyMobView>();
            Bind<View.Entity.IZombieMobView>().To<View.Entity.ZombieMobView>();
            Bind<View.Entity.Mobs.ICalfMobView>().To<View.Entity.Mobs.CalfMobView>();
            Bind<View.Entity.Mobs.IChickMobView>().To<View.Entity.Mobs.ChickMobView>();
            Bind<View.Entity.Mobs.IChickenMobView>().To<View.Entity.Mobs.ChickenMobView>();
            Bind<View.Entity.Mobs.ICowMobView>().To<View.Entity.Mobs.CowMobView>();
            Bind<View.Entity.Mobs.ICreeperMobView>().To<View.Entity.Mobs.CreeperMobView>();
            Bind<View.Entity.Mobs.ILambMobView>().To<View.Entity.Mobs.LambMobView>();
            Bind<View.Entity.Mobs.IPigMobView>().To<View.Entity.Mobs.PigMobView>();
            Bind<View.Entity.Mobs.IPigletMobView>().To<View.Entity.Mobs.PigletMobView>();
            Bind<View.Entity.Mobs.IRabbitChildMobView>().To<View.Entity.Mobs.RabbitChildMobView>();
            Bind<View.Entity.Mobs.IRabbitMobView>().To<View.Entity.Mobs.RabbitMobView>();
            Bind<View.Entity.Mobs.ISheepMobView>().To<View.Entity.Mobs.SheepMobView>();
            Bind<View.Entity.Mobs.ISlimeMobView>().To<View.Entity.Mobs.SlimeMobView>();
            // Each request for a cloud object builds a new one, even though ICloudsController is
            // program-wide.
            Bind<View.Environment.ICloudGameObject>().To<View.Environment.CloudGameObject>();
            // Each request for a star object builds a new one, while IStarsController is per game.
            Bind<View.Environment.IStarGameObject>().To<View.Environment.StarGameObject>();
            Bind<View.Factory.FriendshipChatItemFactory.IFriendshipChatItemFactory>().To<View.Factory.FriendshipChatItemFactory.FriendshipChatItemFactory>();
            Bind<View.Factory.FriendshipListItemFactory.IFriendshipListItemFactory>().To<View.Factory.FriendshipListItemFactory.FriendshipListItemFactory>();
            Bind<View.Factory.IChunkListItemFactory>().To<View.Factory.ChunkListItemFactory>();
            Bind<View.Factory.IconListItemFactory.IIconListItemFactory>().To<View.Factory.IconListItemFactory.IconListItemFactory>();
            Bind<View.Friendship.FriendshipChatItem.IFriendshipChatItem>().To<View.Friendship.FriendshipChatItem.FriendshipChatItem>();
            Bind<View.Friendship.FriendshipChatItemsList.IFriendshipChatItemsList>().To<View.Friendship.FriendshipChatItemsList.FriendshipChatItemsList>();
            Bind<View.Friendship.FriendshipItemsList.IFriendshipItemsList>().To<View.Friendship.FriendshipItemsList.FriendshipItemsList>();
            Bind<View.Friendship.IFriendshipView>().To<View.Friendship.FriendshipView>();
            Bind<View.FriendshipListItem.Friendship.IFriendshipListItem>().To<View.FriendshipListItem.Friendship.FriendshipListItem>();
            Bind<View.Game.Shared.ListItem.IconListItem.IIconListItem>().To<View.Game.Shared.ListItem.IconListItem.IconListItem>();
            Bind<View.Game.Toolbox.CraftWindow.Components.CraftListItem.ICategoryCraftListItem>().To<View.Game.Toolbox.CraftWindow.Components.CraftListItem.CategoryCraftListItem>();
            Bind<View.Game.Toolbox.CraftWindow.Components.CraftListItem.ICraftListItem>().To<View.Game.Toolbox.CraftWindow.Components.CraftListItem.CraftListItem>();
            Bind<View.Game.Toolbox.CraftWindow.Components.CraftListItem.ICraftListSubItem>().To<View.Game.Toolbox.CraftWindow.Components.CraftListItem.CraftListSubItem>();
            Bind<View.Game.Toolbox.StatusEffectsWindow.Components.IStatusEffectsListItem>().To<View.Game.Toolbox.StatusEffectsWindow.Components.StatusEffectsListItem>();
            Bind<View.Game.Windows.ListWindows.ItemsList.IChunksListItemsList>().To<View.Game.Windows.ListWindows.ItemsList.ChunksListItemsList>();
            Bind<View.Game.Windows.ListWindows.ItemsList.IPlayersListItemsList>().To<View.Game.Windows.ListWindows.ItemsList.PlayersListItemsList>();
            Bind<View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem.IChunkListItem>().To<View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem.ChunkListItem>();
            Bind<View.MainMenu.Comics.IComicsView>().To<View.MainMenu.Comics.ComicsView>();
            Bind<View.MainMenu.ControlsHelpView.IControlsHelpView>().To<View.MainMenu.ControlsHelpView.ControlsHelpView>();
            Bind<View.MainMenu.GameModeView.IGameModeView>().To<View.MainMenu.GameModeView.GameModeView>();
            // The main menu view is new per request, while its IMainMenuController is a program
            // singleton.
            Bind<View.MainMenu.MainMenuView.IMainMenuView>().To<View.MainMenu.MainMenuView.MainMenuView>();
            Bind<View.MainMenu.MapSelect.IMapSelectView>().To<View.MainMenu.MapSelectView.MapSelectView>();
            Bind<View.MainMenu.MapSelect.MapSelectItem.IMapSelectListItem>().To<View.MainMenu.MapSelect.MapSelectItem.MapSelectListItem>();
            Bind<View.MainMenu.OnlineHelpView.IOnlineHelpView>().To<View.MainMenu.OnlineHelpView.OnlineHelpView>();
            // Each chunklet game object is new per request, while the ChunkletGameObjectFactory
            // bound above is program-wide.
            Bind<View.Map.IChunkletGameObject>().To<View.Map.ChunkletGameObject>();
            Bind<View.ProgressBar.IProgressBarView>().To<View.ProgressBar.ProgressBarView>();
            Bind<View.Shared.AdsTools.IAdsToolsView>().To<View.Shared.AdsTools.AdsToolsView>();
            Bind<View.Shared.BlockingCollider.IBlockingCollider>().To<View.Shared.BlockingCollider.BlockingCollider>();
            Bind<View.Shared.DropDown.DropDownItem.IChatButtonTypeDropDownItem>().To<View.Shared.DropDown.DropDownItem.ChatButtonTypeDropDownItem>();
            Bind<View.Shared.DropDown.DropDownItem.IFilterChatItem>().To<View.Shared.DropDown.DropDownItem.FilterChatItem>();
            Bind<View.Shared.DropDown.DropDownItem.IRentChunkButtonTypeDropDownItem>().To<View.Shared.DropDown.DropDownItem.RentChunkButtonTypeDropDownItem>();
            Bind<View.Shared.DropDown.DropDownItem.ISpawnZoneDropDownItem>().To<View.Shared.DropDown.DropDownItem.SpawnZoneDropDownItem>();
            Bind<View.Shared.DropDown.DropDownItem.IStringDropDownItem>().To<View.Shared.DropDown.DropDownItem.StringDropDownItem>();
            Bind<View.Shared.MiscStatsItem.IMiscStatsItem>().To<View.Shared.MiscStatsItem.MiscStatsItem>();
            Bind<View.Shared.OnScreenMessage.IOnScreenMessage>().To<View.Shared.OnScreenMessage.OnScreenMessage>();
            Bind<View.Shared.Outline.IOutlineView>().To<View.Shared.Outline.OutlineView>();
            Bind<View.Shared.PlayerIcon.IPlayerIcon>().To<View.Shared.PlayerIcon.PlayerIcon>();
            Bind<View.Shared.SpinnerView.ISpinner>().To<View.Shared.SpinnerView.Spinner>();
            Bind<View.Shared.SpinnerView.ISpinnerView>().To<View.Shared.SpinnerView.SpinnerView>();
            Bind<View.Shared.StatusEffectItem.IStatusEffectItem>().To<View.Shared.StatusEffectItem.StatusEffectItem>();
            // ToolButton is bound once for each interface, with no scope, so IIconToolButton and
            // IToolButton never return the same object; unlike the forwarding in BindSingle and
            // BindPerGame, nothing here routes the two requests to one instance.
            Bind<View.Shared.ToolButton.IIconToolButton>().To<View.Shared.ToolButton.ToolButton>();
            Bind<View.Shared.ToolButton.IToolButton>().To<View.Shared.ToolButton.ToolButton>();
            Bind<View.Shared.TopNotification.ITopNotificationView>().To<View.Shared.TopNotification.TopNotificationView>();
            Bind<View.Shared.Windows.ChatInputWindow.IChatInputWindowView>().To<View.Shared.Windows.ChatInputWindow.ChatInputWindowView>();
            Bind<View.Shared.Windows.DialogCheckboxWindow.IDialogCheckboxWindowView>().To<View.Shared.Windows.DialogCheckboxWindow.DialogCheckboxWindowView>();
            Bind<View.Shared.Windows.DialogWindow.IDialogWindowView>().To<View.Shared.Windows.DialogWindow.DialogWindowView>();
            Bind<View.Shared.Windows.InputWindow.IInputWindowView>().To<View.Shared.Windows.InputWindow.InputWindowView>();
            Bind<View.Shared.Windows.MessageWindow.IMessageWindowView>().To<View.Shared.Windows.MessageWindow.MessageWindowView>();
            Bind<View.Shared.Windows.MultipleInputWindow.IMultipleInputWindowView>().To<View.Shared.Windows.MultipleInputWindow.MultipleInputWindowView>();
            Bind<View.Shared.Windows.ReportProblemView.IReportProblemView>().To<View.Shared.Windows.ReportProblemView.ReportProblemView>();
            Bind<View.Shared.Windows.ScreenshotWindow.IScreenshotWindowView>().To<View.Shared.Windows.ScreenshotWindow.ScreenshotWindowView>();
            Bind<View.Shared.Windows.SliderWindow.ISliderWindowView>().To<View.Shared.Windows.SliderWindow.SliderWindowView>();
            Bind<View.Shared.Windows.ThreeButtonDialogWindow.IThreeButtonsDialogWindowView>().To<View.Shared.Windows.ThreeButtonDialogWindow.ThreeButtonsDialogWindowView>();
            Bind<View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow.IBuyQuantitativeStoreItemWindowView>().To<View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow.BuyQuantitativeStoreItemWindowView>();
            Bind<View.Store.BuyStoreItemWindow.IBuySkinItemWindowView>().To<View.Store.BuyStoreItemWindow.BuySkinItemWindowView>();
            Bind<View.Store.BuyStoreItemWindow.IBuyStoreItemWindowView>().To<View.Store.BuyStoreItemWindow.BuyStoreItemWindowView>();
            Bind<View.Store.IStoreView>().To<View.Store.StoreView>();
            Bind<View.Store.RewardItem.IRewardStoreItemView>().To<View.Store.RewardItem.RewardStoreItemView>();
            Bind<View.Store.SkinList.ISkinListView>().To<View.Store.SkinList.SkinListView>();
            Bind<View.Store.SkinList.SkinListDropDown.SkinListDropDownItem.ISkinListDropDownItem>().To<View.Store.SkinList.SkinListDropDown.SkinListDropDownItem.SkinListDropDownItem>();
            Bind<View.Store.SkinList.SkinListItem.ISkinListItem>().To<View.Store.SkinList.SkinListItem.SkinListItem>();
            // Last binding in Load. As with every binding above, the class is not built until
            // someone first asks for it.
            Bind<View.Store.StoreItem.IStoreItemView>().To<View.Store.StoreItem.StoreItemView>();
            // </generated>
        }

        /// <summary>
        /// The scope of the game being played.
        /// </summary>
        private object Game(IContext context)
        {
            // The scope depends only on the current _game and not on who asks. Ninject keeps one
            // instance per binding for each scope object it gets here, so while _game stays the
            // same, every per-game request reuses its instance; after BindGame swaps in a new
            // object, the next request builds a new one.
            return _game;
        }

        /// <summary>
        /// A game of that mode, made by name; each one starts a new game scope.
        /// </summary>
        private void BindGame<T>(string mode) where T : IGameProcessController
        {
            // No scope on this binding, so every named request starts a new game, even for the
            // mode already being played.
            Bind<IGameProcessController>().ToMethod(ctx =>
            {
                // Swapped before the controller is resolved, so the controller and every per-game
                // part its construction pulls in go into the new scope. Swapping afterwards would
                // give the new controller the previous game's per-game instances.
                _game = new object();
                // Also set before resolving, because mode-dependent interfaces in the controller's
                // graph read _mode at the moment they are requested.
                _mode = mode;
                // The controller is built by the kernel, so its constructor dependencies are
                // injected under the new _game and _mode.
                return ctx.Kernel.Get<T>();
            }).Named(mode);
        }

        /// <summary>
        /// One instance of the class for the program, whichever of its interfaces asks.
        /// </summary>
        private void BindSingle<T>(params Type[] interfaces)
        {
            // Singleton scope sits on this self-binding alone, so the class is built once, at the
            // first request for it or for any of its interfaces.
            Bind<T>().ToSelf().InSingletonScope();
            // Recorded so that the action-service binding counts this class as program-wide.
            _programWide.Add(typeof(T));
            foreach (var service in interfaces)
            {
                // Each interface forwards to the class binding instead of binding To<T> in
                // singleton scope, because Ninject keeps a singleton per binding, and separate
                // singleton bindings would give each interface its own instance. Example: a
                // request for Options and one for IEditableOptions both end at this one
                // self-binding and return the same object.
                Bind(service).ToMethod(ctx => ctx.Kernel.Get<T>());
            }
        }

        /// <summary>
        /// One instance of the class for each game, whichever of its interfaces asks.
        /// </summary>
        private void BindPerGame<T>(params Type[] interfaces)
        {
            // Game is passed as the scope callback: Ninject calls it at each request for T and
            // keeps one T per object it returns, so all requests between two game starts share one
            // T. Nothing is added to _programWide here, so in a tutorial these classes get
            // LocalServer from the action-service binding.
            Bind<T>().ToSelf().InScope(Game);
            foreach (var service in interfaces)
            {
                // The same forwarding as in BindSingle: every interface reaches the one scoped
                // self-binding, so all interfaces of a class share one instance per game, as with
                // Player's ILivingEntity and IPlayer.
                Bind(service).ToMethod(ctx => ctx.Kernel.Get<T>());
            }
        }

        /// <summary>
        /// A part that each game mode has its own class for: by name, or for the mode being played.
        /// </summary>
        private void BindByMode<T>(Type creative, Type survival, Type tutorial)
        {
            // Parallel to modes: index 0 is creative, 1 survival and 2 tutorial, the same order as
            // the parameters, so the order of the types at each call site decides which class each
            // mode gets.
            Type[] classes = { creative, survival, tutorial };
            string[] modes = { "creative", "survival", "tutorial" };
            for (int i = 0; i < modes.Length; i++)
            {
                // A null class leaves that mode without a named binding, and the unnamed binding
                // below then finds nothing for that mode. Every call in Load passes three classes.
                if (classes[i] != null)
                {
                    // Copied into a local variable inside the loop because the for loop has one
                    // variable i for all passes. A lambda reading classes[i] would run after the
                    // loop, with i equal to 3, and go past the end of the array. The name, by
                    // contrast, is read right away by Named and not later.
                    Type type = classes[i];
                    // Each named binding resolves by class and adds no scope of its own, so it
                    // takes on the lifetime of the class's binding; in every call in Load, that is
                    // a per-game self-binding.
                    Bind<T>().ToMethod(ctx => (T) ctx.Kernel.Get(type)).Named(modes[i]);
                }
            }
            // The unnamed binding reads _mode at every request, not once at Load, because the
            // lambda reads the field when it runs. Example: after BindGame for survival, a request
            // for IUserInputService takes the binding named survival, which returns
            // SurvivalUserInputService from the game's scope.
            Bind<T>().ToMethod(ctx => ctx.Kernel.Get<T>(_mode));
        }
    }
}
