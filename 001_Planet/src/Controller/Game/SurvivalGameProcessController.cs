/*
 * Runs a survival-mode game session on top of GameProcessController. It turns touch input into
 * eating, bow drawing, throwing, attacks and block actions, and sends the resulting requests
 * through ProcessActionService. It applies the server's replies (player info, inventory slots,
 * opened block entities, pick-ups, crafting results, hits and deaths) to PlayerController and the
 * survival HUD. Subscribe attaches the session's handlers and Release stops the poison timer,
 * detaches handlers and returns extra services for release; the drop-item and timer handlers are
 * attached in the constructor and the portal notification in HUDControllerOnReady. Several fields
 * carry multi-step flows between handlers: a pending block-entity open, an armed throw, an open
 * workbench, and whether a death followed the respawn dialog. A death goes through PlayerDie to
 * either the die window or an immediate Respawn, whose chunk-load handlers and the next player
 * info with positive health bring the player back.
 */
namespace Planet.Controller.Game
{
    using System;
    using System.Collections.Generic;
    using Enums;
    using Enums.Environment;
    using Enums.LangResources;
    using Enums.View;
    using Model.DamageSource;
    using Model.Entity;
    using Model.Entity.TileEntity;
    using Model.Map;
    using Model.Map.Block;
    using Model.Map.Item;
    using Model.Map.Item.Data;
    using Model.Map.Item.Data.Potion;
    using Model.Options;
    using protocol;
    using Service.CrashWatcher;
    using Service.Map;
    using Service.Network;
    using Service.ParticleGenerator;
    using Service.Survival;
    using Service.UserInput;
    using Tools;
    using Tools.Map;
    using UnityEngine;
    using View;
    using View.Entity;
    using View.Shared.ToolButton;
    using Uniject;
    using Uniject.Interface;

    using Controller.Environment;
    using Controller.ProgressBar;
    using Controller.Network;
    using Controller.Entity;
    using Controller.Game.HUD;
    using Controller.Game.Survival;
    using Service.ModalWindowsService;
    using Service.Options;
    using Service.EntityPool;
    using Controller.Account;
    using Controller.Shared.Spinner;
    using Enums.Thread;
    using Service.MediaShare;
    using Service.Facebook;
    using Controller.Map;
    using Model.Atlas;
    using Controller.Audio;
    using Service.Audio;

    /// <summary>
    /// Survival variant of GameProcessController: the constructor forwards the shared dependencies
    /// to the base and keeps the survival-only ones in its own fields, and the overrides replace
    /// base input, HUD, map and session callbacks with survival rules.
    /// </summary>
    public class SurvivalGameProcessController : GameProcessController
    {
        /// <summary>
        /// Repeats every 3000 ms while poison is active; ActivateStatusEffect starts and stops it.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler only queues
        /// work to the main thread.
        /// </summary>
        private readonly System.Timers.Timer _healthAnimationTimer = new System.Timers.Timer(3000d);
        private readonly ISurvivalHUDController _hudController;
        private readonly IViewControllerFactory _viewControllerFactory;
        private IEntityInteractionService _entityInteractionService;
        private IDamageSpriteController _damageSpriteController;

        private readonly ITileEntityFactory _tileEntityFactory;
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly ICrashWatcherService _crashWatcherService;
        private IDamageSourceLibrary _damageSourceLibrary;

        private IDieWindowController _dieWindowController;
        private readonly ITimeController _timeController;
        private IPortalActivationService _portalActivationService;
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        /// <summary>
        /// Tile entity whose window is open, built from the server's block entity, or null when
        /// none is open. Its presence decides whether closing the toolbox window sends
        /// CloseEntityAction to the server.
        /// </summary>
        private ITileEntity _activeTileEntity;
        /// <summary>
        /// Blocks a second open request while one is pending. BlockEntityOpened and
        /// OpenBlockEntityFailed both clear it.
        /// </summary>
        private bool _tileEntityOpening;
        /// <summary>
        /// Set by a press while a throwable item is in hand and cleared when the press ends. While
        /// it is set, every time-controller tick calls TryToThrowItem.
        /// </summary>
        private bool _isTryingToThrowItem;
        /// <summary>
        /// World position of the open workbench. The workbench opens without a server request, so
        /// this field is its only record. A block change to type 0 at this position closes the
        /// inventory window.
        /// </summary>
        private Vector3i? _openedWorkbenchPosition;
        /// <summary>
        /// Latest body-contact bits from PlayerController. Each movement action sends them OR-ed
        /// with the environment-change bits.
        /// </summary>
        private short _bodyContactsData;
        /// <summary>
        /// Environment at eye level as of the last block change. It starts as Unknown, so the first
        /// known environment counts as a change.
        /// </summary>
        private EnvironmentType _lastEnvironmentType = EnvironmentType.Unknown;
        /// <summary>
        /// Whether the head was inside a solid block at the last block change. It is compared with
        /// the new state so the head bits go out once per change, not on every move.
        /// </summary>
        private bool _lastStateIsHeadInBlock;

        /// <summary>
        /// Ticks counted since the hunger animation last played; TimeControllerOnTick compares it
        /// against a threshold that grows with food points.
        /// </summary>
        private int _timerCounter;
        /// <summary>
        /// Set when the player confirms the respawn dialog and the suicide request is sent.
        /// PlayerDie reads it to respawn at once instead of showing the die window, and then clears
        /// it.
        /// </summary>
        private bool _isSuicideActivate;
        /// <summary>
        /// Distance in world units that the player is moved away from a portal when teleporting is
        /// declined or unavailable.
        /// </summary>
        private const float DistanceToPushPlayerFromPortal = 2f;

        /// <summary>
        /// Chunk the player was in when Respawn was requested. When health rises above zero again,
        /// UpdatePlayerInfo compares it with the current chunk.
        /// </summary>
        private Vector2i _respawnChunkPosition;

        public SurvivalGameProcessController(IProcessEventService processEventService,
                                             IProcessActionService processActionService,
                                             IEntityPoolService survivalEntityPoolService,
                                             IEnvironmentController environmentController,
                                             IMapController mapController,
                                             IProgressBarController progressBarController,
                                             IUserInputService userInputService,
                                             ISetupProtocolSettings protocolSettings,
                                             IBlockInteractionController blockInteractionController,
                                             ITeleportService teleportService,
                                             IConnectionService connectionService,
                                             IPlayerController playerController,
                                             ISurvivalHUDController hudController,
                                             IWindowsService windowsService,
                                             IOptionsService optionsService,
                                             IBlocksProcessService blocksProcessService,
                                             IMap map,
                                             IMainMenuController mainMenuController,
                                             IAccount account,
                                             IAudioListenerService audioListenerService,
                                             IModalViewStack modalViewStack,
                                             IViewStack viewStack,
                                             ISpinnerController spinnerController,
                                             IThreadController threadController,
                                             IViewControllerFactory viewControllerFactory,
                                             IItemStackFactory itemStackFactory,
                                             IEntityInteractionService entityInteractionService,
                                             ITimeController timeController,
                                             IPortalActivationService portalActivationService,
                                             IDamageSpriteController damageSpriteController,
                                             IMediaShareService mediaShareService,
                                             ITileEntityFactory tileEntityFactory,
                                             ICraftRecipesService craftRecipesService,
                                             IFacebookService facebookService,
                                             IParticleGeneratorService particleGeneratorService,
                                             IAtlasResources atlasResources,
                                             IAccountController accountController,
                                             IFlowingService flowingService,
                                             IGenericFactory<IDirectionArrowController> directionArrowControllerFactory,
                                             IDelayedStartLauncher delayedStartLauncher,
                                             ICrashWatcherService crashWatcherService,
                                             IDamageSourceLibrary damageSourceLibrary,
                                             IAudioController audioController,
                                             IAverageFPS averageFps)
            : base(processEventService,
                   processActionService,
                   survivalEntityPoolService,
                   environmentController,
                   mapController,
                   progressBarController,
                   userInputService,
                   protocolSettings,
                   blockInteractionController,
                   teleportService,
                   connectionService,
                   playerController,
                   hudController,
                   windowsService,
                   optionsService,
                   blocksProcessService,
                   map,
                   mainMenuController,
                   account,
                   audioListenerService,
                   modalViewStack,
                   viewStack,
                   spinnerController,
                   threadController,
                   mediaShareService,
                   facebookService,
                   itemStackFactory,
                   particleGeneratorService,
                   atlasResources,
                   accountController,
                   flowingService,
                   directionArrowControllerFactory,
                   delayedStartLauncher,
                   audioController,
                   averageFps)
        {
            _hudController = hudController;
            // DropItem is attached once here rather than in Subscribe.
            _hudController.DropItem += HUDControllerOnDropItem;
            _viewControllerFactory = viewControllerFactory;
            _entityInteractionService = entityInteractionService;
            _timeController = timeController;
            _portalActivationService = portalActivationService;
            _damageSpriteController = damageSpriteController;
            _tileEntityFactory = tileEntityFactory;
            _craftRecipesService = craftRecipesService;
            // The base receives the pool as IEntityPoolService. This explicit cast throws
            // InvalidCastException if the injected pool does not also implement
            // ISurvivalEntityPoolService.
            _survivalEntityPoolService = (ISurvivalEntityPoolService)survivalEntityPoolService;
            _delayedStartLauncher = delayedStartLauncher;
            _crashWatcherService = crashWatcherService;
            _damageSourceLibrary = damageSourceLibrary;

            // Copies the protocol's minimum tick interval between hits onto the player controller
            // when the session controller is built.
            playerController.MinTicksBetweenHits = protocolSettings.MinTicksBetweenHits;

            // A timer built with only an interval starts disabled, so nothing fires until poison
            // activates it.
            _healthAnimationTimer.Elapsed += HealthAnimationTimerOnElapsed;
        }

        private void HealthAnimationTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            // Elapsed runs off the main thread, so the animation is queued to the main thread
            // instead of being played here.
            ThreadController.AddTaskToMainThread(PlayLivesStatsAnimation, false, TaskType.Default);
        }

