/*
 * Runs one game session on a map for an abstract game-mode controller, linking user input, server
 * events, map loading, the HUD, ads and media sharing, and taking them apart again. A session
 * starts in the JoinMapSucceeded handler or in RejoinMap: each places the player, starts the
 * environment, schedules a loading fullscreen ad and calls Subscribe to attach the in-game
 * handlers. Play begins only when FinishInitialBuild sees that the initial chunk build is done and
 * that any fullscreen ad shown in the meantime has been dismissed; teleports pass through the same
 * two gates in FinishTeleport. Network loss, failed or remote logout, a forced main menu and
 * leaving the map all end in QuitGame, which returns to the menu. Release detaches the per-session
 * handlers and returns the owned subsystems so the caller can release them. Subclasses supply the
 * entity hit tests and the spawn-zone message, and they can override most of the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Planet.Ads;
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.Facebook;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.MediaShare;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Entity;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using Planet.Controller.Account;
using Planet.Controller.Entity;
using Planet.Service.EntityPool;
using Planet.Service.Map;
using Planet.Service.ModalWindowsService;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using protocol;
using Planet.Controller.Game.HUD;
using Planet.Controller.Map;
using Planet.Controller.Network;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Game.Survival;
using Planet.Service.Audio;

namespace Planet.Controller.Game
{
    /// <summary>
    /// Base for concrete game modes. Subclasses must implement the three abstract checks at the
    /// end. They can replace the mode string Type, whose default is "creative", and override the
    /// virtual handlers, which otherwise keep the behaviour defined here.
    /// </summary>
    public abstract class GameProcessController : IGameProcessController, IReleasable
    {
        /// <summary>
        /// EnvironmentController, ItemStackFactory, _entityPoolService, BlockInteractionController,
        /// _blocksProcessService, _hudController and TeleportService are not readonly because
        /// Release sets each of them to null after it has put them in the list it returns.
        /// </summary>
        protected IEnvironmentController     EnvironmentController;
        protected IItemStackFactory          ItemStackFactory;
        protected readonly IMap              Map;
        protected readonly IOptionsService   OptionsService;
        protected IPlayerController          PlayerController;
        protected readonly IProcessEventService ProcessEventService;
        protected readonly ISetupProtocolSettings ProtocolSettings;
        protected readonly ISpinnerController SpinnerController;
        protected readonly IThreadController ThreadController;
        protected readonly IUserInputService UserInputService;
        protected readonly IWindowsService WindowsService;
        protected readonly IAccount Account;
        protected readonly IAverageFPS AverageFps;

        /// <summary>
        /// Account controller events (remote logout, login failure, failed session restore) are
        /// attached in Subscribe. Each of them ends the session through ForceQuitToTitle or
        /// QuitGame.
        /// </summary>
        private readonly IAccountController _accountController;
        private readonly IAtlasResources _atlasResources;
        private readonly IAudioListenerService _audioListenerService;
        protected readonly IConnectionService ConnectionService;
        private IEntityPoolService _entityPoolService;
        private readonly IFacebookService _facebookService;
        private readonly IMainMenuController _mainMenuController;
        private readonly IMediaShareService _mediaShareService;
        private readonly IModalViewStack _modalViewStack;
        protected readonly IProgressBarController ProgressBarController;
        private readonly IViewStack _viewStack;
        protected readonly IParticleGeneratorService ParticleGeneratorService;
        protected IBlockInteractionController BlockInteractionController;
        protected IMapController MapController;
        protected IProcessActionService ProcessActionService;
        private IBlocksProcessService _blocksProcessService;

        private IHUDController _hudController;
        protected ITeleportService TeleportService;
        private readonly IFlowingService _flowingService;

        /// <summary>
        /// Factory for the direction-arrow controller. DirectionArrowController calls it only on
        /// first access.
        /// </summary>
        private readonly IGenericFactory<IDirectionArrowController> _directionArrowControllerFactory;

        /// <summary>
        /// Runs the delayed loading-ad action. ScheduleShowFullscreenAd calls StopAll on it first,
        /// so a newer join replaces a pending ad request instead of adding a second one.
        /// </summary>
        protected readonly IDelayedStartLauncher DelayedStartLauncher;

        private readonly IAudioController _audioController;

        /// <summary>
        /// True from BlockInteractionController.DigStarted until StopDig sends HoldFinish, or until
        /// a network error clears it. It makes sure HoldFinish is sent at most once per dig,
        /// however many stop, select or finish events arrive.
        /// </summary>
        private bool _processingDigStop;
        /// <summary>
        /// Set when input was taken away by LeaveGame or by a network error while input was
        /// enabled. The after-restore chunk handler reads it to re-enable input, show the HUD and
        /// re-attach Escape, then clears it. AccountControllerOnRestoreSessionFailed reads it to
        /// re-attach Escape.
        /// </summary>
        private bool _shouldRestoreUserInputService;
        /// <summary>
        /// Mirrors the last value raised by the HUD StateChanged event. After a session restore,
        /// the HUD is shown again only if this is false.
        /// </summary>
        private bool _hudControllerShown;
        /// <summary>
        /// Set once by Release. From then on QuitGame returns at once, because the subsystems it
        /// would touch have been handed over and nulled.
        /// </summary>
        private bool _released;

        /// <summary>
        /// Set when a fullscreen ad is requested for loading or teleport.
        /// AdsManagerOnFullscreenAdDisplayed starts waiting for dismissal only while this is true,
        /// so ads shown for other reasons do not hold up play.
        /// </summary>
        private bool _waitForAdsShown;
        /// <summary>
        /// True once a requested fullscreen ad has actually been displayed. While it is true and
        /// _isAdsClosed is false, FinishInitialBuild and FinishTeleport both return without doing
        /// anything.
        /// </summary>
        private bool _waitForAdsClosed;
        /// <summary>
        /// Set by the ad-dismissed handler. Whichever comes second, the chunk completion or the
        /// dismissal, passes both gates. For example, chunks finish first and return early while
        /// the ad is open; the dismissal then sets this flag and calls the finish method again,
        /// which proceeds.
        /// </summary>
        private bool _isAdsClosed;
        /// <summary>
        /// Set when the teleport chunk load reports AllChunkLoaded, and reset when a teleport
        /// succeeds. It is the chunk half of the FinishTeleport gate.
        /// </summary>
        private bool _allChunksLoaded;
        /// <summary>
        /// Set when the initial chunk build completes, and reset in Subscribe. The delayed
        /// loading-ad action checks it, so no ad is shown if loading has already finished.
        /// </summary>
        private bool _allInitialChunksLoaded;

        private IDirectionArrowController _directionArrowController;

        /// <summary>
        /// When overridden to false, a map rejoin sets up the player and environment but skips
        /// resubscribing chunks.
        /// </summary>
        protected virtual bool SubscribeNeeded { get { return true; } }

        /// <summary>
        /// Для радара
        /// </summary>
        protected IDirectionArrowController DirectionArrowController { get { return _directionArrowController ?? (_directionArrowController = _directionArrowControllerFactory.Create()); } }

        /// <summary>
        /// Passed to MapController on join and on rejoin. By default it follows the protocol
        /// setting for the spawn-zone border.
        /// </summary>
        protected virtual bool SpawnZoneHighlightingEnabled { get { return ProtocolSettings.SpawnZoneVisualBorderEnabled; } }

        /// <summary>
        /// Holds the last teleport-to-player request so that a rewarded ad can replay it after a
        /// TOO_MANY_REQUESTS failure. It is cleared on success, on any other failure, when the ad
        /// fails to load, and in Release.
        /// </summary>
        protected Action LastTeleportAction;
        /// <summary>
        /// True only while a replay after a rewarded ad is running. The stored action passes it to
        /// the teleport call and then resets it to false.
        /// </summary>
        protected bool IgnoreTimeLimit;
        /// <summary>
        /// Set just before a teleport is replayed after a rewarded ad. The following
        /// TeleportSucceeded then neither shows a teleport fullscreen ad nor waits for one, and it
        /// clears the flag.
        /// </summary>
        private bool _skipFullscreenAdShow;

        protected GameProcessController(IProcessEventService processEventService, IProcessActionService processActionService, IEntityPoolService entityPoolService,
            IEnvironmentController environmentController, IMapController mapController, IProgressBarController progressBarController,
            IUserInputService userInputService, ISetupProtocolSettings protocolSettings, IBlockInteractionController blockInteractionController,
            ITeleportService teleportService, IConnectionService connectionService, IPlayerController playerController, IHUDController hudController,
            IWindowsService windowsService, IOptionsService optionsService, IBlocksProcessService blocksProcessService, IMap map,
            IMainMenuController mainMenuController, IAccount account, IAudioListenerService audioListenerService,
            IModalViewStack modalViewStack, IViewStack viewStack,
            ISpinnerController spinnerController, IThreadController threadController,
            IMediaShareService mediaShareService, IFacebookService facebookService, IItemStackFactory itemStackFactory, IParticleGeneratorService particleGeneratorService,
            IAtlasResources atlasResources, IAccountController accountController, IFlowingService flowingService, IGenericFactory<IDirectionArrowController> directionArrowControllerFactory,
            IDelayedStartLauncher delayedStartLauncher, IAudioController audioController, IAverageFPS averageFps)
        {
            // The session runs at a 60 fps target. QuitGame sets the target back to 30 when
            // returning to the menu.
            UnityEngine.Application.targetFrameRate = 60;
            AverageFps = averageFps;
            _flowingService = flowingService;
            _directionArrowControllerFactory = directionArrowControllerFactory;
            DelayedStartLauncher = delayedStartLauncher;
            _audioController = audioController;
            _entityPoolService = entityPoolService;

            MapController = mapController;
            _hudController = hudController;
            // The HUD gets the player's current chunk before any map or event wiring, so its
            // position display starts from a known value.
            _hudController.CurrentChunkPosition = playerController.ChunkPosition;
            WindowsService = windowsService;
            _mainMenuController = mainMenuController;
            ProgressBarController = progressBarController;

            ProcessActionService = processActionService;
            ProcessEventService = processEventService;
            EnvironmentController = environmentController;
            TeleportService = teleportService;
            OptionsService = optionsService;
            _blocksProcessService = blocksProcessService;

            BlockInteractionController = blockInteractionController;
            Map = map;
            Account = account;
            PlayerController = playerController;
            // Hotbar changes are forwarded to the server through PlayerControllerOnHotbarChanged
            // for as long as this controller exists; Release detaches the handler.
            PlayerController.HotbarChanged += PlayerControllerOnHotbarChanged;

            _audioListenerService = audioListenerService;
            // The game listener is registered but the menu listener stays active.
            // FinishInitialBuild switches to the game listener once play starts, and QuitGame
            // switches back.
            _audioListenerService.SetGameAudioListener(PlayerController.AudioListener);
            _audioListenerService.SwitchToMenuListener();

            UserInputService = userInputService;
            ConnectionService = connectionService;
            ProtocolSettings = protocolSettings;

            // Audio stays off during loading. It is switched back on by HUDControllerOnReady,
            // FinishTeleport, the session-restore handlers and QuitGame.
            _audioController.Enabled = false;

            #region Subscriptions

            #region Local

            // Handlers attached in the constructor serve the whole lifetime of the controller
            // across joins. Release detaches some of them. The handlers added in Subscribe belong
            // to one map session.
            ProcessActionService.RequiredGameStateProblem += ProcessActionServiceOnRequiredGameStateProblem;
            MapController.MaxChunksCountExceeded          += MapControllerOnMaxChunksCountExceeded;
            MapController.UpdatedChunkMetadata            += RentableCheckerOnUpdatedChunkMetadata;
            MapController.ProgressBarValueChanged         += MapControllerOnProgressBarValueChanged;

            #endregion

            #region Process event service

            ProcessEventService.ActionFailed                   += ProcessEventServiceOnActionFailed;
            ProcessEventService.JoinMapSucceeded               += ProcessEventServiceOnJoinMapSucceeded;
            ProcessEventService.JoinMapFailed                  += ProcessEventServiceOnJoinMapFailed;
            ProcessEventService.UpdateTickEventReceived        += ProcessEventServiceOnUpdateTickEventReceived;
            ProcessEventService.PutBlockFailedEvent            += ProcessEventServiceOnPutBlockFailedEvent;
            // Subscribe later attaches ProcessEventServiceOnRestoreSessionSucceeded to the same
            // event. After a join, both handlers run on a restored session, in the order they were
            // attached.
            ProcessEventService.RestoreSessionSucceeded        += OnRestoreSessionSucceeded;
            ProcessEventService.RestoreSessionFailed           += OnRestoreSessionFailed;

            #endregion

            #region Connection service

            ConnectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;

            #endregion

            #region HUD controller

            _hudController.QuitMenuItemPressed               += HUDControllerOnQuitMenuItemPressed;
            _hudController.ChatMessageSent                   += HUDControllerOnChatMessageSent;
            _hudController.MediaShareActionPerformed         += HUDControllerOnMediaShareActionPerformed;
            _hudController.UserInputStateChanged             += HudControllerOnUserInputStateChanged;
            // HUDControllerOnReady detaches itself, so its setup runs on the first Ready only.
            _hudController.Ready                             += HUDControllerOnReady;
            _hudController.StateChanged                      += HUDControllerOnStateChanged;
            _hudController.ToolButtonClicked                 += HudControllerOnToolButtonClicked;
            _hudController.TeleportToPlayer                  += HUDControllerOnTeleportToPlayer;

            #endregion

            _modalViewStack = modalViewStack;
            _viewStack = viewStack;
            SpinnerController = spinnerController;

            ThreadController = threadController;

            ItemStackFactory = itemStackFactory;

            _mediaShareService = mediaShareService;
            _facebookService   = facebookService;

            ParticleGeneratorService = particleGeneratorService;

            _atlasResources = atlasResources;

            _accountController = accountController;

            _mediaShareService.PrepareForScreenshotTaken += MediaShareServiceOnPrepareForScreenshotTaken;
            _mediaShareService.ScreenshotTaken           += MediaShareServiceOnScreenshotTaken;

            #endregion

            // The texture pack is applied before the flowing service refreshes its skin. The
            // options handler repeats the same order when a texture option changes.
            _atlasResources.SetTexturePack(OptionsService.Options.TexturePack);
            _flowingService.UpdateSkin();

            // The input controllers are registered here and unregistered in Release, so there is
            // one registration per controller lifetime.
            UserInputService.RegisterTouchInputController();
            UserInputService.RegisterKeyboardController();

            // MapController needs the player controller before JoinMap or RejoinMap initializes
            // the map around the player's position.
            MapController.SetPlayerController(PlayerController);
        }

        /// <summary>
        /// Only credential errors end the connection; every other action error is ignored here.
        /// Subclasses can override to handle more codes.
        /// </summary>
        protected virtual void ProcessEventServiceOnActionFailed(ActionError actionError, pMessage.Type type)
        {
            switch (actionError)
            {
                case ActionError.BAD_CREDENTIALS:
                case ActionError.USER_NOT_LOGGED_IN:
                    ConnectionService.Disconnect();
                    break;
            }
        }

        private void MapControllerOnMaxChunksCountExceeded()
        {
            // The event can be raised away from the main thread, so the disconnect is queued as a
            // Connection task for the main thread.
            ThreadController.AddTaskToMainThread(ConnectionService.Disconnect, false, TaskType.Connection);
        }

        private void PlayerControllerOnHotbarChanged(int[] hotBar)
        {
            // Hotbar updates are not sent while the player is dead.
            if (PlayerController.IsAlive)
                ProcessActionService.UpdateHotbarAction(hotBar);
        }

        /// <summary>
        /// The mode string passed to CreateInventory. HUDControllerOnOptionsWindowClosed compares
        /// it with "creative" when it switches the camera mode.
        /// </summary>
        protected virtual string Type { get { return "creative"; } }

        /// <summary>
        /// The three Facebook events are attached together when the share-without-Facebook dialog
        /// is accepted, and AlreadyLogin shares this handler. All three are detached first, so a
        /// later login does not replay the action. The pending screenshot is queued as a
        /// main-thread task. Recording starts at once. Any other pending action does nothing.
        /// </summary>
        private void FacebookServiceOnFacebookLoginSucceeded()
        {
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed    -= FacebookServiceOnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin   -= FacebookServiceOnFacebookLoginSucceeded;

            switch (_mediaShareService.InitiatedMediaShareAction)
            {
                case MediaShareAction.TakeScreenshot:
                    ThreadController.AddTask(delegate
                    {
                        SetControlsState(true);
                        _mediaShareService.TakeScreenshot();
                    }, Priority.MainThread, TaskType.Default, true);
                    break;
                case MediaShareAction.StartRecording:
                    SetControlsState(true);
                    _mediaShareService.StartRecordingVideo();
                    break;
            }
        }

        /// <summary>
        /// Only sends the join request and marks the account as joined. Setup continues in
        /// ProcessEventServiceOnJoinMapSucceeded, or ProcessEventServiceOnJoinMapFailed shows an
        /// error. Closing the progress bar from now on leaves the map through
        /// ProgressBarControllerOnClosed.
        /// </summary>
        public void JoinMap(Vector2i? position = null, bool restoreLastPosition = true)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            ProgressBarController.Closed += ProgressBarControllerOnClosed;
            MapController.JoinMap(OptionsService.Options.ChunkletLookRadius, position, restoreLastPosition);
            Account.MapJoined = true;
        }

        /// <summary>
        /// Sets up a session directly from player info, a chunk list and a tick that are already
        /// known, without a join request. Unlike the join-success path, it shows the progress bar
        /// itself and initializes the map with ChunkletLookRadius and the given chunk positions.
        /// Subscribe runs before the player is placed.
        /// </summary>
        public virtual void RejoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            ProgressBarController.Show();
            ProgressBarController.EnableBackButton(true);
            ProgressBarController.Closed += ProgressBarControllerOnClosed;

            MapController.SetLookRadius(OptionsService.Options.ChunkletLookRadius);
            // The entity pool is initialized before the loading ad is scheduled and before any
            // handler that uses it is attached.
            _entityPoolService.Initialize();

            ScheduleShowFullscreenAd();

            Subscribe();

            InitializePlayerMapPosition(playerInfo.position);
            // Given the chunk positions, the map starts from what is already known instead of a
            // fresh radius around the player.
            MapController.Initialize(playerInfo.position, OptionsService.Options.ChunkletLookRadius, pChunkPositions);

            MapController.SetSpawnZoneHighlightingEnabled(SpawnZoneHighlightingEnabled);

            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head, PlayerController.Camera);
            // Attached after map initialization. The handler detaches itself on AllChunkLoaded and
            // then updates entity lighting.
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;

            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
            Account.MapJoined = true;
        }

        /// <summary>
        /// At most one delayed loading ad is pending from here on, because StopAll drops any
        /// earlier one. The ad is scheduled only if a loading ad is cached and
        /// AdsManager.SkipLoadingFullscreenAd is false. The skip flag is reset on every call, so it
        /// suppresses the ad for exactly one loading.
        /// </summary>
        private void ScheduleShowFullscreenAd()
        {
            DelayedStartLauncher.StopAll();

            if (AdsManager.IsFullscreenAdCachedForLocation(LocationType.Loading) && !AdsManager.SkipLoadingFullscreenAd)
            {
                DelayedStartLauncher.PerformAction(() =>
                {
                    //на случай если пока задача в очереди чанки уже прогрузились
                    if (_allInitialChunksLoaded)
                        return;

                    AdsManager.ShowFullscreenAd(LocationType.Loading);
                    // From now on a displayed fullscreen ad holds up FinishInitialBuild until it
                    // is dismissed.
                    _waitForAdsShown = true;
                    SLogger.Log(SLogger.LogComponents.Teleport, "ScheduleShowFullscreenAd: _waitForAdsShown = true");
                });
            }

            AdsManager.SkipLoadingFullscreenAd = false;
        }

        /// <summary>
        /// Detaches the per-session handlers and the constructor's map, input, network and media
        /// handlers. It then resets the player, clears any pending teleport retry and returns eight
        /// subsystems for the caller to release. Once _released is set, QuitGame no longer does
        /// anything, and the nulled fields are no longer used by this controller's own cleanup.
        /// </summary>
        public virtual IList<IReleasable> Release()
        {
            // FPS recording stops and the collected average is shown whether or not recording was
            // running.
            AverageFps.StopRecord();
            AverageFps.Show();
            // These two rewarded-ad handlers are attached only while a rewarded ad is pending.
            // Removing a handler that is not attached does nothing in C#, so detaching them here
            // is harmless either way.
            AdsManager.RewardedAdDisplayed -= AdsManagerOnRewardedAdDisplayed;
            AdsManager.RewardedAdFailedToLoad -= AdsManagerOnRewardedAdFailedToLoad;

            UserInputService.EscapePressed -= UserInputServiceOnEscapePressed;
            UserInputService.AlphanumericKeyButtonPressed -= UserInputServiceOnAlphanumericKeyButtonPressed;
            UserInputService.Scrolled -= UserInputServiceOnScrolled;
            UserInputService.TButtonPressed -= UserInputServiceOnTButtonPressed;
            UserInputService.HButtonPressed -= UserInputServiceOnHButtonPressed;
            UserInputService.CButtonPressed -= UserInputServiceOnCButtonPressed;
            UserInputService.ControlButtonPressed -= UserInputServiceOnControlButtonPressed;
            UserInputService.EButtonPressed -= UserInputServiceOnEButtonPressed;
            UserInputService.F2ButtonPressed -= UserInputServiceOnF2ButtonPressed;
            UserInputService.F1ButtonPressed -= UserInputServiceOnF1ButtonPressed;

            TeleportService.TeleportSucceeded -= TeleportServiceOnTeleportSucceeded;
            TeleportService.TeleportFailed -= TeleportServiceOnTeleportFailed;

            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;
            MapController.UpdatedChunkMetadata -= RentableCheckerOnUpdatedChunkMetadata;

            ProcessEventService.UseBlockFailed -= ProcessEventServiceOnUseBlockFailed;
            ProcessEventService.ActionFailed                   -= ProcessEventServiceOnActionFailed;
            ProcessEventService.ModifiedBlock                  -= ProcessEventServiceOnModifiedBlock;
            ProcessEventService.SubscribeChunksFailed          -= ProcessEventServiceOnSubscribeChunksFailed;
            ProcessEventService.PlayerMoveFailedReceived       -= ProcessEventServiceOnPlayerMoveFailedReceived;
            ProcessEventService.PositionChangedEventReceived   -= ProcessEventServiceOnPositionChangedEventReceived;
            ProcessEventService.RestoreSessionSucceeded        -= ProcessEventServiceOnRestoreSessionSucceeded;
            ProcessEventService.BonusGrantedEvent              -= ProcessEventServiceOnBonusGrantedEvent;
            ProcessEventService.MapRejoined                    -= ProcessEventServiceOnMapRejoined;
            ProcessEventService.LeaveMapFailed                 -= ProcessEventServiceOnLeaveMapFailed;
            ProcessEventService.NotificationMessage            -= ProcessEventServiceOnNotificationMessage;

            PlayerController.TransformChanged -= PlayerControllerOnTransformChanged;
            PlayerController.CameraPositionChange -= PlayerControllerOnCameraPositionChanged;
            PlayerController.HotbarChanged -= PlayerControllerOnHotbarChanged;

            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;

            // The handlers are removed in pairs, matching the pairs attached in Subscribe; the
            // first of each pair is the direct player or input delegate.
            BlockInteractionController.DigFinished -= UserInputService.FinishDig;
            BlockInteractionController.DigFinished -= BlockInteractionControllerOnDigFinished;

            UserInputService.Move -= PlayerController.Move;
            UserInputService.SneakModeSet -= PlayerController.SetSneakMode;
            UserInputService.Look -= PlayerController.Look;
            UserInputService.FlyUp -= PlayerController.FlyUp;
            UserInputService.FlyModeSet -= UserInputServiceOnFlyModeSet;
            UserInputService.FlyDown -= PlayerController.FlyDown;
            UserInputService.DigStart -= UserInputServiceOnDigStart;
            BlockInteractionController.DigStarted -= BlockInteractionControllerOnDigStarted;
            UserInputService.Dig -= UserInputServiceOnDig;
            UserInputService.DigStop -= BlockInteractionController.DigStop;
            UserInputService.DigStop -= UserInputServiceOnDigStop;
            UserInputService.Select -= UserInputServiceOnSelect;
            BlockInteractionController.Selected -= BlockInteractionControllerOnSelected;
            UserInputService.Build -= UserInputServiceOnBuild;

            _mainMenuController.ShownForcibly -= MainMenuControllerOnShownViewForcibly;

            MapController.ChunkletBuiltFinished -= MapControllerOnChunkletBuiltFinished;
            MapController.ChunkletNearPlayerStateChanged -= MapControllerOnChunkletNearPlayerStateChanged;

            EnvironmentController.LightLevelChanged -= EnvironmentControllerOnLightLevelChanged;

            ConnectionService.ConnectingInterrupted    -= ConnectionServiceOnConnectingInterrupted;
            ConnectionService.ConnectionLostDialogShown -= ConnectionServiceOnConnectionLostDialogShown;

            ProcessActionService.RequiredGameStateProblem -= ProcessActionServiceOnRequiredGameStateProblem;

            OptionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
            
            // Matches the Enable call in FinishInitialBuild.
            _flowingService.Disable();

            _accountController.RemoteLogout -= AccountControllerOnRemoteLogout;
            _accountController.LoginFailed -= AccountControllerOnLoginFailed;
            _accountController.RestoreSessionFailed -= AccountControllerOnRestoreSessionFailed;

            UserInputService.UnregisterTouchInputController();
            UserInputService.UnregisterKeyboardController();

            ProcessEventService.JoinMapSucceeded -= ProcessEventServiceOnJoinMapSucceeded;
            ProcessEventService.JoinMapFailed -= ProcessEventServiceOnJoinMapFailed;
            ProcessEventService.UpdateTickEventReceived -= ProcessEventServiceOnUpdateTickEventReceived;
            ProcessEventService.ChatMessageReceived -= ProcessEventServiceOnChatMessageReceived;
            ProcessEventService.ChatFailedEventReceived -= ProcessEventServiceOnChatFailedEventReceived;
            ProcessEventService.PutBlockFailedEvent            -= ProcessEventServiceOnPutBlockFailedEvent;

            ConnectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;

            _mediaShareService.PrepareForScreenshotTaken -= MediaShareServiceOnPrepareForScreenshotTaken;
            _mediaShareService.ScreenshotTaken           -= MediaShareServiceOnScreenshotTaken;

            // The player is reset before the teleport retry is cleared and before the subsystems
            // are handed over.
            PlayerController.Reset();

            ResetTeleportAction();

            MapController.ProgressBarValueChanged -= MapControllerOnProgressBarValueChanged;

            AdsManager.FullscreenAdDisplayed -= AdsManagerOnFullscreenAdDisplayed;

            // The references are collected before the fields are nulled, so the caller still
            // receives every subsystem.
            IList<IReleasable> releasables = new List<IReleasable>
                {
                    _hudController,
                    MapController,
                    _blocksProcessService,
                    BlockInteractionController,
                    TeleportService,
                    ItemStackFactory,
                    _entityPoolService,
                    EnvironmentController
                };

            // The flag is set before the fields are nulled, so a QuitGame arriving from a late
            // event returns before it can touch the null HUD or environment.
            _released = true;
            _hudController = null;
            _blocksProcessService = null;
            BlockInteractionController = null;
            TeleportService = null;
            ItemStackFactory = null;
            _entityPoolService = null;
            EnvironmentController = null;

            return releasables;
        }

        private void AccountControllerOnLoginFailed() { ForceQuitToTitle(); }

        private void AccountControllerOnRemoteLogout() { ForceQuitToTitle(); }

        /// <summary>
        /// Принудительный выход из игры в случае ошибки логина/отключения по логину
        /// </summary>
        private void ForceQuitToTitle()
        {
            TeleportService.AllRequestedChunksLoaded -= TeleportServiceOnAllRequestedChunksLoaded;
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            ThreadController.AddTaskToMainThread(delegate
            {
                SpinnerController.Close();
                UserInputService.Disable();
                _hudController.Close();
                MapController.Destroy();
                QuitGame();
            }, true, TaskType.Critical);
        }

        /// <summary>
        /// The float argument is ignored; a finished dig is treated the same as the player stopping
        /// the dig.
        /// </summary>
        private void BlockInteractionControllerOnDigFinished(float f)
        {
            UserInputServiceOnDigStop();
        }

        private void BlockInteractionControllerOnDigStarted()
        {
            // Marks that a HoldFinish is owed once the dig ends.
            _processingDigStop = true;
        }

        /// <summary>
        /// Any dig in progress is finished before input learns whether a new block was selected.
        /// </summary>
        private void BlockInteractionControllerOnSelected(bool isNewBlock)
        {
            StopDig();
            UserInputService.SetIsNewBlockSelected(isNewBlock);
        }

        /// <summary>
        /// LeaveMap gets the inverse of shouldReconnect; the map is destroyed and the game quits in
        /// both cases.
        /// </summary>
        private void ConnectionServiceOnConnectingInterrupted(bool shouldReconnect)
        {
            MapController.LeaveMap(!shouldReconnect);
            MapController.Destroy();
            QuitGame();
        }

        /// <summary>
        /// The close handler is removed before Close, so dismissing the bar because of the
        /// connection-lost dialog does not leave the map or disconnect.
        /// </summary>
        private void ConnectionServiceOnConnectionLostDialogShown()
        {
            ProgressBarController.ProcessEscapePress(false);
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            ProgressBarController.Close();
        }

        /// <summary>
        /// Silences audio, drops the dig flag and clears the entity pools. The |= keeps
        /// _shouldRestoreUserInputService true when LeaveGame or an earlier error already set it,
        /// even though input may already be disabled by then. Only in that case are input, the
        /// player and the Escape handler switched off; the restore-session handlers switch them
        /// back on. The player is always stopped.
        /// </summary>
        protected virtual void ConnectionServiceOnNetworkErrorHappened()
        {
            _audioController.Enabled = false;
            _processingDigStop = false;
            ProgressBarController.ProcessEscapePress(false);
            _entityPoolService.ClearEntityPools();

            _shouldRestoreUserInputService |= UserInputService.Enabled;
            MapController.ProcessConnectionLost();
            if (_shouldRestoreUserInputService)
            {
                UserInputService.Disable();
                PlayerController.Enabled = false;
                UserInputService.EscapePressed -= UserInputServiceOnEscapePressed;
            }
            PlayerController.Stop();
        }

        /// <summary>
        /// A null inventory gives a hotbar-only inventory. Otherwise the server stacks are
        /// converted by InitInventory.
        /// </summary>
        protected void CreatePlayerInventory(pInventory inventory, List<int> hotbar)
        {
            PlayerController.CreateInventory(Type);
            InitInventory(hotbar, inventory != null ? inventory.item_stacks : null);
        }

        /// <summary>
        /// Input and HUD move together. When enabling, input is turned on before the HUD is shown;
        /// when disabling, the HUD closes before input is turned off.
        /// </summary>
        protected void SetControlsState(bool state)
        {
            if (state)
            {
                UserInputService.Enable();
                _hudController.Show(false);
            }
            else
            {
                _hudController.Close();
                UserInputService.Disable();
            }
        }

        /// <summary>
        /// Attached only after the initial build completes, so light changes during loading do not
        /// rebuild map light.
        /// </summary>
        private void EnvironmentControllerOnLightLevelChanged()
        {
            MapController.RebuildMapLight();
            PlayerController.CheckCurrentItemLightLevelChanged();
        }

        /// <summary>
        /// A failed login cancels the pending share. A recording that was never started is reset in
        /// the HUD, and controls come back. The three Facebook handlers are detached just as on
        /// success.
        /// </summary>
        private void FacebookServiceOnFacebookLoginFailed()
        {
            if (_mediaShareService.InitiatedMediaShareAction == MediaShareAction.StartRecording)
                _hudController.ResetVideoRecording();

            _mediaShareService.InitiatedMediaShareAction = MediaShareAction.None;

            SetControlsState(true);

            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed    -= FacebookServiceOnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin   -= FacebookServiceOnFacebookLoginSucceeded;
        }

        private void HUDControllerOnChatMessageSent(string message)
        {
            ProcessActionService.ChatAction(message);
        }

        /// <summary>
        /// For a screenshot: if logged in with publish permission, it is taken at once. If logged
        /// in without that permission, controls are hidden and permission is requested. If not
        /// logged in, the action is stored and a dialog asks about sharing without Facebook.
        /// Recording needs only a login. Stopping needs neither and passes the player's chunk. Any
        /// other value throws.
        /// </summary>
        private void HUDControllerOnMediaShareActionPerformed(MediaShareAction mediaShareAction)
        {
            switch (mediaShareAction)
            {
                case MediaShareAction.TakeScreenshot:
                    if (_facebookService.IsLoggedIn)
                    {
                        if (_facebookService.IsPublishPermissionsGranted)
                        {
                            _mediaShareService.TakeScreenshot();
                        }
                        else
                        {
                            SetControlsState(false);
                            // A one-shot handler: FacebookServiceOnPublishPermissionGranted
                            // detaches itself on the first answer.
                            _facebookService.PublishPermissionGranted += FacebookServiceOnPublishPermissionGranted;
                            _facebookService.CallFacebookLoginForPublish();
                        }
                    }
                    else
                    {
                        _mediaShareService.InitiatedMediaShareAction = MediaShareAction.TakeScreenshot;
                        SetControlsState(false);
                        WindowsService.DialogWindowController.Closed += MediaShareActionWithoutFacebookDialogOnClosed;
                        WindowsService.DialogWindowController.ShowShareScreenshotWithoutFacebookDialog();
                    }
                    break;
                case MediaShareAction.StartRecording:
                    if (_facebookService.IsLoggedIn)
                    {
                        _mediaShareService.StartRecordingVideo();
                    }
                    else
                    {
                        _mediaShareService.InitiatedMediaShareAction = MediaShareAction.StartRecording;
                        SetControlsState(false);
                        WindowsService.DialogWindowController.Closed += MediaShareActionWithoutFacebookDialogOnClosed;
                        WindowsService.DialogWindowController.ShowRecordingVideoWithoutFacebookDialog();
                    }
                    break;
                case MediaShareAction.StopRecording:
                    _mediaShareService.StopRecordingVideo(PlayerController.ChunkPosition);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mediaShareAction");
            }
        }

        /// <summary>
        /// If permission is granted, the screenshot is taken with controls still hidden; the
        /// screenshot-taken handler shows them again. If it is refused, controls are restored at
        /// once.
        /// </summary>
        private void FacebookServiceOnPublishPermissionGranted(bool value)
        {
            _facebookService.PublishPermissionGranted -= FacebookServiceOnPublishPermissionGranted;
            if (value)
            {
                _mediaShareService.TakeScreenshot();
            }
            else
            {
                SetControlsState(true);
            }
        }

        /// <summary>
        /// Leaving starts with LeaveGame, which asks the map to leave and shows a spinner; it does
        /// not call QuitGame itself.
        /// </summary>
        protected virtual void HUDControllerOnQuitMenuItemPressed()
        {
            LeaveGame();
        }

        /// <summary>
        /// Attached in HUDControllerOnReady. The HUD's main views switch player input on and off,
        /// and the player is stopped whenever input is taken away.
        /// </summary>
        private void HudControllerOnMainViewsStateChanged(bool state)
        {
            if (state)
            {
                UserInputService.Enable();
            }
            else
            {
                UserInputService.Disable();
                PlayerController.Stop();
            }
        }

        /// <summary>
        /// Hiding or showing the HUD switches entity, environment, particle, hand-item and chunklet
        /// rendering together, and particle generation is activated or deactivated to match. The
        /// state is remembered for the after-restore handler.
        /// </summary>
        private void HUDControllerOnStateChanged(bool state)
        {
            _entityPoolService.EnableEntityRenderers(state);
            _hudControllerShown = state;
            EnvironmentController.EnableEnvironmentRenderers(state);
            ParticleGeneratorService.EnableRenderers(state);
            PlayerController.SetHandItemVisible(state);

            if (state)
            {
                ParticleGeneratorService.Activate();
            }
            else
            {
                ParticleGeneratorService.Deactivate();
            }

            MapController.EnableChunkletsRenderer(state);
        }

        private void HUDControllerOnTeleportToPlayer(long playerId)
        {
            // Stored rather than called directly so a rewarded-ad retry can replay the same
            // teleport. IgnoreTimeLimit is set only by that retry and is cleared after the call.
            LastTeleportAction = () =>
            {
                TeleportService.TeleportToPlayer(playerId, IgnoreTimeLimit);
                ConnectionService.ProcessSpinnerInterrupt(true);
                IgnoreTimeLimit = false;
            };
            LastTeleportAction();
        }

        /// <summary>
        /// Selecting the slot that is already current does nothing, so no duplicate ChangeItem
        /// action is sent. Otherwise the slot changes locally, the server is told the item id and
        /// damage, and the HUD hotbar is redrawn.
        /// </summary>
        protected virtual void HudControllerOnToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
        {
            if (PlayerController.CurrentItemSlot == toolButton.Index)
                return;

            PlayerController.SetCurrentItemSlot(toolButton.Index, hotbarClicked);
            ProcessActionService.HandAction(ActionType.ChangeItem, toolButton.ItemStack.Item.Id, toolButton.ItemStack.ItemDamage);
            _hudController.UpdateHotBar(toolButton.Index);
        }

        /// <summary>
        /// Unused assets are unloaded on every input state change, whether input was switched on or
        /// off.
        /// </summary>
        protected virtual void HudControllerOnUserInputStateChanged(bool state)
        {
            if (!state)
                PlayerController.Stop();

            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// The array has the same length as the server list. For example, a list of [stack of 5,
        /// Air, stack of 3] gives [stack, null, stack]. Stack sizes are cast to byte. With no list,
        /// only the hotbar is initialized.
        /// </summary>
        protected void InitInventory(List<int> hotbar, List<pItemStack> itemStacks = null)
        {
            if (itemStacks != null)
            {
                ItemStack[] itemStackArray = new ItemStack[itemStacks.Count];
                for (int i = 0; i < itemStacks.Count; i++)
                {
                    // Air entries leave a null slot at the same index, so inventory positions
                    // match the server list.
                    if (itemStacks[i].item.type != (int)BlockIdEnum.Air)
                    {
                        itemStackArray[i] = ItemStackFactory.CreateItemStack(itemStacks[i].item.type, (byte) itemStacks[i].size, itemStacks[i].item.metadata);
                    }
                }
                PlayerController.InventoryController.Init(hotbar, itemStackArray);
            }
            else
            {
                PlayerController.InventoryController.Init(hotbar);
            }
        }

        /// <summary>
        /// Detaches itself, closes the progress bar without starting the leave path, and quits to
        /// the menu.
        /// </summary>
        private void JoinMapFailedMessageWindowControllerOnClosed()
        {
            WindowsService.MessageWindowController.Closed -= JoinMapFailedMessageWindowControllerOnClosed;
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            ProgressBarController.Close();
            QuitGame();
        }

        /// <summary>
        /// Marks input for restoring if a session restore follows, freezes the player, asks the map
        /// to leave without quitting yet, and shows the connecting spinner.
        /// </summary>
        protected void LeaveGame()
        {
            _shouldRestoreUserInputService = true;
            PlayerController.Enabled = false;
            MapController.LeaveMap(false);
            SpinnerController.Show(WaitingType.Connecting, 3);
        }

        /// <summary>
        /// QuitGame(false) is used because the main menu has already been shown, so it is not shown
        /// a second time.
        /// </summary>
        private void MainMenuControllerOnShownViewForcibly()
        {
            MapController.Destroy();
            QuitGame(false);
        }

        /// <summary>
        /// Intermediate load states are ignored. On AllChunkLoaded the handler detaches itself and
        /// refreshes entity lighting.
        /// </summary>
        private void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
                return;

            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            UpdateEntityLight();
        }

        /// <summary>
        /// Runs once, after all chunks requested after a session restore have loaded: it detaches
        /// itself and rebuilds chunklets. On the main thread it closes the spinner, sends
        /// HoldFinish, and either restores input suspended by a network error or leave, or reopens
        /// the progress bar at 95 when the map is not fully built. Finally it refreshes the
        /// environment.
        /// </summary>
        protected virtual void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
                return;

            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;
            MapController.RebuildChunklets();

            ThreadController.AddTaskToMainThread(delegate
                {
                    SpinnerController.Close();
                    ProcessActionService.HandAction(ActionType.HoldFinish);
                    if (_shouldRestoreUserInputService)
                    {
                        // The HUD is reopened only if it was hidden when the connection dropped.
                        if (!_hudControllerShown)
                            _hudController.Show(false);
                        UserInputService.Enable();
                        PlayerController.Enabled = true;

                        _shouldRestoreUserInputService = false;
                        UserInputService.EscapePressed += UserInputServiceOnEscapePressed;
                    }
                    else if (!MapController.IsAllChunksBuilt())
                    {
                        // The close handler is attached again so that the back button on the
                        // reopened bar leaves the map.
                        ProgressBarController.Closed += ProgressBarControllerOnClosed;
                        ProgressBarController.Show();
                        ProgressBarController.EnableBackButton(true);
                        ProgressBarController.SetProgress(95);
                    }
                    EnvironmentController.ChangeEnvironmentByTransform(PlayerController.Head);
                });
        }

        /// <summary>
        /// Lighting is updated for entities in the rebuilt chunklet. The held item is checked only
        /// when that chunklet contains the player.
        /// </summary>
        private void MapControllerOnChunkletBuiltFinished(Vector3i position)
        {
            _entityPoolService.UpdateEntityLight(position);
            if (Chunklet.ToChunkletPosition(PlayerController.Position3I).Equals(position))
                PlayerController.CheckCurrentItemLightLevelChanged();
        }

        /// <summary>
        /// The visibility check is queued for the main thread, since the event can be raised
        /// elsewhere.
        /// </summary>
        private void MapControllerOnChunkletNearPlayerStateChanged(Vector3i position, bool nearPlayer)
        {
            ThreadController.AddTaskToMainThread(delegate
                {
                    _entityPoolService.CheckVisibilityEntity(position, nearPlayer);
                });
        }

        /// <summary>
        /// The chunklet, proximity and light handlers are attached only now, after the initial
        /// build. The handler detaches itself, records that the initial chunks are loaded and tries
        /// to finish, which waits if a displayed ad has not been dismissed.
        /// </summary>
        protected virtual void MapControllerOnInitialBuildChunksCompleted()
        {
            MapController.ChunkletBuiltFinished += MapControllerOnChunkletBuiltFinished;
            MapController.ChunkletNearPlayerStateChanged += MapControllerOnChunkletNearPlayerStateChanged;
            EnvironmentController.LightLevelChanged += EnvironmentControllerOnLightLevelChanged;

            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;
            _allInitialChunksLoaded = true;
            FinishInitialBuild();
        }

        /// <summary>
        /// Returns while chunks are still loading, or while an ad has been displayed but not
        /// dismissed. Otherwise it clears all three ad flags and queues the start of play: HUD and
        /// input view, game audio listener, chat handlers, entity renderers, the player-activated
        /// action, flowing, environment and position info.
        /// </summary>
        private void FinishInitialBuild()
        {
            if (!_allInitialChunksLoaded || (_waitForAdsClosed && !_isAdsClosed))
                return;

            SLogger.Log(SLogger.LogComponents.Teleport, "FinishInitialBuild: _waitForAdsShown = false");
            _isAdsClosed = false;
            _waitForAdsClosed = false;
            _waitForAdsShown = false;

            ThreadController.AddTaskToMainThread(delegate
                {
                    _hudController.Show(true);
                    UserInputService.ShowView();

                    _audioListenerService.SwitchToGameListener();

                    // The chat handlers are attached only once play starts, so no chat lines are
                    // added during loading; Release detaches them.
                    ProcessEventService.ChatMessageReceived += ProcessEventServiceOnChatMessageReceived;
                    ProcessEventService.ChatFailedEventReceived += ProcessEventServiceOnChatFailedEventReceived;

                    _entityPoolService.EnableEntityRenderers(true);

                    ProcessActionService.PlayerActivatedAction();
                    _flowingService.Enable();

                    EnvironmentController.ChangeEnvironmentByTransform(PlayerController.Head);

                    Vector3 localPosition = Chunk.ToPlayerLocalPosition(PlayerController.Position);

                    UpdatePositionInfo(PlayerController.ChunkPosition, PlayerController.PlayerDirectionYaw,
                                       localPosition);
                });
        }

        /// <summary>
        /// Forwards a relative change, not an absolute value, to the progress bar.
        /// </summary>
        private void MapControllerOnProgressBarValueChanged(int diff)
        {
            ProgressBarController.ChangeProgress(diff);
        }

        /// <summary>
        /// Detaches itself first. Accepting starts a Facebook login with all three handlers
        /// attached. Declining or the neutral button drops the pending share and restores controls.
        /// Any other button throws.
        /// </summary>
        private void MediaShareActionWithoutFacebookDialogOnClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= MediaShareActionWithoutFacebookDialogOnClosed;

            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    {
                        _facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
                        _facebookService.FacebookLoginFailed    += FacebookServiceOnFacebookLoginFailed;
                        _facebookService.FacebookAlreadyLogin   += FacebookServiceOnFacebookLoginSucceeded;

                        _facebookService.Login();
                        break;
                    }
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    {
                        _mediaShareService.InitiatedMediaShareAction = MediaShareAction.None;

                        SetControlsState(true);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>
        /// Controls are hidden before the capture.
        /// </summary>
        private void MediaShareServiceOnPrepareForScreenshotTaken()
        {
            SetControlsState(false);
        }

        /// <summary>
        /// Without sharing, controls come back at once. Sharing with publish permission posts the
        /// image, closes the post window and restores controls. Sharing without permission only
        /// requests a publish login and returns, leaving controls hidden.
        /// </summary>
        private void MediaShareServiceOnScreenshotTaken(string message, Texture2D texture, bool share)
        {
            if (share)
            {
                if (_facebookService.IsPublishPermissionsGranted)
                {
                    _facebookService.PostScreenshotToFacebook(texture, message);
                }
                else
                {
                    _facebookService.CallFacebookLoginForPublish();
                    return;
                }
                _mediaShareService.ClosePostScreenshotWindow();
            }
            SetControlsState(true);
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Detaching this handler is left to the dialog controller. Accepting with a stored
        /// teleport starts a rewarded ad and keeps the HUD closed until the ad result. Declining,
        /// or finding no stored action, only shows the HUD again.
        /// </summary>
        private void TooManyTeleportRequestDialogOnClosed(WindowButtonType windowButtonType)
        {
            if (windowButtonType == WindowButtonType.Positive)
            {
                if (LastTeleportAction == null)
                {
                    SLogger.LogWarning(SLogger.LogComponents.GUI, "Something went wrong - LastTeleportAction is null! This shouldn't happen");
                }
                else
                {
                    AdsManager.RewardedAdDisplayed += AdsManagerOnRewardedAdDisplayed;
                    AdsManager.RewardedAdFailedToLoad += AdsManagerOnRewardedAdFailedToLoad;
                    AdsManager.ShowRewardedAd();
                    return;
                }
            }
            _hudController.Show(false);
        }

        /// <summary>
        /// Both ad handlers are removed, the retry is dropped and a message is shown. The HUD
        /// returns when that message closes.
        /// </summary>
        private void AdsManagerOnRewardedAdFailedToLoad()
        {
            AdsManager.RewardedAdDisplayed   -= AdsManagerOnRewardedAdDisplayed;
            AdsManager.RewardedAdFailedToLoad -= AdsManagerOnRewardedAdFailedToLoad;

            ResetTeleportAction();

            WindowsService.MessageWindowController.ShowUnableToLoadRewardedVideo();
            WindowsService.MessageWindowController.Closed += UnableToLoadRewardedVideoMessageOnClosed;
        }

        private void ResetTeleportAction()
        {
            IgnoreTimeLimit = false;
            LastTeleportAction = null;
        }

        /// <summary>
        /// One-shot handler: it detaches itself and then shows the HUD.
        /// </summary>
        private void UnableToLoadRewardedVideoMessageOnClosed()
        {
            WindowsService.MessageWindowController.Closed -= UnableToLoadRewardedVideoMessageOnClosed;
            _hudController.Show(false);
        }

        /// <summary>
        /// After the rewarded ad, the stored teleport is replayed with the time limit ignored. The
        /// next teleport success skips its own fullscreen ad.
        /// </summary>
        private void AdsManagerOnRewardedAdDisplayed()
        {
            AdsManager.RewardedAdDisplayed   -= AdsManagerOnRewardedAdDisplayed;
            AdsManager.RewardedAdFailedToLoad -= AdsManagerOnRewardedAdFailedToLoad;
            if (LastTeleportAction == null)
            {
                SLogger.LogWarning(SLogger.LogComponents.GUI, "Something went wrong - _lastTeleportAction is null! This never ever should happen");
                _hudController.Show(false);
            }
            else {
                IgnoreTimeLimit = true;
                _skipFullscreenAdShow = true;
                LastTeleportAction();
            }
        }

        /// <summary>
        /// Closes the bar without running the leave-and-disconnect handler.
        /// </summary>
        private void OnRestoreSessionFailed(ActionError error)
        {
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            ProgressBarController.Close();
        }

        /// <summary>
        /// Attached in the constructor, so it runs on every restored session, alongside the
        /// per-session handler attached in Subscribe.
        /// </summary>
        protected virtual void OnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            ProgressBarController.ProcessEscapePress(true);
        }

        /// <summary>
        /// The map state is dumped to the problem report before the positions are resynchronized
        /// with false as the second argument.
        /// </summary>
        private void ProcessEventServiceOnSubscribeChunksFailed(ActionError actionError, List<pChunkPosition> pChunkPositions)
        {
            MapController.DumpMapStateToReport();
            MapController.SyncChunkPositions(pChunkPositions, false);
        }

        /// <summary>
        /// Each changed option is handled on its own, so several can apply at once. The
        /// third-person distance and the FPS recording are applied on every close, whatever
        /// changed. A view-distance change rebuilds at once, then on a background task applies the
        /// new radius and rebuilds again, and finally rechecks chunk ownership and the camera
        /// environment on the main thread.
        /// </summary>
        protected virtual void HUDControllerOnOptionsWindowClosed(OptionsItemType optionsItemType)
        {
            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.EnableThirdPersonCamera))
            {
                PlayerViewMode playerViewMode = OptionsService.Options.EnableThirdPersonCamera
                                                    ? PlayerViewMode.ThirdPersonMode
                                                    : PlayerViewMode.FirstPersonMode;
                // The second argument is true only when Type is "creative".
                PlayerController.SetCameraMode(playerViewMode, Type == "creative");
            }

            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.DarkAreaBrightness) ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.DisableNight) ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.EnableClouds) ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.FancyGraphics))
            {
                // The environment reloads its settings and then re-evaluates the blocks at the
                // camera and at the eye, with the second argument true.
                EnvironmentController.UpdateSettings();
                EnvironmentController.ChangeCameraEnvironment(
                    Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.Camera.Position)).Id, true);
                EnvironmentController.ChangeEnvironmentByBlockId(
                    Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Id, true);
            }

            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.ViewDistance))
            {
                MapController.Rebuild();
                ThreadController.AddTask(delegate
                    {
                        MapController.SetLookRadius(OptionsService.Options.ChunkletLookRadius);
                        MapController.Rebuild();
                        ThreadController.AddTaskToMainThread(delegate
                            {
                                MapController.CheckWhetherNearbyChunksAreMine();
                                EnvironmentController.ChangeCameraEnvironment(
                                    Map.GetBlockData(
                                        Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Id, true);
                            });
                    }, Priority.Normal, TaskType.RebuildMap, false);
            }

            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.EnableAutoHighlightMyChunks))
            {
                MapController.CheckWhetherNearbyChunksAreMine();
            }

            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.HorizontalMovementMode))
            {
                PlayerController.SetHorizontalMovementMode();
            }

            // Reapplied on every close while third-person view is on, not only when the distance
            // option changed.
            if (OptionsService.Options.EnableThirdPersonCamera)
            {
                PlayerController.SetThirdCameraDistance(OptionsService.Options.ThirdPersonCameraDistance);
            }

            if (OptionsService.Options.AverageFPSInterval > 0)
            {
                AverageFps.StartRecord();
            }
            else
            {
                AverageFps.StopRecord();
            }

            if (OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.DefaultTexture)  ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.MedievalTexture) ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.ModernTexture)   ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.TechnologyTexture) ||
                OptionsItemTypeExtensions.HasFlag(optionsItemType, OptionsItemType.TronTexture))
            {
                // A texture change reloads the atlas, refreshes the flowing skin and gives the
                // block effect the new transparent material.
                _atlasResources.SetTexturePack(OptionsService.Options.TexturePack);
                _flowingService.UpdateSkin();
                BlockInteractionController.UpdateBlockSfxMaterial(_atlasResources.TransparentAtlas.Material);
            }
        }

        /// <summary>
        /// Reads the rent status of the player's chunk from the map and sends it to the HUD with
        /// the central chunk and positions. Override to react to changedBlock.
        /// </summary>
        protected virtual void UpdatePositionInfo(Vector2i chunkPosition, float yaw, Vector3 localPosition, bool changedBlock = true)
        {
            ChunkRentStatus rentStatus = Map.GetChunk(chunkPosition).RentStatus;
            Vector2i centralChunk = Map.CentralChunk;
            _hudController.UpdatePositionInfo(yaw, centralChunk, chunkPosition, (Vector3i) localPosition,
                                      PlayerController.Position3I, rentStatus);
        }

        protected virtual void PlayerControllerOnCameraPositionChanged(Vector3 position)
        {
            EnvironmentController.ChangeCameraEnvironment(Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.Camera.Position)).Id);
        }

        /// <summary>
        /// Converts the world position into a chunk and a local position, saves the chunk as the
        /// last position and updates the HUD. When the block changed, it refreshes the environment.
        /// Angles are scaled to bytes before the move is sent.
        /// </summary>
        protected virtual void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime,
                                                                  bool changedBlock, bool? isLanding,
                                                                  pMovementType? movementType)
        {
            Vector2i chunkPosition = Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(at));
            Vector3 localPosition = Chunk.ToPlayerLocalPosition(at);

            OptionsService.SetLastPosition(chunkPosition);
            UpdatePositionInfo(chunkPosition, yaw, localPosition, changedBlock);

            if (changedBlock)
                EnvironmentController.ChangeEnvironmentByTransform(PlayerController.Head);

            // Scaled by the constant, then rounded and cast to byte for the move action; for
            // example, a yaw of 2 becomes 2 × 40.76433 = 81.52866 before rounding.
            yaw *= 40.76433f;
            pitch *= 40.76433f;

            // Over a stub chunk, no move is sent, although the last position and the HUD have
            // already been updated.
            if (Map.GetChunk(chunkPosition).IsStub)
                return;

            ProcessActionService.PlayerMoveAction(chunkPosition, localPosition, (byte)MathU.RoundToInt(yaw),
                                                  (byte)MathU.RoundToInt(pitch), movedAtTime, isLanding,
                                                  movementType);
        }

        /// <summary>
        /// Treated as fatal for the session: the map is destroyed and the game returns to the menu.
        /// </summary>
        private void ProcessActionServiceOnRequiredGameStateProblem()
        {
            MapController.Destroy();
            QuitGame();
        }

        /// <summary>
        /// Only an invalid message and a bad word produce a chat warning; any other code is logged
        /// and nothing is shown.
        /// </summary>
        private void ProcessEventServiceOnChatFailedEventReceived(ActionError actionError)
        {
            string msg = null;
            switch (actionError)
            {
                case ActionError.INVALID_CHAT_MESSAGE: msg = LangResources.Errors.InvalidChatMessage; break;
                case ActionError.BAD_WORD:             msg = LangResources.Errors.BadWord; break;
                default: SLogger.LogError(SLogger.LogComponents.Network, "Uncaught ActionError: " + actionError); return;
            }
            _hudController.AddSystemMessage(msg, SystemMessagesType.Warning, MessageSpriteType.None);
        }

        /// <summary>
        /// Chat is dropped while it is disabled in options. The sender's name comes from the entity
        /// pool first, then from the account if the sender is the local player. An unknown sender
        /// is logged and the message is dropped. A friend's name gets the colour prefix.
        /// </summary>
        private void ProcessEventServiceOnChatMessageReceived(long playerId, string message, string language)
        {
            if (!OptionsService.Options.EnableChat)
                return;

            string playerName;
            if (_entityPoolService.EntitiesPool.ContainsKey(playerId))
            {
                playerName = _entityPoolService.EntitiesPool[playerId].Enemy.Name;
                if (_entityPoolService.EntitiesPool[playerId].Enemy.IsFriend)
                    playerName = string.Format("{0}{1}", "[00FF00]", playerName);
            }
            else if (playerId == Account.PlayerId)
            {
                playerName = Account.PlayerName;
            }
            else
            {
                SLogger.LogWarning(SLogger.LogComponents.Network, string.Format("Player with id: {0} is not listed in Enemies dictionary", playerId));
                return;
            }
            _hudController.AddChatMessage(ChatMessageType.Message, playerId, playerName, message,
                                          MessageSpriteType.None, language);
        }

        /// <summary>
        /// The problem report is sent first. Closing the error window then quits through
        /// JoinMapFailedMessageWindowControllerOnClosed.
        /// </summary>
        private void ProcessEventServiceOnJoinMapFailed(ActionError actionError)
        {
            ProblemReportSender.SendReportAProblem("JoinMapFailed: " + actionError);
            WindowsService.MessageWindowController.ShowEnterRoomFailedErrorMessage();
            WindowsService.MessageWindowController.Closed += JoinMapFailedMessageWindowControllerOnClosed;
        }

        /// <summary>
        /// Completes the join requested by JoinMap. The map is initialized with MaxChunkletRadius,
        /// whereas RejoinMap uses ChunkletLookRadius. Subscribe runs after map initialization. Two
        /// analytics events are then logged with the current control and graphics options.
        /// </summary>
        protected virtual void ProcessEventServiceOnJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            Account.MapJoined = true;
            ProgressBarController.EnableBackButton(true);
            _entityPoolService.Initialize();

            ScheduleShowFullscreenAd();

            InitializePlayerMapPosition(playerInfo.position);
            MapController.Initialize(playerInfo.position, OptionsService.Options.MaxChunkletRadius);

            MapController.SetSpawnZoneHighlightingEnabled(SpawnZoneHighlightingEnabled);

            Subscribe();
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head, PlayerController.Camera);

            //параметрами можно пользоваться в аналитике - не удалять и не переименовывать
            string eventName = "JoinMap";
            var parameters = new Dictionary <string, string>();

            parameters.Add ("InvertYAxis", OptionsService.Options.InvertYAxis.ToString());
            parameters.Add ("IsLeftHandedMode", OptionsService.Options.IsLeftHandedMode.ToString());
            parameters.Add ("IsSplitControlMode", OptionsService.Options.IsSplitControlMode.ToString());
            parameters.Add ("HideMovePad", OptionsService.Options.HideMovePad.ToString());
            parameters.Add ("AutoJump", OptionsService.Options.AutoJump.ToString());
            parameters.Add ("Skin", OptionsService.Options.Skin.ToString());

            AnalyticsWrapper.LogEventWithParameters (eventName, parameters);

            eventName = "JoinMapGraphicsOption";
            parameters = new Dictionary<string, string>();
            parameters.Add ("EnableClouds", OptionsService.Options.EnableClouds.ToString());
            parameters.Add ("DarkAreaBrightness", OptionsService.Options.DarkAreaBrightness.ToString());
            parameters.Add ("ChunkletLookRadius", OptionsService.Options.ChunkletLookRadius.ToString());
            parameters.Add ("DisableNight", OptionsService.Options.DisableNight.ToString());
            parameters.Add ("FieldOfView", OptionsService.Options.FieldOfView.ToString());
            parameters.Add ("TexturePack", OptionsService.Options.TexturePack.ToString());

            AnalyticsWrapper.LogEventWithParameters (eventName, parameters);
        }

        /// <summary>
        /// Sets the game state to OnMap, places the player, restarts the environment from the tick
        /// and, unless SubscribeNeeded is false, resynchronizes the chunk list.
        /// </summary>
        protected virtual void ProcessEventServiceOnMapRejoined(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            ProcessActionService.SetGameState(GameState.OnMap);

            InitializePlayerMapPosition(playerInfo.position);

            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head, PlayerController.Camera);
            if (SubscribeNeeded)
            {
                SubscribeChunksAfterRejoin(pChunkPositions);
            }
        }

        /// <summary>
        /// During a teleport, ForceSubscribe is asked to attach the teleport chunk-load handler
        /// through its callback. The chunk positions are synchronized with true as the second
        /// argument in either case.
        /// </summary>
        private void SubscribeChunksAfterRejoin(List<pChunkPosition> pChunkPositions)
        {
            if (TeleportService.IsTeleporting)
            {
                TeleportService.ForceSubscribe(() =>
                    {
                        TeleportService.AllRequestedChunksLoaded += TeleportServiceOnAllRequestedChunksLoaded;
                    });
            }
            MapController.SyncChunkPositions(pChunkPositions, true);
        }

        /// <summary>
        /// The block change is applied first. The camera update and the build animation of the
        /// acting player run as a main-thread task.
        /// </summary>
        protected virtual void ProcessEventServiceOnModifiedBlock(BlockInfo blockInfo, long playerId)
        {
            _blocksProcessService.ProcessModifiedBlockEvent(blockInfo);
            ThreadController.AddTaskToMainThread(delegate
                {
                    PlayerController.UpdateCamera();
                    _entityPoolService.PlayBuildAnimation(playerId);
                });
        }

        private void ProcessEventServiceOnNotificationMessage(string message)
        {
            _hudController.ShowServerMessage(message);
        }

        private void ProcessEventServiceOnPlayerMoveFailedReceived(pMapPosition pMapPosition)
        {
            MovePlayerInGame(pMapPosition);
        }

        /// <summary>
        /// Places and rotates the player from the server position. The input rotation is then set
        /// from the player's head rotation, so the next look input continues from the new heading.
        /// </summary>
        protected void InitializePlayerMapPosition(pMapPosition pMapPosition)
        {
            PlayerController.SetPosition(Chunk.ToWorldPosition(pMapPosition));
            PlayerController.SetRotation(pMapPosition.pitch, pMapPosition.yaw);
            UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
        }

        /// <summary>
        /// A move the server makes in a running game turns the camera to its heading too, as the
        /// player view does once at the join.
        /// </summary>
        protected void MovePlayerInGame(pMapPosition pMapPosition)
        {
            InitializePlayerMapPosition(pMapPosition);
            // The look is rebuilt from the head's x and y angles with roll 0.
            PlayerController.Look(Quaternion.Euler(PlayerController.HeadRotation.x, PlayerController.HeadRotation.y, 0f));
        }

        /// <summary>
        /// Runs on the main thread. Chunks queued by the player controller are synchronized once
        /// and then cleared, so a later position change does not resubscribe them.
        /// </summary>
        private void ProcessEventServiceOnPositionChangedEventReceived(pMapPosition pMapPosition)
        {
            ThreadController.AddTaskToMainThread(delegate
                {
                    MovePlayerInGame(pMapPosition);
                    if (PlayerController.SubscribeChunks != null)
                    {
                        MapController.SyncChunkPositions(PlayerController.SubscribeChunks, true);
                        PlayerController.SubscribeChunks = null;
                    }
                });
        }

        /// <summary>
        /// Each listed error code shows its message as a warning. Any other code leaves the key
        /// empty and sends a problem report instead of showing a message.
        /// </summary>
        private void ProcessEventServiceOnPutBlockFailedEvent(ActionError actionError)
        {
            string messageKey = string.Empty;
            switch (actionError)
            {
                case ActionError.PUT_BLOCK_FAILED:
                    messageKey = LangResources.ActionErrors.PutBlockFailed;
                    break;
                case ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                    messageKey = LangResources.ActionErrors.PutBlockDistanceExceeded;
                    break;
                case ActionError.SPAWN_ZONE_RESTRICTION:
                    messageKey = LangResources.ActionErrors.SpawnZoneRestriction;
                    break;
                case ActionError.INVALID_BLOCK_INDEX:
                    messageKey = LangResources.ActionErrors.InvalidBlockIndex;
                    break;
                case ActionError.INVALID_BLOCK_TYPE:
                    messageKey = LangResources.ActionErrors.InvalidBlockType;
                    break;
                case ActionError.INVALID_BLOCK_DATA:
                    messageKey = LangResources.ActionErrors.InvalidBlockData;
                    break;
                case ActionError.BASEMENT_NOT_SPECIFIED:
                    messageKey = LangResources.ActionErrors.BasementNotSpecified;
                    break;
                case ActionError.ILLEGAL_BLOCK_POSITION:
                    messageKey = LangResources.ActionErrors.IllegalBlockPosition;
                    break;
                case ActionError.INVALID_BASEMENT:
                    messageKey = LangResources.ActionErrors.IllegalBasement;
                    break;
                case ActionError.INVALID_PLACEMENT:
                    messageKey = LangResources.ActionErrors.BlockReplacement;
                    break;
                case ActionError.IMMUTABLE_BLOCK:
                    messageKey = LangResources.ActionErrors.ImmutableBlock;
                    break;
                case ActionError.NONSUBSCRIBED_CHUNK:
                    messageKey = LangResources.ActionErrors.NonsubscribedChunk;
                    break;
                case ActionError.USER_NOT_LOGGED_IN:
                    messageKey = LangResources.ActionErrors.UserNotLoggedIn;
                    break;
                case ActionError.PRIVATE_CHUNK_RESTRICTION:
                    messageKey = LangResources.ActionErrors.PrivateChunkPutBlockRestriction;
                    break;
            }

            if (string.IsNullOrEmpty(messageKey))
                ProblemReportSender.SendReportAProblem("PutBlockFailedEvent: " + actionError);
            else
                _hudController.AddSystemMessage(messageKey, SystemMessagesType.Warning, MessageSpriteType.None);
        }
        /// <summary>
        /// Regular bonuses are announced only while the game state is OnMap; friend-suggestion
        /// bonuses are ignored.
        /// </summary>
        private void ProcessEventServiceOnBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent)
        {
            switch (bonusGrantedEvent.type)
            {
                case pBonusType.REGULAR:
                    if (ProcessActionService.CheckState(GameState.OnMap))
                    {
                        var msg = string.Format(LangResources.Messages.RegularBonusMessage, bonusGrantedEvent.amount);
                        _hudController.AddSystemMessage(msg, SystemMessagesType.Message, MessageSpriteType.None);

                        break;
                    }
                    break;
                case pBonusType.FRIEND_SUGGESTION:
                    break;
            }
        }

        /// <summary>
        /// Audio comes back on. If the server reports that the player is no longer on a map, the
        /// game quits without the progress-bar leave path. Otherwise a one-shot chunk handler is
        /// attached, and a teleport or connecting spinner is shown to match the current state.
        /// </summary>
        private void ProcessEventServiceOnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            _audioController.Enabled = true;
            if (!isOnMap)
            {
                ProgressBarController.Closed -= ProgressBarControllerOnClosed;
                MapController.Destroy();
                QuitGame();
                return;
            }

            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;

            SpinnerController.Show(TeleportService.IsTeleporting ? WaitingType.Teleporting : WaitingType.Connecting, 3);

            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
        }

        /// <summary>
        /// Every tick update reinitializes the environment clock.
        /// </summary>
        private void ProcessEventServiceOnUpdateTickEventReceived(long tick)
        {
            EnvironmentController.Init(tick);
        }

        /// <summary>
        /// Detaches itself, then leaves the map, passing whether the account had joined, and
        /// destroys it. Pending Critical tasks are dropped before QuitGame, and the connection is
        /// closed gracefully behind the connecting spinner.
        /// </summary>
        private void ProgressBarControllerOnClosed()
        {
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.LeaveMap(Account.MapJoined);
            MapController.Destroy();
            ThreadController.Clear(TaskType.Critical);
            QuitGame();
            ConnectionService.GracefulDisconnect();
            SpinnerController.Show(WaitingType.Connecting, 3);
        }
        /// <summary>
        /// Очищает все модальные окна и загружает UI меню.
        /// </summary>
        protected void QuitGame(bool isShowMainMenuController = true)
        {
            // After Release the subsystems are gone, so quitting does nothing.
            if (_released)
                return;

            _audioController.Enabled = true;
            AdsManager.HideAllBannerAds();
            StopDig();
            PlayerController.Enabled = false;
            ClearViewStacks();
            ProgressBarController.Close();
            _hudController.Close();
            _hudController.ClearChatMessages();
            EnvironmentController.Disable();
            _audioListenerService.SwitchToMenuListener();
            // The state returns to MainMenu only from OnMap; any other state is left as it is.
            if (ProcessActionService.CheckState(GameState.OnMap))
                ProcessActionService.SetGameState(GameState.MainMenu);
            ParticleGeneratorService.Dispose();
            if (isShowMainMenuController)
                _mainMenuController.ShowView();

            // The sleep timeout and frame-rate target go back to menu values, undoing JoinMap,
            // RejoinMap and the constructor.
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            UnityEngine.Application.targetFrameRate = 30;
            OptionsService.Save();

            Account.MapJoined = false;

            // Closed only if the arrow was ever created, so quitting never builds one through the
            // lazy property.
            if (_directionArrowController != null)
                _directionArrowController.Close(false);
        }

        /// <summary>
        /// Hook called when building or digging hits a chunk rented by someone else; it does
        /// nothing by default.
        /// </summary>
        protected virtual void ShowModifyRentedChunkRestrictionDialog()
        {
        }

        /// <summary>
        /// Attaches the per-session handlers that Release detaches, and resets the initial-load and
        /// ad-closed flags. It is called from both JoinMapSucceeded and RejoinMap. Each call adds
        /// the handlers again, since C# events accept duplicate delegates.
        /// </summary>
        protected virtual void Subscribe()
        {
            UserInputService.EscapePressed += UserInputServiceOnEscapePressed;
            UserInputService.AlphanumericKeyButtonPressed += UserInputServiceOnAlphanumericKeyButtonPressed;
            UserInputService.Scrolled += UserInputServiceOnScrolled;
            UserInputService.TButtonPressed += UserInputServiceOnTButtonPressed;
            UserInputService.HButtonPressed += UserInputServiceOnHButtonPressed;
            UserInputService.CButtonPressed += UserInputServiceOnCButtonPressed;
            UserInputService.ControlButtonPressed += UserInputServiceOnControlButtonPressed;
            UserInputService.EButtonPressed += UserInputServiceOnEButtonPressed;
            UserInputService.F2ButtonPressed += UserInputServiceOnF2ButtonPressed;
            UserInputService.F1ButtonPressed += UserInputServiceOnF1ButtonPressed;

            TeleportService.TeleportSucceeded += TeleportServiceOnTeleportSucceeded;
            TeleportService.TeleportFailed += TeleportServiceOnTeleportFailed;

            ProcessEventService.UseBlockFailed += ProcessEventServiceOnUseBlockFailed;
            ProcessEventService.ModifiedBlock += ProcessEventServiceOnModifiedBlock;
            ProcessEventService.SubscribeChunksFailed += ProcessEventServiceOnSubscribeChunksFailed;
            ProcessEventService.PlayerMoveFailedReceived += ProcessEventServiceOnPlayerMoveFailedReceived;
            ProcessEventService.PositionChangedEventReceived += ProcessEventServiceOnPositionChangedEventReceived;
            ProcessEventService.RestoreSessionSucceeded += ProcessEventServiceOnRestoreSessionSucceeded;
            ProcessEventService.BonusGrantedEvent += ProcessEventServiceOnBonusGrantedEvent;
            ProcessEventService.MapRejoined += ProcessEventServiceOnMapRejoined;
            ProcessEventService.LeaveMapFailed += ProcessEventServiceOnLeaveMapFailed;
            ProcessEventService.NotificationMessage += ProcessEventServiceOnNotificationMessage;

            UserInputService.Move += PlayerController.Move;
            UserInputService.SneakModeSet += PlayerController.SetSneakMode;
            UserInputService.Look += PlayerController.Look;
            UserInputService.FlyUp += PlayerController.FlyUp;
            UserInputService.FlyModeSet += UserInputServiceOnFlyModeSet;
            UserInputService.FlyDown += PlayerController.FlyDown;
            UserInputService.DigStart += UserInputServiceOnDigStart;
            UserInputService.Dig += UserInputServiceOnDig;
            // Multicast handlers run in the order they were added, so the block controller stops
            // digging before StopDig sends HoldFinish.
            UserInputService.DigStop += BlockInteractionController.DigStop;
            UserInputService.DigStop += UserInputServiceOnDigStop;
            UserInputService.Select += UserInputServiceOnSelect;
            UserInputService.Build += UserInputServiceOnBuild;

            PlayerController.TransformChanged += PlayerControllerOnTransformChanged;
            PlayerController.CameraPositionChange += PlayerControllerOnCameraPositionChanged;

            MapController.InitialBuildChunksCompleted += MapControllerOnInitialBuildChunksCompleted;

            // Input finishes its dig first; BlockInteractionControllerOnDigFinished then runs the
            // same stop path as a released dig.
            BlockInteractionController.DigFinished += UserInputService.FinishDig;
            BlockInteractionController.DigFinished += BlockInteractionControllerOnDigFinished;
            BlockInteractionController.Selected += BlockInteractionControllerOnSelected;
            BlockInteractionController.DigStarted += BlockInteractionControllerOnDigStarted;

            // The options window handler is attached per session, so options changes during
            // loading or in the menu are not applied here.
            _hudController.OptionsWindowClosed += HUDControllerOnOptionsWindowClosed;

            _mainMenuController.ShownForcibly += MainMenuControllerOnShownViewForcibly;

            ConnectionService.ConnectingInterrupted += ConnectionServiceOnConnectingInterrupted;
            ConnectionService.ConnectionLostDialogShown += ConnectionServiceOnConnectionLostDialogShown;

            _accountController.RemoteLogout += AccountControllerOnRemoteLogout;
            _accountController.LoginFailed += AccountControllerOnLoginFailed;
            _accountController.RestoreSessionFailed += AccountControllerOnRestoreSessionFailed;

            OptionsService.ChangeSkinSucceeded += OptionsServiceOnChangeSkinSucceeded;

            AdsManager.FullscreenAdDisplayed += AdsManagerOnFullscreenAdDisplayed;

            _allInitialChunksLoaded = false;
            _isAdsClosed = false;
        }

        private void ProcessEventServiceOnUseBlockFailed(ActionError actionError)
        {
            _hudController.AddSystemMessage(LangResources.ActionErrors.UseBlockFailed, SystemMessagesType.Warning, MessageSpriteType.None);
        }

        /// <summary>
        /// The key handlers below only forward to the HUD: number keys pick hotbar items, scrolling
        /// scrolls chat, and T, H, C, E, F1 and F2 open or toggle chat, inventory, help and store.
        /// </summary>
        private void UserInputServiceOnAlphanumericKeyButtonPressed(KeyCode keyCode)
        {
            _hudController.SelectHotbarItem(keyCode);
        }

        private void UserInputServiceOnScrolled(float value)
        {
            _hudController.ScrollChat(value);
        }

        protected virtual void UserInputServiceOnTButtonPressed()
        {
            _hudController.ShowChatWindow();
        }

        private void UserInputServiceOnHButtonPressed()
        {
            _hudController.SetChatMessageWindowState();
        }

        private void UserInputServiceOnCButtonPressed()
        {
            _hudController.ClearChatMessages();
        }

        private void UserInputServiceOnControlButtonPressed(bool state)
        {
            // Pressing the control key stops the player; releasing it does nothing.
            if (state)
                PlayerController.Stop();
        }

        private void UserInputServiceOnEButtonPressed()
        {
            _hudController.ShowInventory();
        }

        protected virtual void UserInputServiceOnF2ButtonPressed()
        {
            _hudController.ToggleStore();
        }

        private void UserInputServiceOnF1ButtonPressed()
        {
            _hudController.ToggleControlsHelp();
        }

        private void UserInputServiceOnEscapePressed()
        {
            _hudController.ProcessEscapePressed();
        }

        /// <summary>
        /// Audio returns. If input had been suspended by a network error, the Escape handler that
        /// error removed is attached again before the game quits without the progress-bar leave
        /// path.
        /// </summary>
        private void AccountControllerOnRestoreSessionFailed()
        {
            _audioController.Enabled = true;

            if (_shouldRestoreUserInputService)
                UserInputService.EscapePressed += UserInputServiceOnEscapePressed;
            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.Destroy();
            QuitGame();
        }

        private void OptionsServiceOnChangeSkinSucceeded()
        {
            PlayerController.UpdateSkin();
        }

        /// <summary>
        /// Even a failed leave ends in QuitGame.
        /// </summary>
        protected virtual void ProcessEventServiceOnLeaveMapFailed(ActionError actionError)
        {
            QuitGame();
        }

        /// <summary>
        /// When the first chunk arrives, chunk subscription continues on the main thread. When all
        /// chunks have arrived, the teleport may finish, waiting if an ad is still open.
        /// NotAllChunksLoaded and unknown values throw.
        /// </summary>
        protected virtual void TeleportServiceOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            switch (teleportChunkLoadState)
            {
                case TeleportChunkLoadState.FirstChunkLoaded:
                    ThreadController.AddTaskToMainThread(MapController.SubscribeChunksAfterTeleport);
                    break;
                case TeleportChunkLoadState.AllChunkLoaded:
                    _allChunksLoaded = true;
                    SLogger.Log(SLogger.LogComponents.Teleport, "_allChunksLoaded = true;");
                    FinishTeleport();
                    break;
                case TeleportChunkLoadState.NotAllChunksLoaded:
                    throw new NotSupportedException("teleportChunkLoadState");
                default:
                    throw new ArgumentOutOfRangeException("teleportChunkLoadState");
            }
        }

        /// <summary>
        /// The same two gates as FinishInitialBuild, with chunk loading tracked by
        /// _allChunksLoaded. When it passes, it clears the ad flags and on the main thread restores
        /// audio, spinner state, chunklets, the player and the HUD, detaches the chunk handler and
        /// completes the teleport.
        /// </summary>
        private void FinishTeleport()
        {
            if (!_allChunksLoaded || (_waitForAdsClosed && !_isAdsClosed))
                return;

            SLogger.Log(SLogger.LogComponents.Teleport, "FinishTeleport: _waitForAdsClosed " + _waitForAdsClosed);
            _isAdsClosed = false;
            _waitForAdsClosed = false;
            _waitForAdsShown = false;

            ThreadController.AddTaskToMainThread(delegate
            {
                _audioController.Enabled = true;
                ConnectionService.ProcessSpinnerInterrupt(false);
                SpinnerController.Close();

                MapController.RebuildChunklets();
                PlayerController.Enabled = true;
                _hudController.Show(false);

                TeleportService.AllRequestedChunksLoaded -= TeleportServiceOnAllRequestedChunksLoaded;
                TeleportService.FinishTeleport();
                ProcessActionService.PlayerActivatedAction();
            });
        }

        /// <summary>
        /// The spinner interrupt is released in every case. TOO_MANY_REQUESTS keeps the stored
        /// teleport for a rewarded-ad retry, and its dialog decides when the HUD returns. Every
        /// other code clears the retry and shows the HUD at once, with a warning for the known
        /// codes or an error log for unknown ones.
        /// </summary>
        protected virtual void TeleportServiceOnTeleportFailed(ActionError actionError)
        {
            ConnectionService.ProcessSpinnerInterrupt(false);
            if (actionError != ActionError.TOO_MANY_REQUESTS)
            {
                ResetTeleportAction();
            }
            switch (actionError)
            {
                case ActionError.INVALID_PLAYER_POSITION:
                    _hudController.Show(false);
                    _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidPlayerPosition, SystemMessagesType.Warning, MessageSpriteType.None);
                    break;
                case ActionError.INVALID_REQUEST:
                    _hudController.Show(false);
                    _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidRequest, SystemMessagesType.Warning, MessageSpriteType.None);
                    break;
                case ActionError.TOO_MANY_REQUESTS:
                    WindowsService.DialogWindowController.ShowTooManyRequestsErrorDialog();
                    WindowsService.DialogWindowController.Closed += TooManyTeleportRequestDialogOnClosed;
                    break;
                case ActionError.INVALID_TELEPORT_POSITION:
                    _hudController.Show(false);
                    _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidTeleportPosition, SystemMessagesType.Warning, MessageSpriteType.None);
                    break;
                case ActionError.FORBIDDEN_RENT_ZONE:
                    _hudController.Show(false);
                    // No message is needed for this error. Needed chunk can become allowed right after player teleports.
                    break;
                default:
                    _hudController.Show(false);
                    SLogger.LogError(SLogger.LogComponents.Network, "Uncaught error code: " + actionError);
                    break;
            }
        }

        /// <summary>
        /// Requests a teleport fullscreen ad unless a rewarded ad has just played, and waits for it
        /// only in that case. Chunk loading is marked incomplete, the retry is cleared and the
        /// player is moved. The player stays disabled until FinishTeleport enables it again.
        /// </summary>
        protected virtual void TeleportServiceOnTeleportSucceeded(pMapPosition mapPosition)
        {
            SLogger.Log(SLogger.LogComponents.Teleport, "TeleportServiceOnTeleportSucceeded");
            SLogger.Log(SLogger.LogComponents.Teleport, "_waitForAdsShown = " + !_skipFullscreenAdShow);
            _waitForAdsShown = !_skipFullscreenAdShow;
            _allChunksLoaded = false;
            _isAdsClosed = false;

            if (_skipFullscreenAdShow)
            {
                _skipFullscreenAdShow = false;
            }
            else
            {
                AdsManager.ShowFullscreenAd(LocationType.Teleport);
            }

            ResetTeleportAction();

            MapController.EnableChunkletsRenderer(true);

            Vector2i lastChunkPosition = PlayerController.ChunkPosition;

            MovePlayerInGame(mapPosition);
            PlayerController.Enabled = false;
            OptionsService.SetLastPosition(PlayerController.ChunkPosition);
            // The chunk-load handler is attached from the subscribe callback, so FinishTeleport
            // depends on that callback running.
            MapController.SubscribeChunk(PlayerController.ChunkPosition, () =>
                TeleportService.AllRequestedChunksLoaded += TeleportServiceOnAllRequestedChunksLoaded);
        }

        /// <summary>
        /// Only an ad that this controller is waiting for starts the dismissal wait; the dismissed
        /// handler is attached once per such ad.
        /// </summary>
        private void AdsManagerOnFullscreenAdDisplayed()
        {
            if (!_waitForAdsShown)
                return;

            SLogger.Log(SLogger.LogComponents.Teleport, "AdsManagerOnFullscreenAdDisplayed: _waitForAdsClosed = true;");

            _waitForAdsClosed = true;
            AdsManager.FullscreenAdDismissed += AdsManagerOnFullscreenAdDismissed;
        }

        /// <summary>
        /// Detaches itself and marks the ad closed. The finish step for whatever is in progress,
        /// teleport or initial build, is then tried again and proceeds if its chunks are already
        /// loaded.
        /// </summary>
        private void AdsManagerOnFullscreenAdDismissed()
        {
            AdsManager.FullscreenAdDismissed -= AdsManagerOnFullscreenAdDismissed;

            _isAdsClosed = true;
            SLogger.Log(SLogger.LogComponents.Teleport, "AdsManagerOnFullscreenAdDismissed: _waitForAdsShown = false");
            _waitForAdsShown = false;

            if (TeleportService.IsTeleporting)
            {
                FinishTeleport();
            }
            else
            {
                FinishInitialBuild();
            }
        }

        private void UpdateEntityLight()
        {
            _entityPoolService.UpdateEntityLight();
        }

        /// <summary>
        /// Any dig stops before building. A click on an entity, or a block that would intersect an
        /// enemy, returns Failed without building. Spawn-zone results show the restriction message;
        /// a rented-chunk result shows a warning and calls the rented-chunk hook. The build result
        /// is returned unchanged.
        /// </summary>
        protected virtual ProcessBlockResult UserInputServiceOnBuild(Vector2 fingerPosition)
        {
            StopDig();
            if (CheckOnEntityClicked(fingerPosition, true) || CheckIntersectionBetweenBlockAndEnemies(fingerPosition))
            {
                return ProcessBlockResult.Failed;
            }

            ProcessBlockResult result = BlockInteractionController.Build(fingerPosition);
            switch (result)
            {
                case ProcessBlockResult.SpawnZone:
                case ProcessBlockResult.SpawnZoneWithBlock:
                    ShowSpawnZoneRestrictionMessage();
                    break;
                case ProcessBlockResult.RentedChunk:
                    _hudController.AddSystemMessage(LangResources.ActionErrors.PrivateChunkPutBlockRestriction, SystemMessagesType.Warning, MessageSpriteType.None);
                    ShowModifyRentedChunkRestrictionDialog();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Digging starts only when the target's status is Success or SuccessInMyChunk. Spawn-zone
        /// and rented-chunk targets show their restrictions, and Failed does nothing.
        /// </summary>
        protected virtual void UserInputServiceOnDigStart(Vector2 vector2)
        {
            switch (BlockInteractionController.GetChunkRentStatus(vector2))
            {
                case ProcessBlockResult.SpawnZone:
                    ShowSpawnZoneRestrictionMessage();
                    break;
                case ProcessBlockResult.Failed:
                    break;
                case ProcessBlockResult.RentedChunk:
                    ShowModifyRentedChunkRestrictionDialog();
                    _hudController.AddSystemMessage(LangResources.ActionErrors.PrivateChunkPutBlockRestriction, SystemMessagesType.Warning, MessageSpriteType.None);
                    break;
                case ProcessBlockResult.Success:
                case ProcessBlockResult.SuccessInMyChunk:
                    BlockInteractionController.DigStart(vector2);
                    break;
            }
        }

        protected virtual ProcessBlockResult UserInputServiceOnDig(Vector2 fingerPosition, DigEventArgs digEventArgs)
        {
            return BlockInteractionController.TryRemoveBlock(fingerPosition, digEventArgs);
        }

        protected virtual void UserInputServiceOnDigStop()
        {
            StopDig();
        }

        /// <summary>
        /// Does nothing unless a dig is in progress. HoldFinish is sent only while the player is
        /// alive, but the flag is cleared either way, so a dead player's dig does not send it
        /// later.
        /// </summary>
        private void StopDig()
        {
            if (_processingDigStop)
            {
                if (PlayerController.IsAlive)
                    ProcessActionService.HandAction(ActionType.HoldFinish);
                _processingDigStop = false;
            }
        }

        protected virtual void UserInputServiceOnFlyModeSet(bool isFlying)
        {
            PlayerController.FlyModeSet(isFlying);
        }

        /// <summary>
        /// A click that hits an entity skips block highlighting.
        /// </summary>
        private void UserInputServiceOnSelect(bool state, Vector2 fingerPosition)
        {
            if (CheckOnEntityClicked(fingerPosition))
                return;

            BlockInteractionController.HighlightBlock(state, fingerPosition);
        }

        protected void ClearViewStacks()
        {
            _modalViewStack.Clear();
            _viewStack.Clear();
        }

        /// <summary>
        /// Reads the field rather than the lazy property, so the check never creates an arrow
        /// controller.
        /// </summary>
        protected bool DirectionArrowIsShown()
        {
            return _directionArrowController != null && _directionArrowController.View.IsShown;
        }

        /// <summary>
        /// Returns true when the finger position hits an entity; Build passes sendAction true, and
        /// Select uses the default false.
        /// </summary>
        protected abstract bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false);
        protected abstract bool CheckIntersectionBetweenBlockAndEnemies(Vector2 fingerPosition);
        protected abstract void ShowSpawnZoneRestrictionMessage();

        protected virtual void RentableCheckerOnUpdatedChunkMetadata(IChunk chunk)
        {
            SetChunkRentabilityType(chunk);
        }

        /// <summary>
        /// Null, disposed and stub chunks are left unchanged. Example with player id 7: renter 7
        /// with 30 left gives RentedByCurrentPlayer. A rentable chunk with renter 9 and 30 left
        /// gives RentedByOtherPlayer. Renter 7 with 0 left on a rentable chunk gives
        /// AvailableForRent. A non-rentable chunk becomes SpawnZone or NonRentable.
        /// </summary>
        protected void SetChunkRentabilityType(IChunk chunk)
        {
            if (chunk == null || chunk.IsDisposed || chunk.IsStub)
            {
                return;
            }
            
            if (chunk.RenterId == Account.PlayerId && chunk.RentLeftTime > 0)
            {
                chunk.RentStatus = ChunkRentStatus.RentedByCurrentPlayer;
            }
            else if (chunk.IsRentable)
            {
                if (chunk.RenterId != Account.PlayerId && chunk.RentLeftTime > 0)
                    chunk.RentStatus = ChunkRentStatus.RentedByOtherPlayer;
                else
                    chunk.RentStatus = ChunkRentStatus.AvailableForRent;
            }
            else
            {
                chunk.RentStatus = chunk.IsSpawnChunk ? ChunkRentStatus.SpawnZone : ChunkRentStatus.NonRentable;
            }
        }

        /// <summary>
        /// Runs once, because it detaches itself. It attaches the main-views handler, then enables
        /// input and the player unless a modal window is open, in which case the HUD closes
        /// instead. The progress bar closes without starting the leave path. The HUD is built from
        /// the inventory, the inventory is sized to the hotbar, the held item is checked and audio
        /// comes back.
        /// </summary>
        protected virtual void HUDControllerOnReady()
        {
            _hudController.Ready -= HUDControllerOnReady;
            _hudController.MainViewsStateChanged += HudControllerOnMainViewsStateChanged;

            if (WindowsService.IsAnyModalWindowShown)
            {
                _hudController.Close();
            }
            else
            {
                UserInputService.Enable();
                PlayerController.Enabled = true;
            }

            SLogger.Log(SLogger.LogComponents.GUI, "HUDControllerOnReady. HotbarSize = " + _hudController.HotbarSize);

            ProgressBarController.Closed -= ProgressBarControllerOnClosed;
            ProgressBarController.Close();

            _hudController.Initialize(PlayerController.InventoryController.Inventory);

            PlayerController.SetInventorySize(_hudController.HotbarSize);
            // A slot beyond the new hotbar resets to 0; for example, slot 8 with a hotbar size of
            // 6 becomes slot 0.
            if (PlayerController.CurrentHotbarSlot >= _hudController.HotbarSize)
                PlayerController.InitializeCurrentItem(0, true);
            PlayerController.CheckCurrentItemLightLevelChanged(true);
            _hudController.UpdateHotBar();
            _audioController.Enabled = true;
        }
    }
}