        /// <summary>
        /// Decides what a press starts, in priority order: eating if the held item can be eaten,
        /// then drawing a bow, then arming a throw, and otherwise the base dig. For example, a bow
        /// with no arrows only shows the out-of-arrows warning and draws nothing.
        /// </summary>
        protected override void UserInputServiceOnDigStart(Vector2 vector2)
        {
            if (PlayerController.ItemCanBeEaten)
            {
                BlockInteractionController.EatingStart(ProtocolSettings.EatingTime);
            }
            else if (PlayerController.IsBowInHand)
            {
                if (PlayerController.IsArrowInInventory)
                {
                    // A press while the bow animation is already running is ignored, so a draw in
                    // progress is not restarted.
                    if (PlayerController.IsPlayingBowAnimation)
                        return;

                    // The crosshair is shown for aiming while the bow charges.
                    _hudController.EnableCross(true);
                    BlockInteractionController.StartChargingBow();
                }
                else
                {
                    _hudController.AddSystemMessage(ActionErrors.OutOfArrows, SystemMessagesType.Warning, MessageSpriteType.None);
                }
            }
            else if (PlayerController.IsThrowableItemInHand)
            {
                // A repeated press while a throw is already armed does nothing.
                // TimeControllerOnTick attempts the throw on each tick until the press ends.
                if (_isTryingToThrowItem)
                    return;
                _isTryingToThrowItem = true;
            }
            else
            {
                base.UserInputServiceOnDigStart(vector2);
            }
        }

        /// <summary>
        /// Called while a press is held. With a bow and arrows, or a throwable, it returns Failed
        /// so the held press digs nothing. Eating is continued or stopped here, and only the
        /// remaining cases reach the base dig.
        /// </summary>
        protected override ProcessBlockResult UserInputServiceOnDig(Vector2 fingerPosition, DigEventArgs digEventArgs)
        {
            if ((PlayerController.IsBowInHand && PlayerController.IsArrowInInventory) || PlayerController.IsThrowableItemInHand)
                return ProcessBlockResult.Failed;

            // Only a press that started eating eats: food that falls below full during a refused
            // hold (the server's hunger) doesn't eat at once.
            if (PlayerController.IsEating && PlayerController.ItemCanBeEaten)
            {
                BlockInteractionController.TryToEatFood(digEventArgs);
            }
            else if (PlayerController.IsEating && !PlayerController.IsHungry)
            {
                // Eating stops once the player is no longer hungry, even though the finger is
                // still down.
                BlockInteractionController.EatingStop();
            }
            else
            {
                return base.UserInputServiceOnDig(fingerPosition, digEventArgs);
            }

            // Both eating branches return Failed, so no block is processed on a tick spent eating.
            return ProcessBlockResult.Failed;
        }

        /// <summary>
        /// Ends what the press began, checked in this order: eating, throwing, a drawn bow, then
        /// the base. A bow that is animating but not ready to fire falls through to the base and
        /// does not shoot.
        /// </summary>
        protected override void UserInputServiceOnDigStop()
        {
            if (PlayerController.IsEating)
            {
                BlockInteractionController.EatingStop();
            }
            else if (_isTryingToThrowItem)
            {
                // Clearing the flag stops TimeControllerOnTick from trying further throws.
                _isTryingToThrowItem = false;
            }
            else if (PlayerController.IsPlayingBowAnimation && PlayerController.IsBowReadyToFire)
            {
                BlockInteractionController.TryToLaunchArrow();
                // The shot, queued before, ends the draw, so the next press draws again. The
                // crosshair stays visible only in split control mode outside third-person view.
                ThreadController.AddTaskToMainThread(() =>
                {
                    PlayerController.CancelShooting();
                    _hudController.EnableCross(OptionsService.Options.IsSplitControlMode && PlayerController.PlayerCameraMode != PlayerViewMode.ThirdPersonMode);
                }, false, TaskType.Default);
            }
            else
            {
                base.UserInputServiceOnDigStop();
            }
        }

        /// <summary>
        /// Passes the stack's full size as the count, so the whole stack in the slot is dropped.
        /// </summary>
        protected virtual void HUDControllerOnDropItem(ItemStack itemStack, int slot)
        {
            ProcessActionService.DropItemAction(slot, itemStack.StackSize);
        }

        /// <summary>
        /// Runs when the HUD is ready. It attaches the portal handler and selects the current item.
        /// It then either schedules death for a player with no health or fills every stat bar from
        /// PlayerController. A crash on the previous run is announced if the load radius changed,
        /// and the crash flag is reset.
        /// </summary>
        protected override void HUDControllerOnReady()
        {
            EnvironmentController.EnterPortalNotify += EnvironmentControllerOnEnterPortalNotify;
            base.HUDControllerOnReady();
            InitializeCurrentItem(PlayerController.CurrentItemSlot);

            if (PlayerController.Health <= 0)
            {
                // A player who arrives with zero or less health dies through the delayed-start
                // launcher (delay argument 50) instead of inside this handler. The stat bars are
                // left unset in that case.
                _delayedStartLauncher.PerformAction(PlayerDie, 50, true, false);
            }
            else
            {
                _hudController.SetArmor(PlayerController.ArmorValue);
                _hudController.SetHealth(PlayerController.Health, PlayerController.IsPoisoned);
                _hudController.SetOxygen(PlayerController.OxygenValue);
                _hudController.SetHunger(PlayerController.FoodPoints, PlayerController.IsFoodPoisoned);
                _hudController.SetAbsorption(PlayerController.Absorption);
                _hudController.UpdateHotBar();
                _hudController.UpdateHotBar(PlayerController.CurrentItemSlot, true);
            }

            if (_crashWatcherService.CrashedLastTime)
            {
                // The radius change is announced only when the start and final look radii differ.
                // They are passed as format arguments 0 and 1 in that order; for example, 8 and 6.
                if (_crashWatcherService.StartLookRadius != _crashWatcherService.FinalLookRadius)
                {
                    _hudController.ShowNotification(string.Format(Messages.ReducingChunkLoadRadius, _crashWatcherService.StartLookRadius, _crashWatcherService.FinalLookRadius));
                }

                _crashWatcherService.ResetCrashFlag();
            }
        }

        /// <summary>
        /// Detaches itself first so the shared message window does not call it again on a later
        /// close. It then moves the player out of the portal and restores the HUD and input that
        /// were turned off on entry.
        /// </summary>
        private void RemotePortalIsDisabledMessageClosed()
        {
            WindowsService.MessageWindowController.Closed -= RemotePortalIsDisabledMessageClosed;
            PushPlayerAwayFromPortal();
            _hudController.Show(false);
            UserInputService.Enable();
        }

        /// <summary>
        /// Handles the answer to ActivatePortal. An active portal asks for confirmation if the
        /// inventory holds at least one item with id 6000 and metadata 0; otherwise it opens the
        /// not-enough-scrolls dialog. An inactive portal shows a message. Each window gets a Closed
        /// handler that removes itself when it runs.
        /// </summary>
        private void RemotePortalActivationServiceOnRemotePortalStatusEvent(bool active)
        {
            if (active)
            {
                if (PlayerController.InventoryController.GetItemCount(6000, 0, true) > 0)
                {
                    WindowsService.DialogWindowController.ShowPortalActivateConfirmationDialog();
                    WindowsService.DialogWindowController.Closed += PortalActivateConfirmationDialogOnClosed;
                }
                else
                {
                    WindowsService.DialogWindowController.ShowNotEnoughTeleportScrollDialog();
                    WindowsService.DialogWindowController.Closed += NotEnoughTeleportScrollsDialogClosed;
                }
            }
            else
            {
                WindowsService.MessageWindowController.ShowRemotePortalIsDisabledMessage();
                WindowsService.MessageWindowController.Closed += RemotePortalIsDisabledMessageClosed;
            }
        }

        /// <summary>
        /// Redraws the health bar with the current poison state each time PlayerController reports
        /// a new health value.
        /// </summary>
        private void PlayerControllerOnHealthChanged(int value)
        {
            _hudController.SetHealth(value, PlayerController.IsPoisoned);
        }

        /// <summary>
        /// Created on first use and then cached, so every death reuses the same die window
        /// controller.
        /// </summary>
        private IDieWindowController DieWindowController
        {
            get { return _dieWindowController ?? (_dieWindowController = _viewControllerFactory.CreateDieWindowController()); }
        }

        /// <summary>
        /// Falls up to SafeHeightToFall are ignored. A longer fall snaps the player to the bottom
        /// centre of the bounding box. If fall damage applies, it plays the lives animation and
        /// sends FallAction with the landing position and head rotation.
        /// </summary>
        private void PlayerControllerOnEntityFalling(int fallDistance)
        {
            if (fallDistance <= ProtocolSettings.SafeHeightToFall)
                return;
            PlayerController.SetPosition(new Vector3(PlayerController.BoundingBox.Center.x,
                                                     PlayerController.BoundingBox.MinY,
                                                     PlayerController.BoundingBox.Center.z));
            if (PlayerController.CanReceiveFallDamage)
            {
                if ((fallDistance - ProtocolSettings.SafeHeightToFall).CeilToInt() > 0)
                {
                    PlayLivesStatsAnimation();
                }

                // Each angle is wrapped with % 360, then scaled, rounded and cast to a byte. For
                // example, a yaw of 90 gives 0.71147174 * 90 = 64.03, which is sent as 64. The C#
                // remainder keeps the sign of the angle.
                byte headRotationYaw = (byte)(0.71147174f * (PlayerController.HeadRotation.x % 360f)).RoundToInt();
                byte headRotationPitch = (byte)(0.71147174f * (PlayerController.HeadRotation.y % 360f)).RoundToInt();
                // Uses the box's bottom centre, the same point the player was just snapped to,
                // converted with Chunk.ToPlayerLocalPosition for sending with the player's chunk
                // position.
                Vector3i localPosition = Chunk.ToPlayerLocalPosition(PlayerController.BoundingBox.Center.x, PlayerController.BoundingBox.MinY, PlayerController.BoundingBox.Center.z);
                ProcessActionService.FallAction(fallDistance, PlayerController.ChunkPosition, localPosition, headRotationPitch, headRotationYaw);
            }
        }

        private void PlayerControllerOnBodyContactsChanged(short bodyContactsData)
        {
            _bodyContactsData = bodyContactsData;
        }

        /// <summary>
        /// The base's subscription check is true only while the player is alive.
        /// </summary>
        protected override bool SubscribeNeeded
        {
            get { return PlayerController.IsAlive; }
        }

        protected override string Type
        {
            get { return "survival"; }
        }

        /// <summary>
        /// Quitting is refused in battle: the HUD is shown again with a warning, and the base quit
        /// flow does not run.
        /// </summary>
        protected override void HUDControllerOnQuitMenuItemPressed()
        {
            if (PlayerController.InBattle)
            {
                _hudController.Show(false);
                _hudController.AddSystemMessage(ActionErrors.CantLeaveMapInBattle, SystemMessagesType.Warning, MessageSpriteType.None);
            }
            else
            {
                base.HUDControllerOnQuitMenuItemPressed();
            }
        }

        /// <summary>
        /// Runs after the first chunks are built. It resets FPS averaging and starts recording only
        /// when the option's interval is positive. It then initializes the player with fly mode
        /// off, runs the base handler, and finally has the pool check its dropped items.
        /// </summary>
        protected override void MapControllerOnInitialBuildChunksCompleted()
        {
            AverageFps.Reset();

            if (OptionsService.Options.AverageFPSInterval > 0)
                AverageFps.StartRecord();

            PlayerController.Initialize(false);
            PlayerController.FlyModeSet(false);
            base.MapControllerOnInitialBuildChunksCompleted();
            _survivalEntityPoolService.CheckInitialAnimationDroppableItem();
        }

        protected override void HUDControllerOnOptionsWindowClosed(OptionsItemType optionsItemType)
        {
            // HasFlag tests one bit of the flags value, so a field-of-view change is applied even
            // when other options changed in the same close.
            if (optionsItemType.HasFlag(OptionsItemType.FieldOfView))
                PlayerController.SetFieldOfView(OptionsService.Options.FieldOfView, true);

            base.HUDControllerOnOptionsWindowClosed(optionsItemType);
        }

        /// <summary>
        /// For a living player, this stores the last chunk and updates the position info. When the
        /// move entered a new block, it also recomputes the environment bits. It then sends a
        /// movement action unless the chunk is a stub. For any player, the direction arrow closes
        /// outside the spawn chunk.
        /// </summary>
        protected override void PlayerControllerOnTransformChanged(Vector3 at,
                                                                   float yaw,
                                                                   float pitch,
                                                                   long movedAtTime,
                                                                   bool changedBlock,
                                                                   bool? isLanding = null,
                                                                   pMovementType? movementType = null)
        {
            Vector3i worldPosition = Vector3i.Unity2MapPosition(at);
            Vector2i chunkPosition = Chunk.ToChunkPosition(worldPosition);

            if (PlayerController.IsAlive)
            {
                // Holds only the bits for changes on this move; it stays 0 when the block did not
                // change. It is OR-ed with the body-contact bits below.
                short environment = 0;
                Vector3 localPosition = Chunk.ToPlayerLocalPosition(at);
                OptionsService.SetLastPosition(chunkPosition);
                UpdatePositionInfo(chunkPosition, yaw, localPosition, changedBlock);

                if (changedBlock)
                {
                    // The environment comes from the block at eye level, not at the feet.
                    EnvironmentController.ChangeEnvironmentByBlockId(Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Id);
                    EnvironmentType currentEnvironment = EnvironmentController.CurrentEnvironmentType;

                    // Leaving water hides the oxygen bar and sets 64; entering water shows it and
                    // sets 192, which includes the 64 bit. For example, water to air gives 64, and
                    // air to water gives 192.
                    if (_lastEnvironmentType != currentEnvironment)
                    {
                        switch (_lastEnvironmentType)
                        {
                            case EnvironmentType.Water:
                                _hudController.ShowOxygenStats(false);
                                PlayerController.StopBubblesParticle();
                                environment |= 64;
                                break;
                        }

                        switch (currentEnvironment)
                        {
                            case EnvironmentType.Water:
                                _hudController.ShowOxygenStats(true);
                                environment |= 192;
                                break;
                        }
                    }
                    _lastEnvironmentType = currentEnvironment;

                    Vector3i headPosition = Vector3i.Unity2MapPosition(PlayerController.Head.Position);
                    Block headBlock = Map.GetBlock(headPosition.X, headPosition.Y, headPosition.Z);

                    // A null block counts as not solid.
                    bool headInBlock = headBlock != null && headBlock.IsSolid;
                    if (_lastStateIsHeadInBlock != headInBlock)
                    {
                        // This branch runs only when the two states differ, so toggling leaves the
                        // stored state equal to headInBlock. Entering a solid block sets 0x0C00
                        // and leaving one sets 0x0400; 0x0C00 includes the 0x0400 bit.
                        _lastStateIsHeadInBlock = !_lastStateIsHeadInBlock;
                        environment |= (short)(headInBlock ? 0x0C00 : 0x0400);
                    }

                    if (DirectionArrowIsShown())
                        DirectionArrowController.UpdateTarget();
                }

                // No movement action is sent while the player's chunk is a stub.
                if (!Map.GetChunk(chunkPosition).IsStub)
                {
                    short bodyContactsData = (short)(environment | _bodyContactsData);

                    // Both angles are scaled by 40.76433, rounded and cast to a byte. For example,
                    // a yaw of 1.5 becomes 61.15 and is sent as 61.
                    yaw *= 40.76433f;
                    pitch *= 40.76433f;
                    ProcessActionService.PlayerMoveAction(chunkPosition, localPosition, (byte)yaw.RoundToInt(), (byte)pitch.RoundToInt(), movedAtTime, isLanding, movementType, bodyContactsData);
                }
            }
            // Uses the chunk at the new position, so the direction arrow closes outside the spawn
            // chunk even when the player is dead.
            if (!Map.GetChunk(chunkPosition).IsSpawnChunk && DirectionArrowIsShown())
                DirectionArrowController.Close(false);
        }

        /// <summary>
        /// The inventory is built before the base join runs. The field of view and full player info
        /// are applied after it.
        /// </summary>
        protected override void ProcessEventServiceOnJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            CreatePlayerInventory(playerInfo.inventory, playerInfo.hotbar);

            base.ProcessEventServiceOnJoinMapSucceeded(playerInfo, tick);

            PlayerController.SetFieldOfView(OptionsService.Options.FieldOfView, true);

            UpdatePlayerInfo(playerInfo);
        }

        /// <summary>
        /// PlayerController.UpdateStatusEffects stores the new list and returns the types that are
        /// no longer active. Each active effect is applied with true and each ended one with false,
        /// and then the HUD redraws the list. Release calls this with an empty list.
        /// </summary>
        private void UpdateStatusEffects(List<pStatusEffect> statusEffects)
        {
            List<pStatusEffectType> nonActiveEffects = PlayerController.UpdateStatusEffects(statusEffects);
            for (int i = 0; i < PlayerController.StatusEffectsList.Count; i++)
                ActivateStatusEffect(PlayerController.StatusEffectsList[i].Type, true);
            for (int i = 0; i < nonActiveEffects.Count; i++)
                ActivateStatusEffect(nonActiveEffects[i], false);

            _hudController.UpdateStatusEffect(PlayerController.StatusEffectsList);
        }

        /// <summary>
        /// Maps an effect type to its client-side result, with the flag meaning on or off. Types
        /// without a case are ignored.
        /// </summary>
        private void ActivateStatusEffect(pStatusEffectType statusEffectType, bool activate)
        {
            switch (statusEffectType)
            {
                case pStatusEffectType.HUNGER:
                    _hudController.SetHunger(PlayerController.FoodPoints, activate);
                    break;

                case pStatusEffectType.POISON:
                    // Poison plays the lives animation at once and then every 3000 ms through the
                    // timer; ending poison stops the timer.
                    if (activate)
                    {
                        PlayLivesStatsAnimation();
                        _healthAnimationTimer.Start();
                    }
                    else
                    {
                        _healthAnimationTimer.Stop();
                    }
                    break;

                case pStatusEffectType.INSTANT_HEALTH:
                    _hudController.SetHealth(PlayerController.Health, activate);
                    break;

                case pStatusEffectType.NAUSEA:
                    PlayerController.NauseaEffect = activate;
                    break;

                // Speed and slowness both recompute the field of view, which does not use the
                // flag.
                case pStatusEffectType.MOVEMENT_SPEED:
                case pStatusEffectType.SLOWNESS:
                    PlayerController.ChangeFieldOfView();
                    break;

                case pStatusEffectType.INVISIBILITY:
                    PlayerController.Invisibility = activate;
                    // The player preview in the armor window is hidden while invisibility is on.
                    _hudController.EnablePlayerRendererInArmorWindow(!activate);
                    break;

                case pStatusEffectType.WATER_BREATHING:
                    EnvironmentController.SetFogDistancesUnderWater(activate);
                    break;

                case pStatusEffectType.NIGHT_VISION:
                    EnvironmentController.EnableNightVision(activate);
                    break;
            }
        }

        protected override void Subscribe()
        {
            // Runs the base subscription first and then attaches this class's handlers. Release
            // removes the two custom-tick callbacks with the same interval argument, 10.
            base.Subscribe();

            _survivalEntityPoolService.PlayerHit += SurvivalEntityPoolServiceOnPlayerHit;
            _survivalEntityPoolService.EntityKilled += SurvivalEntityPoolServiceOnEntityKilled;
            _survivalEntityPoolService.CheckIntersection += SurvivalEntityPoolServiceOnCheckIntersection;
            _survivalEntityPoolService.DroppableItemAdded += SurvivalEntityPoolServiceOnDroppableItemAdded;

            PlayerController.EntityFalling += PlayerControllerOnEntityFalling;
            PlayerController.BodyContactsChanged += PlayerControllerOnBodyContactsChanged;
            PlayerController.HealthChanged += PlayerControllerOnHealthChanged;

            ProcessEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
            ProcessEventService.UpdatePlayerInfo += ProcessEventServiceOnUpdatePlayerInfo;

            _hudController.ArmorChanged += HudControllerOnArmorChanged;
            _hudController.ToolboxWindowClosed += HudControllerOnToolboxWindowClosed;
            _hudController.TileEntitySlotClicked += HudControllerOnTileEntitySlotClicked;
            _hudController.PlayerRespawn += HudControllerOnPlayerRespawn;

            BlockInteractionController.OpenEntity += BlockInteractionControllerOnOpenEntity;

            ProcessEventService.OpenBlockEntityFailed += ProcessEventServiceOnOpenBlockEntityFailed;
            ProcessEventService.BlockEntityOpened += ProcessEventServiceOnEntityOpened;
            ProcessEventService.ItemPickedUp += ProcessEventServiceOnItemPickedUp;
            ProcessEventService.ItemPickUpFailed += ProcessEventServiceOnItemPickUpFailed;
            ProcessEventService.CraftingSucceeded += ProcessEventServiceOnCraftingSucceeded;
            ProcessEventService.CraftingFailed += ProcessEventServiceOnCraftingFailed;
            ProcessEventService.BlockEntityUpdated += ProcessEventServiceOnBlockEntityUpdated;
            ProcessEventService.EntityClosed += ProcessEventServiceOnEntityClosed;
            ProcessEventService.MoveInventoryItemFailed += ProcessEventServiceOnMoveInventoryItemFailed;
            ProcessEventService.Explosion += ProcessEventServiceOnExplosion;
            ProcessEventService.WeatherUpdated += ProcessEventServiceOnWeatherUpdated;

            _timeController.SubscribeToTicksCustom(PickUpDroppableItems, 10);
            _timeController.SubscribeToTicksCustom(HighlightEnemies, 10);

            _portalActivationService.RemotePortalStatusEvent += RemotePortalActivationServiceOnRemotePortalStatusEvent;
            MapController.DisposedChunk += MapControllerOnDisposedChunk;
            _craftRecipesService.CraftRecipe += CraftRecipesServiceOnCraftRecipe;
            _timeController.Tick += TimeControllerOnTick;
        }

        private void SurvivalEntityPoolServiceOnDroppableItemAdded()
        {
            // A new drop triggers an immediate pickup check instead of waiting for the next custom
            // tick.
            PickUpDroppableItems();
        }

        private void ProcessEventServiceOnWeatherUpdated(pWeatherState weatherState)
        {
            EnvironmentController.ToggleWeatherState(weatherState);
        }

        private void ProcessEventServiceOnExplosion(pExplosionEvent explosionEvent)
        {
            Vector3 position = Chunk.ToWorldPosition(explosionEvent.position);
            // The protocol position is converted to world space, and its yaw orients the explosion
            // particle.
            ParticleGeneratorService.CreateParticle(ParticleType.Explosion, position, explosionEvent.position.yaw);
        }

        /// <summary>
        /// With no striker, the death message is formatted with the victim's name as argument 0.
        /// With a striker, the unformatted victim name is sent and the striker name goes as a
        /// separate argument.
        /// </summary>
        private void SurvivalEntityPoolServiceOnEntityKilled(string name, long id, string strikerName, pDamageType damageType)
        {
            string messageText = _damageSourceLibrary[damageType].DeathMessage;
            string playerName = string.IsNullOrEmpty(strikerName) ? string.Format(messageText, name) : name;
            _hudController.AddChatMessage(ChatMessageType.Death, id, playerName, strikerName, MessageSpriteType.Death);
        }

        /// <summary>
        /// Asks the interaction service where the projectile meets something. If it hits and the
        /// projectile's view is in the map-entity pool, the view is pinned at that point, either
        /// embedded or not. Unknown ids and views that are not projectiles are skipped.
        /// </summary>
        private void SurvivalEntityPoolServiceOnCheckIntersection(long projectileEntityId, long shooterId, Ray ray, float distance)
        {
            bool hasEmbeddedInEntity;
            Vector3? intersectionPoint = _entityInteractionService.ProjectileEntityCheckIntersection(projectileEntityId, shooterId, ray, distance, out hasEmbeddedInEntity);
            if (!intersectionPoint.HasValue)
                return;

            IMapEntityView mapEntityView;
            if (_survivalEntityPoolService.MapEntityPool.TryGetValue(projectileEntityId, out mapEntityView))
            {
                var projectileEntityView = mapEntityView as IProjectileEntityView;
                if (projectileEntityView != null)
                {
                    projectileEntityView.SetStuckPosition(intersectionPoint.Value, hasEmbeddedInEntity);
                }
            }
        }

        private void ProcessEventServiceOnMoveInventoryItemFailed(ActionError actionError)
        {
            switch (actionError)
            {
                case ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                    WindowsService.MessageWindowController.ShowNotEnoughInventorySpaceMessage();
                    // Returning here skips the problem report below for this error.
                    return;

                case ActionError.INVENTORY_CONSTRAINT_VIOLATION:
                    WindowsService.MessageWindowController.ShowInventoryConstraintViolationMessage();
                    break;

                case ActionError.ITEM_STACK_VALIDATION_FAILED:
                case ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
                    break;

                default:
                    // Any other error shows the generic server error message and is then reported
                    // below.
                    WindowsService.MessageWindowController.ShowInternalServerOnMoveInventoryActionMessage();
                    break;
            }
            // Every error except NOT_ENOUGH_INVENTORY_ITEMS is reported, including
            // ITEM_STACK_VALIDATION_FAILED, which shows no message.
            if (actionError != ActionError.NOT_ENOUGH_INVENTORY_ITEMS)
                ProblemReportSender.SendReportAProblem("MoveInventoryItemFailed: " + actionError);
        }

        /// <summary>
        /// Only a lack of inventory space gets a message; the craft window is refreshed on every
        /// failure.
        /// </summary>
        private void ProcessEventServiceOnCraftingFailed(ActionError actionError)
        {
            if (actionError == ActionError.NOT_ENOUGH_INVENTORY_SPACE)
            {
                WindowsService.MessageWindowController.ShowNotEnoughInventorySpaceMessage();
            }
            _hudController.UpdateCraftWindow(true);
        }

        private void CraftRecipesServiceOnCraftRecipe(int recipeId)
        {
            ProcessActionService.CraftItemAction(recipeId);
        }

        /// <summary>
        /// Closes the HUD, disables input and asks for confirmation, showing the current chunk as
        /// (X,Z), for example (12,-3). The dialog's Closed handler removes itself.
        /// </summary>
        private void HudControllerOnPlayerRespawn()
        {
            _hudController.Close();
            UserInputService.Disable();
            WindowsService.DialogWindowController.ShowRespawnDialog(string.Format("({0},{1})", PlayerController.ChunkPosition.X, PlayerController.ChunkPosition.Z));
            WindowsService.DialogWindowController.Closed += RespawnDialogWindowControllerOnClosed;
        }

        /// <summary>
        /// Confirming sets the suicide flag before SuicideAction is sent, so PlayerDie respawns at
        /// once when that death arrives. Any other button restores the HUD and input.
        /// </summary>
        private void RespawnDialogWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= RespawnDialogWindowControllerOnClosed;
            if (windowButtonType == WindowButtonType.Positive)
            {
                _isSuicideActivate = true;
                ProcessActionService.SuicideAction();
            }
            else
            {
                _hudController.Show(false);
                UserInputService.Enable();
            }
        }

        /// <summary>
        /// A fatal hit goes straight to PlayerDie. Otherwise a named striker at a non-zero position
        /// is announced. A zero position with the head in water plays bubbles and suffocation, and
        /// any other hit plays pain and shows the damage direction. The effects are skipped while
        /// the spinner or progress bar is shown.
        /// </summary>
        private void SurvivalEntityPoolServiceOnPlayerHit(string strikerName, Vector3 enemyPos, bool isFatal)
        {
            if (isFatal)
            {
                PlayerDie();
                return;
            }

            if (!enemyPos.Equals(Vector3.zero) && strikerName != string.Empty)
                _hudController.AddSystemMessage(string.Format(Enums.LangResources.Survival.HitPlayer, strikerName), SystemMessagesType.Error, MessageSpriteType.None);

            if (PlayerController.IsHeadInWater && enemyPos.Equals(Vector3.zero))
            {
                if (SpinnerController.View.IsShown || ProgressBarController.View.IsShown)
                {
                    return;
                }
                PlayerController.PlayBubblesParticle();
                PlayerController.PlaySuffocation();
            }
            else
            {
                if (SpinnerController.View.IsShown || ProgressBarController.View.IsShown)
                    return;

                PlayerController.PlayPain();
                _damageSpriteController.Show(PlayerController.Position, PlayerController.PlayerDirectionYaw, enemyPos);
            }
        }

        /// <summary>
        /// A battle refusal is shown locally with a warning. Other errors go to the base handler
        /// after the HUD is shown again.
        /// </summary>
        protected override void ProcessEventServiceOnLeaveMapFailed(ActionError actionError)
        {
            _hudController.Show(false);
            if (actionError == ActionError.CANT_LEAVE_MAP_IN_BATTLE)
                _hudController.AddSystemMessage(ActionErrors.CantLeaveMapInBattle, SystemMessagesType.Warning, MessageSpriteType.None);
            else
                base.ProcessEventServiceOnLeaveMapFailed(actionError);
        }

        protected override void TeleportServiceOnTeleportSucceeded(pMapPosition mapPosition)
        {
            base.TeleportServiceOnTeleportSucceeded(mapPosition);
            // The direction arrow closes after the base has handled the teleport.
            DirectionArrowController.Close(false);
        }

        /// <summary>
        /// Sends the move to the server, with target slot -1 when the item goes into the player's
        /// inventory. Taking a potion with valid metadata out of a brewing entity also logs an
        /// analytics event, with the potion type looked up by the stack's damage value.
        /// </summary>
        private void HudControllerOnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int index, bool toPlayerInventory, int targetSlot)
        {
            ProcessActionService.MoveInventoryItemAction(tileEntity.ChunkPosition, tileEntity.BlockPosition, index, itemStack.Item.Id, itemStack.StackSize, toPlayerInventory, toPlayerInventory ? -1 : targetSlot);

            if (toPlayerInventory && tileEntity is IBrewingTileEntity && itemStack.Item is ItemPotion && itemStack.Item.IsValidMetadata(itemStack.ItemDamage))
            {
                const string EventName = "Crafted Potion";
                Dictionary<string, string> parameters = new Dictionary<string, string> {{PropertyName.Potion.ToString(), ItemPotion.ItemPotionInfos[itemStack.ItemDamage].PotionType}};
                AnalyticsWrapper.LogEventWithParameters(EventName, parameters);
            }
        }

        /// <summary>
        /// Closes the inventory only if a tile entity or workbench is open, then clears both.
        /// Network errors also call this, so an open window is closed before the base handles the
        /// error.
        /// </summary>
        protected virtual void ProcessEventServiceOnEntityClosed()
        {
            if (_activeTileEntity != null || _openedWorkbenchPosition != null)
                _hudController.CloseInventory();
            _activeTileEntity = null;
            _openedWorkbenchPosition = null;
        }

        /// <summary>
        /// Only a server-side tile entity is closed with CloseEntityAction. A workbench has no
        /// server state, so its position is simply cleared.
        /// </summary>
        private void HudControllerOnToolboxWindowClosed()
        {
            if (_activeTileEntity != null)
                ProcessActionService.CloseEntityAction(_activeTileEntity.BlockPosition, _activeTileEntity.ChunkPosition);
            else
                _openedWorkbenchPosition = null;
            _activeTileEntity = null;
        }

        /// <summary>
        /// Builds the tile entity for the server's type, fills it from the block entity and shows
        /// its window. Clearing _tileEntityOpening lets the next open request through.
        /// </summary>
        private void ProcessEventServiceOnEntityOpened(pBlockEntity blockEntity)
        {
            ITileEntity tileEntity = _tileEntityFactory.CreateTileEntity(blockEntity.type);
            tileEntity.Initialize(blockEntity);
            _activeTileEntity = tileEntity;
            _hudController.ProcessEscapePressed(true);
            _hudController.ShowTileEntityWindow(tileEntity);
            _tileEntityOpening = false;
        }

        private void ProcessEventServiceOnBlockEntityUpdated(pBlockEntity blockEntity)
        {
            // Refreshes the open tile entity in place from the server's update.
            _activeTileEntity.Initialize(blockEntity);
        }

        private void HudControllerOnArmorChanged(IToolButton toolButton)
        {
            ProcessActionService.ChangeArmorAction(toolButton.Index);
        }

        private void ProcessEventServiceOnCraftingSucceeded()
        {
            _hudController.UpdateCraftWindow(true);
        }

        private void MapControllerOnDisposedChunk(Vector2i chunkPosition)
        {
            // Removes a disposed chunk's entities from the pool.
            _survivalEntityPoolService.ClearChunkEntities(chunkPosition);
        }

        /// <summary>
        /// A full inventory shows a notice. In every case the pool unlocks the item only after a
        /// delay of 3000, so PickUpDroppableItems does not ask for it again straight away.
        /// </summary>
        private void ProcessEventServiceOnItemPickUpFailed(ActionError actionError, long id)
        {
            if (actionError == ActionError.NOT_ENOUGH_INVENTORY_SPACE)
            {
                _hudController.ShowNotification(Enums.LangResources.Messages.PickUpInventoryIsFullWarning);
            }
            _survivalEntityPoolService.DelayedUnlockItemPickup(id, 3000);
        }

        /// <summary>
        /// Runs the base rejoin first, then restores the inventory, field of view and health before
        /// applying the full player info.
        /// </summary>
        public override void RejoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            base.RejoinMap(playerInfo, pChunkPositions, tick);
            CreatePlayerInventory(playerInfo.inventory, playerInfo.hotbar);
            PlayerController.SetFieldOfView(OptionsService.Options.FieldOfView, true);
            PlayerController.Health = playerInfo.health;
            _hudController.SetHealth(playerInfo.health, PlayerController.IsPoisoned);
            UpdatePlayerInfo(playerInfo);
        }

        /// <summary>
        /// Health is set before the base rejoin runs. With no health left, the restore-session
        /// chunk handler is detached and PlayerDie is queued first on the main thread. The chunks
        /// to subscribe are kept on the player.
        /// </summary>
        protected override void ProcessEventServiceOnMapRejoined(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            PlayerController.Health = playerInfo.health;
            base.ProcessEventServiceOnMapRejoined(playerInfo, pChunkPositions, tick);
            UpdatePlayerInfo(playerInfo);
            if (PlayerController.Health <= 0)
            {
                MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;
                ThreadController.AddTaskToMainThread(PlayerDie, toHead: true, taskType: TaskType.Default);
                PlayerController.SubscribeChunks = pChunkPositions;
            }
        }

        protected override void OnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            base.OnRestoreSessionSucceeded(userAccountInfo, isOnMap, sessionSecret);
            // Refreshes the craft window after the base has restored the session.
            _hudController.UpdateCraftWindow(true);
        }

        /// <summary>
        /// Every block change queues a check of the player's own position. If a workbench is open
        /// and its chunk is loaded, a change to block type 0 at the workbench position closes the
        /// inventory on the main thread.
        /// </summary>
        protected override void ProcessEventServiceOnModifiedBlock(BlockInfo blockInfo, long playerId)
        {
            base.ProcessEventServiceOnModifiedBlock(blockInfo, playerId);
            ThreadController.AddTaskToMainThread(()=> PlayerController.CheckBlockChangeOnPlayerPosition(), false, TaskType.Default);
            if (_openedWorkbenchPosition == null)
                return;

            Vector2i chunkPosition = new Vector2i(blockInfo.chunkX, blockInfo.chunkZ);
            if (!Map.IsChunkPresent(chunkPosition))
                return;

            Vector3i position = Chunk.ToWorldPosition(chunkPosition, new Vector3i(blockInfo.x, blockInfo.y, blockInfo.z));
            if (blockInfo.blockType == 0 && position == _openedWorkbenchPosition.Value)
                ThreadController.AddTaskToMainThread(()=> _hudController.CloseInventory(), false, TaskType.Default);
        }

        /// <summary>
        /// Sends the metadata of the block at eye level to ActivatePortal, stops the player, and
        /// disables input and the HUD until one of the portal windows closes.
        /// </summary>
        protected virtual void EnvironmentControllerOnEnterPortalNotify()
        {
            _portalActivationService.ActivatePortal(Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Metadata);
            PlayerController.Stop();
            UserInputService.Disable();
            _hudController.Close();
        }

        /// <summary>
        /// Detaches itself first. Positive opens the purchase window and waits for a one-shot
        /// scroll result. Neutral and negative show the HUD again and push the player out of the
        /// portal.
        /// </summary>
        private void NotEnoughTeleportScrollsDialogClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= NotEnoughTeleportScrollsDialogClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    _hudController.ShowTeleportScrollBuyWindow();
                    _hudController.TeleportScrollEnoughForTeleportation += HUDControllerOnTeleportScrollEnoughForTeleportation;
                    break;

                case WindowButtonType.Neutral:
                case WindowButtonType.Negative:
                    _hudController.Show(false);
                    PushPlayerAwayFromPortal();
                    break;
            }
        }

        private void PushPlayerAwayFromPortal()
        {
            // The push direction comes from the metadata of the portal block at eye level.
            Vector3 pushAwayToPosition = GetPositionInFrontOfPortal(Map.GetBlockData((Vector3i.Unity2MapPosition(PlayerController.EyePosition))).Metadata);

            PlayerController.MoveTo(pushAwayToPosition);
        }

        /// <summary>
        /// Metadata 0 to 3 selects back, right, forward or left, scaled by
        /// DistanceToPushPlayerFromPortal and added to the current position. For example, metadata
        /// 1 at (0,0,0) gives (2,0,0). Any other value throws.
        /// </summary>
        private Vector3 GetPositionInFrontOfPortal(byte metaData)
        {
            const float spaceBetweenPlayerAndPortal = DistanceToPushPlayerFromPortal;
            switch (metaData)
            {
                case 0:
                    return Vector3.back * spaceBetweenPlayerAndPortal + PlayerController.Position;
                case 1:
                    return Vector3.right * spaceBetweenPlayerAndPortal + PlayerController.Position;
                case 2:
                    return Vector3.forward * spaceBetweenPlayerAndPortal + PlayerController.Position;
                case 3:
                    return Vector3.left * spaceBetweenPlayerAndPortal + PlayerController.Position;
                default:
                    throw new ArgumentOutOfRangeException("GetDirection: [metaData: " + metaData + " is out of range [0,3]]");
            }
        }

        /// <summary>
        /// One-shot handler: it detaches itself, then either asks for confirmation again or
        /// restores input and the HUD.
        /// </summary>
        private void HUDControllerOnTeleportScrollEnoughForTeleportation(bool enoughTeleportScrolls)
        {
            _hudController.TeleportScrollEnoughForTeleportation -= HUDControllerOnTeleportScrollEnoughForTeleportation;
            if (enoughTeleportScrolls)
            {
                WindowsService.DialogWindowController.ShowPortalActivateConfirmationDialog();
                WindowsService.DialogWindowController.Closed += PortalActivateConfirmationDialogOnClosed;
            }
            else
            {
                UserInputService.Enable();
                _hudController.Show(false);
            }
        }

        /// <summary>
        /// Detaches itself first. Positive teleports. Negative pushes the player out and restores
        /// input and the HUD. Neutral does nothing, and any other value throws.
        /// </summary>
        private void PortalActivateConfirmationDialogOnClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= PortalActivateConfirmationDialogOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    _portalActivationService.TeleportToDirection();
                    break;
                case WindowButtonType.Negative:
                    PushPlayerAwayFromPortal();
                    UserInputService.Enable();
                    _hudController.Show(false);
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>
        /// Finds who picked up the item, checking the local player first (which also plays the
        /// sound), then the enemy pool, then the map-entity pool. With a position, the item goes to
        /// PickUpDropItem with that position; with none, it is removed from the pool.
        /// </summary>
        private void ProcessEventServiceOnItemPickedUp(long id, long sourcePlayerId)
        {
            Vector3? position = null;
            if (sourcePlayerId == PlayerController.Id)
            {
                position = PlayerController.Position;
                PlayerController.PlayItemPickedUpSound();
            }
            else
            {
                IEnemyView entityView;
                if (_survivalEntityPoolService.EntitiesPool.TryGetValue(sourcePlayerId, out entityView))
                {
                    position = entityView.MapEntity.Position;
                }
                else
                {
                    IMapEntityView mapEntityView;
                    if (_survivalEntityPoolService.MapEntityPool.TryGetValue(sourcePlayerId, out mapEntityView))
                    {
                        position = mapEntityView.MapEntity.Position;
                    }
                }
            }

            if (position != null)
                _survivalEntityPoolService.PickUpDropItem(id, position.Value);
            else
                _survivalEntityPoolService.RemoveDroppableItem(id);
        }

        /// <summary>
        /// Runs on each custom tick and on each new drop. For every nearby drop and every arrow
        /// inside the squared pickup radius, it sends one PickItemAction and locks the id, so it is
        /// not requested again until the pool unlocks it. For example, an item 1.5 away gives 2.25,
        /// which is within a squared radius of 4.
        /// </summary>
        private void PickUpDroppableItems()
        {
            if (!PlayerController.IsAlive)
                return;

            List<IEntity> entites = _entityInteractionService.GetDroppableItemEntitiesNearPlayer();
            for (int i = 0; i < entites.Count; ++i)
            {
                float distance = PlayerController.ServerPosition.SquareDistanceTo(entites[i].ServerPositionBoundingBox.Center);
                if (distance <= ProtocolSettings.PickUpRadiusSqr && !_survivalEntityPoolService.DropItemsLockedForPickUp.Contains(entites[i].Id))
                {
                    _survivalEntityPoolService.DropItemsLockedForPickUp.Add(entites[i].Id);
                    ProcessActionService.PickItemAction(entites[i].Id, entites[i].ServerChunkPosition);
                }
            }

            List<IArrowEntity> arrowEntities = _entityInteractionService.GetArrowEntities();
            for (int i = 0; i < arrowEntities.Count; ++i)
            {
                float distance = PlayerController.ServerPosition.SquareDistanceTo(arrowEntities[i].ServerPositionBoundingBox.Center);
                if (distance <= ProtocolSettings.PickUpRadiusSqr && !_survivalEntityPoolService.ArrowsLockedForPickUp.Contains(arrowEntities[i].Id))
                {
                    _survivalEntityPoolService.ArrowsLockedForPickUp.Add(arrowEntities[i].Id);
                    ProcessActionService.PickItemAction(arrowEntities[i].Id, arrowEntities[i].ServerChunkPosition);
                }
            }
        }

        private void HighlightEnemies()
        {
            // The player's chunk is read once and applies to every candidate in both loops below.
            List<ILivingMapEntity> intersectionEntites = _entityInteractionService.GetEnemiesWithinAttackingZone();
            IChunk chunk = Map.GetChunk(PlayerController.ChunkPosition);
            foreach (IEnemyView enemyView in _survivalEntityPoolService.EntitiesPool.Values)
            {
                // A player is highlighted only when it is inside the attacking zone and not a
                // friend, the local player is alive, and both players' chunks permit PvP.
                enemyView.SetHighlight(intersectionEntites.Contains(enemyView.Enemy) &&
                                       !enemyView.Enemy.IsFriend &&
                                       PlayerController.IsAlive &&
                                       chunk.PermitsPvp &&
                                       Map.GetChunk(enemyView.Enemy.ServerChunkPosition).PermitsPvp);
            }
            foreach (IMapEntityView mapEntityView in _survivalEntityPoolService.MapEntityPool.Values)
            {
                var mobView = mapEntityView as IMobEntityView;
                if (mobView == null)
                    continue;
                // Mobs need the zone, a living player, and CanBeAttacked under this chunk's rule.
                // Map entities that are not mobs were skipped above.
                mobView.SetHighlight(intersectionEntites.Contains(mobView.Mob) &&
                                     PlayerController.IsAlive &&
                                     mobView.Mob.CanBeAttacked(chunk.AttackMobsAllowed),
                                     PlayerController.HighlightSize);
            }
        }

        private void PlayHungerStatsAnimation()
        {
            if (!PlayerController.IsAlive)
                return;

            _hudController.PlayHungerStatsAnimation();
        }

        private void PlayLivesStatsAnimation()
        {
            // Does nothing for a dead player, so timer and tick callbacks after death play no
            // animation.
            if (!PlayerController.IsAlive)
                return;

            _hudController.PlayLivesStatsAnimation();
        }

        /// <summary>
        /// Negative killer ids are looked up first in the map-entity pool, giving the mob's name or
        /// null for a view that is not a mob. Any other id, or a negative id not found there, is
        /// looked up among enemy players, and null is returned when it is absent.
        /// </summary>
        private string GetKillerName()
        {
            IMapEntityView mapEntityView;
            if (PlayerController.KillerId < 0 && _survivalEntityPoolService.MapEntityPool.TryGetValue(PlayerController.KillerId, out mapEntityView))
            {
                var mobView = mapEntityView as IMobEntityView;
                return mobView == null ? null : mobView.Mob.Name;
            }
            IEnemyView killerEntityView;
            _survivalEntityPoolService.EntitiesPool.TryGetValue(PlayerController.KillerId, out killerEntityView);
            return killerEntityView == null ? null : killerEntityView.Enemy.Name;
        }

        /// <summary>
        /// Shared death path: clears the view stacks, zeroes health, reapplies the field-of-view
        /// option and closes the arrow. After a requested suicide it respawns at once and clears
        /// the flag. Otherwise it closes the spinner and HUD, re-enables entity and chunklet
        /// rendering, and shows the die window after a delay of 1500.
        /// </summary>
        private void PlayerDie()
        {
            ClearViewStacks();
            PlayerController.Health = 0;
            PlayerController.Die();
            PlayerController.SetFieldOfView(OptionsService.Options.FieldOfView, true);
            DirectionArrowController.Close(false);

            SLogger.LogToReport(SLogger.LogComponents.Events, "Player die: " + _isSuicideActivate);

            if (_isSuicideActivate)
            {
                PlayerController.RestoreCameraPosition();
                Respawn();
                _isSuicideActivate = false;
            }
            else
            {
                SpinnerController.Close(false);
                _hudController.ClearSystemMessages();
                _hudController.Close();
                _survivalEntityPoolService.EnableEntityRenderers(true);
                MapController.EnableChunkletsRenderer(true);
                string deathMessage = _damageSourceLibrary[PlayerController.LethalDamageType].PlayerDeadMessage;
                // The Closed handler is attached for each death, and DieWindowControllerOnClosed
                // removes it.
                DieWindowController.Closed += DieWindowControllerOnClosed;
                // The message template is read now, but the killer's name is looked up when the
                // delayed action runs.
                _delayedStartLauncher.PerformAction(() => DieWindowController.Show(string.Format(deathMessage, GetKillerName()), PlayerController.ChunkPosition), 1500, true, false);
            }
        }

        /// <summary>
        /// Saves the current chunk, shows the respawn spinner, attaches two chunk-load handlers and
        /// sets Respawning before RespawnAction is sent. While Respawning is set, UpdatePlayerInfo
        /// moves the player with MovePlayerInGame.
        /// </summary>
        private void Respawn()
        {
            _respawnChunkPosition = PlayerController.ChunkPosition;
            SpinnerController.Show(WaitingType.Respawning, 3);
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksAfterRespawn;
            PlayerController.Respawning = true;
            ProcessActionService.RespawnAction();
        }

        /// <summary>
        /// Ignores partial load states and stays attached until everything is loaded. It then
        /// detaches, rebuilds the chunklets, and on the main thread closes the spinner and shows
        /// the HUD.
        /// </summary>
        protected virtual void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState == TeleportChunkLoadState.AllChunkLoaded)
            {
                MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
                MapController.RebuildChunklets();
                ThreadController.AddTaskToMainThread(() =>
                                                     {
                                                         SpinnerController.Close(false);
                                                         _hudController.Show(false);
                                                     }, taskType: TaskType.Default);
            }
        }

        /// <summary>
        /// After a session restore, once every requested chunk is loaded, it cancels a running bow
        /// draw, sends the current slot to the server again and reinitializes the held item on the
        /// main thread.
        /// </summary>
        protected override void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
                return;

            base.MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(teleportChunkLoadState);

            if (PlayerController.IsPlayingBowAnimation)
            {
                CancelShooting();
            }
            ProcessActionService.HandAction(ActionType.ChangeItem, PlayerController.CurrentItemSlot);
            ThreadController.AddTaskToMainThread(()=> PlayerController.InitializeCurrentItem(PlayerController.CurrentItemSlot), false, TaskType.Default);
        }

        /// <summary>
        /// Clears the pending flag so another open can be tried, and calls
        /// ProcessEscapePressed(true) to undo the false sent with the request.
        /// </summary>
        private void ProcessEventServiceOnOpenBlockEntityFailed(ActionError actionError)
        {
            _tileEntityOpening = false;
            _hudController.ProcessEscapePressed(true);
        }

        /// <summary>
        /// Ignored while an open is pending. Block ids 61, 62, 54 and 117 go to the server, and
        /// their window waits for BlockEntityOpened. Id 58 opens the workbench window locally and
        /// records its position. Other ids do nothing.
        /// </summary>
        private void BlockInteractionControllerOnOpenEntity(Block block, Vector3i position)
        {
            if (_tileEntityOpening)
                return;

            switch (block.Id)
            {
                //Если нужно обработать другие враппер блоки, пишем тут.
                case 61:
                case 62:
                case 54:
                case 117:
                    _tileEntityOpening = true;
                    _hudController.ProcessEscapePressed(false);
                    ProcessActionService.OpenEntityAction(Chunk.ToLocalPosition(position), Chunk.ToChunkPosition(position));
                    break;
                case 58:
                    _tileEntityOpening = true;
                    _openedWorkbenchPosition = position;
                    _hudController.ProcessEscapePressed(true);
                    _hudController.ShowWorkbenchWindow();
                    // The flag is set and cleared within this case because no server reply is
                    // awaited.
                    _tileEntityOpening = false;
                    break;
            }
        }

        protected override void HudControllerOnToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
        {
            // Selecting the slot that is already current does nothing.
            if (PlayerController.CurrentItemSlot == toolButton.Index)
                return;

            UpdateHotBar(toolButton.Index, hotbarClicked);
        }

        /// <summary>
        /// If the chosen inventory slot is empty and not on the hotbar, it replaces the first
        /// hotbar entry whose inventory slot is empty; the slot then becomes current. For example,
        /// with hotbar [3,7,9], slot 7 empty and index 12 chosen: 12 is not found, the first empty
        /// entry is at position 1, and the hotbar becomes [3,12,9].
        /// </summary>
        private void UpdateHotBar(int index, bool hotbarClicked)
        {
            if (PlayerController.InventoryController.Inventory.MainInventory[index] == null)
            {
                bool isUpdate = false;
                int stub = -1;
                for (int i = 0; i < PlayerController.InventoryController.Inventory.HotBar.Length; i++)
                {
                    int slot = PlayerController.InventoryController.Inventory.HotBar[i];
                    ItemStack itemStack = PlayerController.InventoryController.Inventory.MainInventory[slot];
                    if (stub == -1 && itemStack == null)
                        stub = i;

                    if (slot == index)
                    {
                        isUpdate = true;
                        break;
                    }
                }
                if (!isUpdate)
                {
                    if (stub != -1)
                        PlayerController.InventoryController.Inventory.HotBar[stub] = index;
                }
            }
            InitializeCurrentItem(index, hotbarClicked);
            _hudController.UpdateHotBar(index, true);
        }

        /// <summary>
        /// Sets the slot and use mode. For a living player it then ends any eating or bow draw
        /// begun with the previous item, reports the change to the server and refreshes the weapon
        /// shown in the armor window.
        /// </summary>
        protected void InitializeCurrentItem(int index, bool hotbarClicked = false)
        {
            PlayerController.SetCurrentItemSlot(index, hotbarClicked);
            CheckUseMode();
            if (!PlayerController.IsAlive)
                return;

            if (PlayerController.IsEating)
            {
                // Stops eating through the dig-stop handler, the same path a released press takes.
                UserInputServiceOnDigStop();
            }
            else if (PlayerController.IsPlayingBowAnimation)
            {
                CancelShooting();
            }

            ProcessActionService.HandAction(ActionType.ChangeItem, index);

            _hudController.UpdateWeaponInArmorWindow();
        }

        /// <summary>
        /// The camera is restored before the button is checked. Positive respawns, negative leaves
        /// the game, and any other button throws.
        /// </summary>
        private void DieWindowControllerOnClosed(WindowButtonType buttonType)
        {
            PlayerController.RestoreCameraPosition();
            DieWindowController.Closed -= DieWindowControllerOnClosed;
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    Respawn();
                    break;

                case WindowButtonType.Negative:
                    LeaveGame();
                    break;

                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
        }

        private void MapControllerOnAllRequestedChunksAfterRespawn(TeleportChunkLoadState teleportChunkLoadState)
        {
            // Unlike the handler above, this one detaches on any load state. It queues work first
            // on the main thread to clear Respawning and reinitialize the current item and hotbar.
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksAfterRespawn;
            ThreadController.AddTaskToMainThread(()=>
                                                 {
                                                     PlayerController.Respawning = false;
                                                     PlayerController.InitializeCurrentItem(PlayerController.CurrentItemSlot, true);
                                                     UpdateHotBar(PlayerController.CurrentItemSlot, true);
                                                 },
                                                 toHead: true,
                                                 taskType: TaskType.Default);
        }

        /// <summary>
        /// Applies each changed slot: type 0 clears it, and any other type builds a stack from the
        /// type, size and metadata. Armor slots also refresh the armor, and the current slot
        /// reinitializes the held item. The hotbar, store count, craft window and any open tile
        /// entity view are refreshed afterwards.
        /// </summary>
        private void ProcessEventServiceOnInventoryUpdated(List<int> slots, List<pItemStack> pItemStacks, bool haveBrokenItem)
        {
            bool isNewSlot = false;
            if (haveBrokenItem)
            {
                PlayerController.PlayBrokenItem();
            }
            for (int i = 0; i < slots.Count; ++i)
            {
                int slot = slots[i];
                pItemStack protocolItemStack = pItemStacks[i];
                // Computed before the slot is overwritten on the next line. It is true when a
                // non-armor slot that held nothing receives an item.
                isNewSlot = !PlayerController.InventoryController.IsArmorSlot(slot) && PlayerController.InventoryController.Inventory.MainInventory[slots[i]] == null && protocolItemStack.item.type != 0;
                PlayerController.InventoryController.UpdateInventorySlot(protocolItemStack.item.type != 0 ? ItemStackFactory.CreateItemStack(protocolItemStack.item.type, (byte)protocolItemStack.size, protocolItemStack.item.metadata) : null, slot);

                if (PlayerController.InventoryController.IsArmorSlot(slot))
                    PlayerController.UpdateArmor();

                if (PlayerController.CurrentItemSlot == slot)
                    PlayerController.InitializeCurrentItem(slot);
            }

            RefreshHotBar(slots, pItemStacks, isNewSlot);

            _hudController.UpdateStoreWindow(PlayerController.InventoryController.GetItemCount(6000, 0, false));
            _hudController.UpdateCraftWindow(false);

            if (_activeTileEntity != null)
                _hudController.UpdateTileEntityView(_activeTileEntity);
        }

        /// <summary>
        /// For each non-armor slot that now holds an item, when isNewSlot is set and the slot is
        /// not yet on the hotbar, it takes the first hotbar entry whose inventory slot is empty. It
        /// then refreshes that slot on the HUD and, for a living player, sends the new hotbar.
        /// </summary>
        private void RefreshHotBar(List<int> slots, List<pItemStack> pItemStacks, bool isNewSlot)
        {
            for (int j = 0; j < slots.Count; ++j)
            {
                if (PlayerController.InventoryController.IsArmorSlot(slots[j]))
                    continue;
                if (pItemStacks[j].item.type != 0 && isNewSlot)
                {
                    int stub = -1;
                    bool needAdd = false;
                    int[] hotbar = PlayerController.InventoryController.Inventory.HotBar;
                    for (int i = 0; i < hotbar.Length; i++)
                    {
                        // Finding the slot already on the hotbar sets needAdd and stops the
                        // search, and that case adds nothing.
                        if (hotbar[i] == slots[j])
                        {
                            needAdd = true;
                            break;
                        }
                        if (PlayerController.InventoryController.Inventory.MainInventory[hotbar[i]] == null && stub == -1)
                            stub = i;
                    }
                    if (!needAdd && stub != -1)
                    {
                        hotbar[stub] = slots[j];
                        if (PlayerController.CurrentItemSlot == slots[j])
                        {
                            // When the new slot is the held one, the item is initialized both
                            // through this class (server and use mode) and directly on the player.
                            InitializeCurrentItem(slots[j]);
                            PlayerController.InitializeCurrentItem(slots[j]);
                            _hudController.UpdateHotBar(slots[j], true);
                        }
                        else
                        {
                            _hudController.UpdateHotBar(slots[j]);
                        }

                        if (PlayerController.IsAlive)
                        {
                            ProcessActionService.UpdateHotbarAction(hotbar);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the warning option is on and no arrow is shown, a dialog replaces the HUD and
        /// freezes the player, input and controls until it closes. Otherwise a notification is
        /// shown.
        /// </summary>
        protected override void ShowSpawnZoneRestrictionMessage()
        {
            if (OptionsService.Options.SpawnZoneWarningAlwaysShow && !DirectionArrowIsShown())
            {
                WindowsService.DialogCheckboxWindowController.Closed += SpawnZoneRestrictionMessageClosed;
                WindowsService.DialogCheckboxWindowController.ShowSpawnZoneSurvivalRestrictionDialog();
                PlayerController.Enabled = false;
                _hudController.Close();
                UserInputService.Disable();
                SetControlsState(false);
            }
            else
            {
                _hudController.ShowNotification(ActionErrors.SpawnZoneRestriction);
            }
        }

        /// <summary>
        /// The option is stored as the inverse of the checkbox, so a checked box turns the warning
        /// off. Positive inside the spawn chunk shows the direction arrow. The valid buttons then
        /// re-enable the player, HUD and input, and any other value throws before that.
        /// </summary>
        private void SpawnZoneRestrictionMessageClosed(WindowButtonType buttonType, bool checkboxValue)
        {
            WindowsService.DialogCheckboxWindowController.Closed -= SpawnZoneRestrictionMessageClosed;
            OptionsService.SetSpawnZoneWarningAlwaysShow(!checkboxValue);
            BlockInteractionController.HighlightBlock(false, Vector2.zero);
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    if (Map.GetChunk(PlayerController.ChunkPosition).IsSpawnChunk)
                    {
                        DirectionArrowController.UpdateTarget();
                        DirectionArrowController.ShowView();
                    }
                    break;
                case WindowButtonType.Neutral:
                case WindowButtonType.Negative:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
            PlayerController.Enabled = true;
            _hudController.Show(false);
            UserInputService.Enable();
        }

        /// <summary>
        /// Cancels the draw locally, tells the server aiming stopped, then sets the crosshair on
        /// the main thread using the split-control and camera rule.
        /// </summary>
        private void CancelShooting()
        {
            PlayerController.CancelShooting();
            ProcessActionService.HandAction(ActionType.StopAiming, 0);
            ThreadController.AddTaskToMainThread(() =>
                                                 {
                                                     _hudController.EnableCross(OptionsService.Options.IsSplitControlMode && PlayerController.PlayerCameraMode != PlayerViewMode.ThirdPersonMode);
                                                 }, false, TaskType.Default);
        }

        protected override bool CheckIntersectionBetweenBlockAndEnemies(Vector2 fingerPosition)
        {
            return _entityInteractionService.CheckIntersectionBetweenBlockAndEnemies(fingerPosition);
        }

        /// <summary>
        /// Returns whether a living entity is under the finger; it acts only when sendAction is
        /// set. An attack needs PossibleAttack. Enemy players are refused if they are friends, hit
        /// if both chunks permit PvP, or answered with a warning in the spawn zone. Mobs are hit or
        /// receive the held item, as ApplyItem decides. With no target, a ready bow sends a click
        /// outside stub chunks.
        /// </summary>
        protected override bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false)
        {
            ILivingMapEntity entityInteraction = _entityInteractionService.FindEntityInteraction(fingerPosition);
            if (sendAction)
            {
                if (entityInteraction != null && !entityInteraction.Dead)
                {
                    if (PossibleAttack)
                    {
                        IChunk chunk = Map.GetChunk(PlayerController.ChunkPosition);
                        PlayerController.AttackAnimation();
                        IEnemyView enemyView;
                        if (_survivalEntityPoolService.EntitiesPool.TryGetValue(entityInteraction.Id, out enemyView))
                        {
                            if (enemyView.Enemy.IsFriend)
                            {
                                _hudController.AddSystemMessage(Friendship.DisallowFriendlyAttack, SystemMessagesType.Warning, MessageSpriteType.None);
                            }
                            else if (chunk.PermitsPvp && Map.GetChunk(entityInteraction.ServerChunkPosition).PermitsPvp)
                            {
                                ProcessActionService.HitEntityAction(entityInteraction.Id, entityInteraction.ServerChunkPosition);
                            }
                            else if (Map.GetChunk(entityInteraction.ServerChunkPosition).IsSpawnChunk)
                            {
                                _hudController.AddSystemMessage(Messages.HitPlayerInSpawnZone, SystemMessagesType.Warning, MessageSpriteType.None);
                            }
                        }
                        else if (entityInteraction.Id < 0 && entityInteraction.CanBeAttacked(chunk.AttackMobsAllowed))
                        {
                            if (PlayerController.CurrentItem != null && PlayerController.CurrentItem.Item != null)
                            {
                                var mob = (IMobEntity)entityInteraction;
                                switch (mob.ApplyItem(PlayerController.CurrentItem.Item.Id))
                                {
                                    case ApplyItemResult.Hit:
                                        ProcessActionService.HitEntityAction(entityInteraction.Id, entityInteraction.ServerChunkPosition);
                                        break;
                                    case ApplyItemResult.Apply:
                                        ProcessActionService.ApplyItemToEntityAction(entityInteraction.Id, entityInteraction.ServerChunkPosition);
                                        break;
                                }
                            }
                            else
                            {
                                ProcessActionService.HitEntityAction(entityInteraction.Id, entityInteraction.ServerChunkPosition);
                            }
                        }
                        // Attack ticks reset after every attempt, including an attack refused on a
                        // friend.
                        PlayerController.ResetAttackTicks();
                    }
                }
                else if (!Map.GetChunk(PlayerController.ChunkPosition).IsStub && PlayerController.IsBowReadyToFire)
                {
                    ProcessActionService.HandAction(ActionType.Click, 0);
                }
            }

            return entityInteraction != null && !entityInteraction.Dead;
        }

        protected override ProcessBlockResult UserInputServiceOnBuild(Vector2 fingerPosition)
        {
            // The build goes to the base only while the bow is ready to fire; otherwise it returns
            // Failed.
            return PlayerController.IsBowReadyToFire ? base.UserInputServiceOnBuild(fingerPosition) : ProcessBlockResult.Failed;
        }

        protected override void ConnectionServiceOnNetworkErrorHappened()
        {
            // Closes any open tile entity or workbench window before the base handles the network
            // error.
            ProcessEventServiceOnEntityClosed();

            base.ConnectionServiceOnNetworkErrorHappened();
        }

        public bool PossibleAttack
        {
            // True only when no attack ticks remain.
            get { return PlayerController.CurrentAttackTicks == 0; }
        }

        private void ProcessEventServiceOnUpdatePlayerInfo(pPlayerInfo playerInfo)
        {
            // Queued to the main thread instead of being applied inside the event callback.
            ThreadController.AddTaskToMainThread(() => UpdatePlayerInfo(playerInfo), false, TaskType.Default);
        }

        /// <summary>
        /// Applies only the fields the server set, tested through the Specified flags or for null,
        /// so a partial update leaves other values unchanged. Inventory and hand slot come before
        /// the hotbar copy, and health comes before position.
        /// </summary>
        private void UpdatePlayerInfo(pPlayerInfo playerInfo)
        {
            if (playerInfo.inventory != null)
            {
                InitInventory(playerInfo.hotbar, playerInfo.inventory.item_stacks);
                _hudController.UpdateStoreWindow(PlayerController.InventoryController.GetItemCount(6000, 0, false));
            }

            if (playerInfo.hand_slotSpecified)
            {
                PlayerController.SetCurrentItemSlot(playerInfo.hand_slot, true);
                _hudController.UpdateHotBar(playerInfo.hand_slot, true);
                CheckUseMode();
            }

            if (playerInfo.dig_speedSpecified)
                PlayerController.BaseDigSpeed = (float)playerInfo.dig_speed;

            if (playerInfo.absorptionSpecified)
            {
                PlayerController.Absorption = playerInfo.absorption;
                _hudController.SetAbsorption(PlayerController.Absorption);
            }

            if (playerInfo.hit_speedSpecified)
                PlayerController.HitSpeed = (float)playerInfo.hit_speed;

            if (playerInfo.movement_speedSpecified)
                PlayerController.MovementSpeed = (float)playerInfo.movement_speed;

            if (playerInfo.jump_velocitySpecified)
                PlayerController.JumpVelocity = (float)playerInfo.jump_velocity;

            if (playerInfo.armor_pointsSpecified)
            {
                PlayerController.ArmorValue = playerInfo.armor_points;
                _hudController.SetArmor(PlayerController.ArmorValue);
            }

            if (playerInfo.food_pointsSpecified)
            {
                PlayerController.FoodPoints = playerInfo.food_points;
                _hudController.SetHunger(PlayerController.FoodPoints, PlayerController.IsFoodPoisoned);
                CheckUseMode();
            }

            if (playerInfo.hotbar.Count > 0)
            {
                // Copies up to the shorter of the two lengths. For example, 10 entries sent to a
                // 9-entry hotbar copy 9.
                for (int i = 0; i < Mathf.Min(playerInfo.hotbar.Count, PlayerController.InventoryController.Inventory.HotBar.Length); ++i)
                {
                    PlayerController.InventoryController.Inventory.HotBar[i] = playerInfo.hotbar[i];
                }
                _hudController.UpdateHotBar();
            }

            if (playerInfo.healthSpecified)
            {
                // A drop in health also plays damage for the difference; for example, 20 to 14
                // calls Damage(6). A rise only sets the value.
                if (PlayerController.Health > playerInfo.health)
                    PlayerController.Damage(PlayerController.Health - playerInfo.health);
                int health = PlayerController.Health;
                PlayerController.Health = playerInfo.health;
                // Coming back from zero or less to a positive value re-enables the player. If the
                // player is still in the chunk saved by Respawn, the map controller checks again
                // whether all requested chunks are loaded.
                if (health <= 0 && playerInfo.health > 0)
                {
                    if (_respawnChunkPosition == PlayerController.ChunkPosition)
                        MapController.CheckWhetherAllRequestedChunksLoaded();
                    PlayerController.Enabled = true;
                }
            }

            if (playerInfo.position != null)
            {
                // A respawn turns the camera too; at the join the player view does it.
                if (PlayerController.Respawning)
                    MovePlayerInGame(playerInfo.position);
                else
                    InitializePlayerMapPosition(playerInfo.position);
            }

            if (playerInfo.in_battleSpecified)
            {
                PlayerController.InBattle = playerInfo.in_battle;
                // A battle flag without its end tick is logged as a protocol error but still
                // applied.
                if (!playerInfo.in_battle_till_tickSpecified)
                    SLogger.LogError(SLogger.LogComponents.Protocol, "playerInfo.in_battle must be specified");
                _hudController.SetBattleMode(playerInfo.in_battle, playerInfo.in_battle_till_tick);
            }
            // An end tick on its own updates the battle timer using the stored battle state.
            if (playerInfo.in_battle_till_tickSpecified)
            {
                _hudController.SetBattleMode(PlayerController.InBattle, playerInfo.in_battle_till_tick);
            }
            if (playerInfo.status_effects != null)
            {
                UpdateStatusEffects(playerInfo.status_effects.status_effects);
            }
            if (playerInfo.is_burningSpecified)
            {
                PlayerController.SetBurningParticle(playerInfo.is_burning);
            }
            if (playerInfo.oxygen_pointsSpecified)
            {
                PlayerController.OxygenValue = playerInfo.oxygen_points;
                _hudController.SetOxygen(PlayerController.OxygenValue);
            }
        }

        /// <summary>
        /// Resets the crash flag, stops the poison timer and detaches handlers. It then switches
        /// effects off through an empty list and closes the arrow before the base release. Four
        /// services held in fields are added to the base list, and those fields are set to null.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            if (_crashWatcherService.CrashedLastTime)
                _crashWatcherService.ResetCrashFlag();

            _healthAnimationTimer.Stop();
            _survivalEntityPoolService.PlayerHit -= SurvivalEntityPoolServiceOnPlayerHit;
            _survivalEntityPoolService.EntityKilled -= SurvivalEntityPoolServiceOnEntityKilled;
            _survivalEntityPoolService.CheckIntersection -= SurvivalEntityPoolServiceOnCheckIntersection;
            _survivalEntityPoolService.DroppableItemAdded -= SurvivalEntityPoolServiceOnDroppableItemAdded;

            PlayerController.EntityFalling -= PlayerControllerOnEntityFalling;
            PlayerController.BodyContactsChanged -= PlayerControllerOnBodyContactsChanged;
            PlayerController.HealthChanged -= PlayerControllerOnHealthChanged;

            ProcessEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
            ProcessEventService.UpdatePlayerInfo -= ProcessEventServiceOnUpdatePlayerInfo;

            _hudController.ArmorChanged -= HudControllerOnArmorChanged;
            _hudController.ToolboxWindowClosed -= HudControllerOnToolboxWindowClosed;
            _hudController.TileEntitySlotClicked -= HudControllerOnTileEntitySlotClicked;

            BlockInteractionController.OpenEntity -= BlockInteractionControllerOnOpenEntity;

            ProcessEventService.OpenBlockEntityFailed -= ProcessEventServiceOnOpenBlockEntityFailed;
            ProcessEventService.BlockEntityOpened -= ProcessEventServiceOnEntityOpened;
            ProcessEventService.ItemPickedUp -= ProcessEventServiceOnItemPickedUp;
            ProcessEventService.ItemPickUpFailed -= ProcessEventServiceOnItemPickUpFailed;
            ProcessEventService.CraftingSucceeded -= ProcessEventServiceOnCraftingSucceeded;
            ProcessEventService.CraftingFailed -= ProcessEventServiceOnCraftingFailed;
            ProcessEventService.BlockEntityUpdated -= ProcessEventServiceOnBlockEntityUpdated;
            ProcessEventService.EntityClosed -= ProcessEventServiceOnEntityClosed;
            ProcessEventService.MoveInventoryItemFailed -= ProcessEventServiceOnMoveInventoryItemFailed;
            ProcessEventService.Explosion -= ProcessEventServiceOnExplosion;
            ProcessEventService.WeatherUpdated -= ProcessEventServiceOnWeatherUpdated;

            _timeController.UnsubscribeFromTicksCustom(PickUpDroppableItems, 10);
            _timeController.UnsubscribeFromTicksCustom(HighlightEnemies, 10);
            EnvironmentController.EnterPortalNotify -= EnvironmentControllerOnEnterPortalNotify;

            _portalActivationService.RemotePortalStatusEvent -= RemotePortalActivationServiceOnRemotePortalStatusEvent;
            MapController.DisposedChunk -= MapControllerOnDisposedChunk;
            _craftRecipesService.CraftRecipe -= CraftRecipesServiceOnCraftRecipe;
            _timeController.Tick -= TimeControllerOnTick;

            UpdateStatusEffects(new List<pStatusEffect>());
            DirectionArrowController.Close(false);

            IList<IReleasable> releaseList = base.Release();
            releaseList.Add(_portalActivationService);
            releaseList.Add(_damageSpriteController);
            releaseList.Add(_damageSourceLibrary);
            releaseList.Add(_entityInteractionService);

            _portalActivationService = null;
            _damageSpriteController = null;
            _damageSourceLibrary = null;
            _entityInteractionService = null;

            return releaseList;
        }

        /// <summary>
        /// Each tick retries an armed throw and counts toward the hunger animation. The wait grows
        /// with food: (FoodPoints + 2) * 10 ticks, so 3 food points gives 50. The counter keeps
        /// rising while the player is not hungry, so the animation plays on the first hungry tick
        /// past the threshold.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (_isTryingToThrowItem)
            {
                BlockInteractionController.TryToThrowItem();
            }

            _timerCounter++;
            if (_timerCounter >= (PlayerController.FoodPoints + 2) * 10
                && PlayerController.IsHungry)
            {
                _timerCounter = 0;
                PlayHungerStatsAnimation();
            }
        }

        private void CheckUseMode()
        {
            // With no held item, the use mode is left unchanged.
            if (PlayerController.CurrentItem == null)
                return;

            var itemId = PlayerController.CurrentItem.Item.Id;
            // Use mode is on for the bow, items 332 and 344, and anything edible.
            this.UserInputService.SetUseMode(itemId == ItemId.Bow ||
                                       itemId == 332 ||
                                       itemId == 344 ||
                                       this.PlayerController.ItemCanBeEaten);
        }
    }
}
