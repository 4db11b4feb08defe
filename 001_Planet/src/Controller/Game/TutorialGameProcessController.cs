/*
 * Runs the tutorial as a survival game process with its own chunk height, moving through the
 * tutorial goals as the tutorial service raises events. The constructor starts the tutorial
 * service, subscribes to its events and to the local server's respawn, and sets a reset flag so
 * that the first start shows a greeting window. StartTutorial runs when the HUD is ready or when
 * all requested chunks load, and it activates the current goal, either once the greeting closes or
 * directly. ActivateGoal sets HUD hints and, for Mine and Finish goals, writes blocks at a clear
 * spot found by GetBlockPosition. Finishing or skipping calls StopTutorial, and Release undoes the
 * subscriptions and the height change.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Game.HUD;
using Planet.Controller.Game.Survival;
using Planet.Controller.Map;
using Planet.Controller.MainMenu;
using Planet.Controller.Network;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Thread = Planet.Enums.Thread;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Tutorial;
using Planet.Service.Audio;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.Map;
using Planet.Service.MediaShare;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.Survival;
using Planet.Service.Tutorial;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Shared.ToolButton;
using protocol;
using UnityEngine;
using Planet.Controller.Account;
using Planet.Controller.ProgressBar;
using Planet.Model.Atlas;
using Planet.Model.DamageSource;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Options;
using Planet.Service.CrashWatcher;
using Planet.Service.ModalWindowsService;
using Uniject;
using Uniject.Interface;
using Planet.Service.UserInput;
using Planet.View.Entity;
using Planet.Model.View;
using Planet.Tools;
using UnityEngine.Purchasing;

namespace Planet.Controller.Game
{
    /// <summary>
    /// Survival process that switches off several survival behaviours through empty overrides and
    /// adds the tutorial goal flow on top.
    /// </summary>
    public class TutorialGameProcessController : SurvivalGameProcessController
    {
        #region Constants

        /// <summary>
        /// Chunk height used while the tutorial runs. The constructor applies it through the static
        /// Chunk.InitHeight, and Release switches back to the WorldHeight from the protocol
        /// settings.
        /// </summary>
        private const int TutorialWorldHeight = 256;

        #endregion

        #region Fields

        /// <summary>
        /// Writes the block data for the Mine and Finish goal structures built in ActivateGoal and
        /// GeneratePortal.
        /// </summary>
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IMainMenuController _mainMenuController;
        private readonly IOptionsService _optionsService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        /// <summary>
        /// The constructor casts the injected entity pool to this interface, so a pool of any other
        /// type makes construction throw InvalidCastException. It is used only to clear chunk
        /// entities on respawn.
        /// </summary>
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        private readonly IThreadController _threadController;

        /// <summary>
        /// Set to true before the greeting opens and when all chunks load. The greeting close
        /// handler re-enables user input only while this is true.
        /// </summary>
        private bool _currentUserInputState;

        /// <summary>
        /// True from a goal's completion until ActivateGoal runs for the next goal. While it is
        /// set, user input state changes leave inventory blinking alone.
        /// </summary>
        private bool _goalFinished;

        /// <summary>
        /// Also passed to the base cast to ISurvivalHUDController, so the injected object must
        /// implement both interfaces. Release resets it and then sets it to null.
        /// </summary>
        private ITutorialHUDController _hudController;

        private ILocalServer _localServer;

        /// <summary>
        /// When true, the next StartTutorial shows the greeting window instead of activating the
        /// current goal straight away. The constructor sets it, the TutorialReset event sets it,
        /// and StartTutorial clears it when used.
        /// </summary>
        private bool _resetTutorial;

        /// <summary>
        /// Release sets this to null. The delayed next-goal action reads it with ?., so an action
        /// that fires after Release does nothing.
        /// </summary>
        private ITutorialService _tutorialService;

        #endregion

        #region Properties

        /// <summary>
        /// Turns off the spawn zone highlighting inherited from survival.
        /// </summary>
        protected override bool SpawnZoneHighlightingEnabled => false;

        protected override string Type => "tutorial";

        #endregion

        #region Constructors

        /// <summary>
        /// Every dependency except localServer and tutorialService goes to the base. The HUD
        /// controller is cast on the way, so a HUD that does not implement ISurvivalHUDController
        /// throws here.
        /// </summary>
        public TutorialGameProcessController(
            IProcessEventService processEventService,
            IProcessActionService processActionService,
            Service.EntityPool.IEntityPoolService survivalEntityPoolService,
            IEnvironmentController environmentController,
            Controller.Map.IMapController mapController,
            ProgressBar.IProgressBarController progressBarController,
            IUserInputService userInputService,
            ISetupProtocolSettings protocolSettings,
            IBlockInteractionController blockInteractionController,
            ITeleportService teleportService,
            IConnectionService connectionService,
            IPlayerController playerController,
            ITutorialHUDController hudController,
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
            ILocalServer localServer,
            ITutorialService tutorialService,
            IDelayedStartLauncher delayedStartLauncher,
            ICraftRecipesService craftRecipesService,
            IFacebookService facebookService,
            IParticleGeneratorService particleGeneratorService,
            IAtlasResources atlasResources,
            IAccountController accountController,
            IFlowingService flowingService,
            IGenericFactory<IDirectionArrowController> directionArrowControllerFactory,
            ISetupProtocolSettings setupProtocolSettings,
            ICrashWatcherService crashWatcherService,
            IDamageSourceLibrary damageSourceLibrary,
            IAudioController audioController,
            IAverageFPS averageFps)
            : base(
                processEventService,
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
                (ISurvivalHUDController) hudController,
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
                viewControllerFactory,
                itemStackFactory,
                entityInteractionService,
                timeController,
                portalActivationService,
                damageSpriteController,
                mediaShareService,
                tileEntityFactory,
                craftRecipesService,
                facebookService,
                particleGeneratorService,
                atlasResources,
                accountController,
                flowingService,
                directionArrowControllerFactory,
                delayedStartLauncher,
                crashWatcherService,
                damageSourceLibrary,
                audioController,
                averageFps)
        {
            _survivalEntityPoolService = (Service.EntityPool.ISurvivalEntityPoolService) survivalEntityPoolService;
            _hudController = hudController;
            _optionsService = optionsService;
            _blocksProcessService = blocksProcessService;
            _mainMenuController = mainMenuController;
            _threadController = threadController;
            _localServer = localServer;
            _tutorialService = tutorialService;
            _setupProtocolSettings = setupProtocolSettings;

            // The service is started before any handler is attached, so an event it raises
            // synchronously inside Start reaches no handler in this class.
            _tutorialService.Start();

            _tutorialService.CompleteGoal += TutorialServiceOnCompleteGoal;
            _tutorialService.TutorialsCompleted += TutorialServiceOnTutorialsCompleted;
            _tutorialService.TutorialReset += TutorialServiceOnTutorialReset;

            _localServer.Respawn += LocalServerOnRespawn;

            // The game state is set to MainMenu here, and StopTutorial sets it again.
            ProcessActionService.SetGameState(GameState.MainMenu);

            _hudController.Reset();
            // Forces the greeting window on the first StartTutorial.
            _resetTutorial = true;

            connectionService.UserActivity();

            // A static setting that stays at the tutorial height until Release restores it.
            Chunk.InitHeight(TutorialWorldHeight);

            _hudController.SkipTutorialClicked += HUDControllerOnSkipTutorialClicked;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Logs a skip event and then leaves through the same StopTutorial path that full
        /// completion uses. Only the analytics parameter differs.
        /// </summary>
        private void HUDControllerOnSkipTutorialClicked()
        {
            AnalyticsWrapper.LogEventWithParameters(
                "tutorial",
                new Dictionary<string, string>
                {
                    {"skip", "tutorial"}
                });
            StopTutorial();
        }

        /// <summary>
        /// On respawn the tutorial restarts from goal 0, unless the current goal is a Finish goal,
        /// in which case it restarts at that goal's own index. For example, dying during a Finish
        /// goal at index 4 restarts at 4, while dying during a Mine goal restarts at 0. Afterwards,
        /// outlines are removed and the map is rebuilt with a look radius of 3.
        /// </summary>
        private void LocalServerOnRespawn()
        {
            _localServer.TaskToRestart = 0;
            if (_tutorialService.CurrentGoal.Type == TutorialGoalType.Finish)
            {
                _localServer.TaskToRestart = _tutorialService.CurrentTutorialGoalIndex;
            }

            // The bounds are inclusive on both axes. For example, MinChunk (0,0) to MaxChunk (2,1)
            // clears 3×2 = 6 chunks.
            for (int x = Map.MinChunk.X; x <= Map.MaxChunk.X; x++)
            {
                for (int z = Map.MinChunk.Z; z <= Map.MaxChunk.Z; z++)
                {
                    Vector2i chunkPosition = new Vector2i(x, z);
                    _survivalEntityPoolService.ClearChunkEntities(chunkPosition);
                }
            }

            // TaskToRestart is written to the local server before Reset reads it back, so the
            // server holds the restart index as well.
            _tutorialService.Reset(_localServer.TaskToRestart);
            _hudController.DisposeAllOutline();
            MapController.SetLookRadius(3);
            MapController.Rebuild();
        }

        /// <summary>
        /// Runs when the greeting window closes. It removes itself, re-enables the player and, if
        /// _currentUserInputState is set, user input. Then it activates the current goal and shows
        /// its goal line.
        /// </summary>
        private void TutorialGreetingsMessageWindowControllerOnClosed()
        {
            if (_currentUserInputState)
            {
                UserInputService.Enable();
            }

            PlayerController.Enabled = true;
            PlayerController.Stop();

            // Removing the handler here keeps later message windows from running goal activation
            // again.
            WindowsService.MessageWindowController.Closed -= TutorialGreetingsMessageWindowControllerOnClosed;
            TutorialGoal goal = _tutorialService.CurrentGoal;

            ActivateGoal(goal);

            // The count is one-based. With CurrentTutorialGoalIndex 0 and GoalsCount 10, the line
            // reads as the upper-cased localized goal word, then 1/10, then the upper-cased
            // description.
            _hudController.ShowGoalDescription(
                $"[b]{LangResources.Messages.Goal.ToUpper()} {_tutorialService.CurrentTutorialGoalIndex + 1}/{_tutorialService.GoalsCount} - {goal.Description.ToUpper()}");

            _hudController.InitializeSkipButton();
            _hudController.Show(false);
        }

        /// <summary>
        /// Blocks the craft window and the HUD, stops goal-specific blinking, and logs the finished
        /// index. After a delay it activates NextGoal and unblocks the HUD. The delay is 1 when the
        /// service reports the whole tutorial complete and 1000 otherwise.
        /// </summary>
        private void TutorialServiceOnCompleteGoal(bool autoComplete)
        {
            ConnectionService.UserActivity();
            _hudController.BlockCraftWindowShow(true);

            // Stays true until ActivateGoal clears it for the next goal.
            _goalFinished = true;
            _hudController.ShowGoalComplete();

            // Craft goals also close the inventory and stop its blinking. Finish goals stop only
            // the general blinking. Other goal types leave blinking as it is.
            switch (_tutorialService.CurrentGoal.Type)
            {
                case TutorialGoalType.Craft:
                    ((ISurvivalHUDController) _hudController).CloseInventory();
                    _hudController.StopBlinkingInventory();
                    _hudController.StopBlinking();
                    break;
                case TutorialGoalType.Finish:
                    _hudController.StopBlinking();
                    break;
            }
            AnalyticsWrapper.LogEventWithParameters(
                "tutorial",
                new Dictionary<string, string>
                {
                    {"complete", "goal" + _tutorialService.CurrentTutorialGoalIndex}
                });

            PlayerController.Stop();
            _hudController.BlockHUD();

            // If Release has already nulled _tutorialService, the ?. yields null and the action
            // returns at once. A null NextGoal also returns early, and in both cases the HUD stays
            // blocked.
            DelayedStartLauncher.PerformAction(() =>
            {
                TutorialGoal goal = _tutorialService?.NextGoal;
                if (goal == null)
                {
                    return;
                }

                ActivateGoal(goal);
                _hudController.ShowGoalDescription(
                    $"[b]{LangResources.Messages.Goal.ToUpper()} {_tutorialService.CurrentTutorialGoalIndex + 1}/{_tutorialService.GoalsCount} - {goal.Description.ToUpper()}");

                _hudController.UnblockHUD();
            }, _tutorialService.IsTutorialComplete ? 1 : 1000, true, false);
        }

        /// <summary>
        /// Clears the goal line and the chat. resetToFirstGoal decides whether the next
        /// StartTutorial shows the greeting again.
        /// </summary>
        private void TutorialServiceOnTutorialReset(bool resetToFirstGoal)
        {
            _hudController.ShowGoalDescription(string.Empty);
            _resetTutorial = resetToFirstGoal;
            _hudController.ClearChatMessages();
        }

        /// <summary>
        /// Logs completion of the whole tutorial and then stops it the same way as a skip.
        /// </summary>
        private void TutorialServiceOnTutorialsCompleted()
        {
            AnalyticsWrapper.LogEventWithParameters(
                "tutorial",
                new Dictionary<string, string>
                {
                    {"complete", "tutorial"}
                });

            StopTutorial();
        }

        /// <summary>
        /// Restores the chunk height and drops every subscription made in the constructor. It then
        /// adds the process action service, the tutorial service and the local server to the base's
        /// releasables before clearing these fields. base.Release is called while
        /// ProcessActionService is still set.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            // Uses WorldHeight from the settings injected as setupProtocolSettings.
            Chunk.InitHeight(_setupProtocolSettings.WorldHeight);
            _tutorialService.CompleteGoal -= TutorialServiceOnCompleteGoal;
            _tutorialService.TutorialsCompleted -= TutorialServiceOnTutorialsCompleted;
            _tutorialService.TutorialReset -= TutorialServiceOnTutorialReset;

            _localServer.Respawn -= LocalServerOnRespawn;
            _hudController.SkipTutorialClicked -= HUDControllerOnSkipTutorialClicked;

            IList<IReleasable> releasables = base.Release();

            releasables.Add(ProcessActionService);
            releasables.Add(_tutorialService);
            releasables.Add(_localServer);

            // Once these are null, the delayed next-goal action returns early. StopTutorial skips
            // SetGameState when ProcessActionService is null.
            _tutorialService = null;
            _localServer = null;

            ProcessActionService = null;

            _hudController.Reset();
            _hudController = null;

            return releasables;
        }

        /// <summary>
        /// T button handling from the base is switched off in the tutorial.
        /// </summary>
        protected override void UserInputServiceOnTButtonPressed()
        {
        }

        /// <summary>
        /// F2 button handling from the base is switched off as well.
        /// </summary>
        protected override void UserInputServiceOnF2ButtonPressed()
        {
        }

        /// <summary>
        /// Freezes the player and input and closes the HUD when the portal is entered, without
        /// calling the base handler.
        /// </summary>
        protected override void EnvironmentControllerOnEnterPortalNotify()
        {
            PlayerController.Stop();
            PlayerController.Enabled = false;
            UserInputService.Disable();
            _hudController.Close();
        }

        /// <summary>
        /// Dropping items is disabled in the tutorial.
        /// </summary>
        protected override void HUDControllerOnDropItem(ItemStack itemStack, int slot)
        {
        }

        /// <summary>
        /// The base HUD setup runs before the tutorial starts.
        /// </summary>
        protected override void HUDControllerOnReady()
        {
            base.HUDControllerOnReady();
            StartTutorial();
        }

        /// <summary>
        /// After the base handles the click, the workbench hint for the PutBlock goal at index 7 is
        /// refreshed.
        /// </summary>
        protected override void HudControllerOnToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
        {
            base.HudControllerOnToolButtonClicked(toolButton, hotbarClicked);
            ConnectionService.UserActivity();

            CheckBlinkWorkbench();
        }

        /// <summary>
        /// Turns HUD blinking on or off with the input state. Then, only for an unfinished Craft
        /// goal other than index 8, it blinks the inventory while input is on and stops it while
        /// input is off.
        /// </summary>
        protected override void HudControllerOnUserInputStateChanged(bool state)
        {
            ConnectionService.UserActivity();
            base.HudControllerOnUserInputStateChanged(state);

            if (state)
            {
                _hudController.ShowHudBlinking();
                CheckBlinkWorkbench();
            }
            else
            {
                _hudController.HideHudBlinking();
            }

            // For example, an unfinished Craft goal at index 3 falls through to the inventory
            // branch. Index 8, any other goal type, or a set _goalFinished returns here.
            if (_tutorialService.CurrentGoal.Type != TutorialGoalType.Craft ||
                _tutorialService.CurrentTutorialGoalIndex == 8 ||
                _goalFinished)
            {
                return;
            }

            if (state)
            {
                _hudController.BlinkInventory();
            }
            else
            {
                _hudController.StopBlinkingInventory();
            }
        }

        /// <summary>
        /// Only a full load (AllChunkLoaded) marks input as on and starts the tutorial, and it does
        /// so before the base handler runs. Other load states go straight to the base.
        /// </summary>
        protected override void MapControllerOnAllRequestedChunksLoaded(
            TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState == TeleportChunkLoadState.AllChunkLoaded)
            {
                _currentUserInputState = true;
                StartTutorial();
            }

            base.MapControllerOnAllRequestedChunksLoaded(teleportChunkLoadState);
        }

        /// <summary>
        /// The player is initialized before the base handler runs, and the tutorial is reset to
        /// goal 0 after it.
        /// </summary>
        protected override void MapControllerOnInitialBuildChunksCompleted()
        {
            PlayerController.Initialize(true);
            base.MapControllerOnInitialBuildChunksCompleted();
            _tutorialService.Reset(0);
        }

        /// <summary>
        /// Any player movement counts as user activity after the base handles it.
        /// </summary>
        protected override void PlayerControllerOnTransformChanged(
            Vector3 at,
            float yaw,
            float pitch,
            long movedAtTime,
            bool changedBlock,
            bool? isLanding,
            pMovementType? movementType)
        {
            base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);
            ConnectionService.UserActivity();
        }

        /// <summary>
        /// Failed actions are ignored instead of being handled by the base.
        /// </summary>
        protected override void ProcessEventServiceOnActionFailed(ActionError actionError, pMessage.Type type)
        {
        }

        /// <summary>
        /// After the base closes the entity, goal index 8 keeps inventory opening blocked, the same
        /// block ActivateGoal sets for that index.
        /// </summary>
        protected override void ProcessEventServiceOnEntityClosed()
        {
            base.ProcessEventServiceOnEntityClosed();

            if (_tutorialService.CurrentTutorialGoalIndex == 8)
            {
                _hudController.BlockInventoryShow(true);
            }
        }

        /// <summary>
        /// The spawn zone restriction message is suppressed.
        /// </summary>
        protected override void ShowSpawnZoneRestrictionMessage()
        {
        }

        /// <summary>
        /// Logs the start of the goal, clears _goalFinished, calls goal.Activate, unblocks the
        /// inventory and the craft window, then adds type-specific hints. Craft goals blink the
        /// craft button and either block the inventory (index 8) or blink it. PutBlock selects the
        /// goal's block in the hotbar, and Mine and Finish write blocks near the player. Goal types
        /// outside the switch get only the common steps.
        /// </summary>
        private void ActivateGoal(TutorialGoal goal)
        {
            AnalyticsWrapper.LogEventWithParameters(
                "tutorial",
                new Dictionary<string, string>
                {
                    {"start", "goal" + _tutorialService.CurrentTutorialGoalIndex}
                });

            _goalFinished = false;
            goal.Activate();

            _hudController.BlockInventoryShow(false);
            _hudController.BlockCraftWindowShow(false);

            if (goal.Type == TutorialGoalType.Craft)
            {
                if (_tutorialService.CurrentTutorialGoalIndex == 8)
                {
                    _hudController.BlockInventoryShow(true);
                }
                else
                {
                    _hudController.BlinkInventory();
                }

                _hudController.BlinkCraftButton();
            }

            // Set to -1 for every goal. Only the Craft case below replaces it, with the ItemId of
            // the current goal cast to CraftTutorialGoal.
            _hudController.SetCurrentRecipeId(-1);

            switch (goal.Type)
            {
                case TutorialGoalType.Movement:
                    _hudController.BlinkJoystick();
                    break;
                case TutorialGoalType.Jump:
                    _hudController.BlinkJumpButtons();
                    break;
                case TutorialGoalType.Craft:
                    _hudController.SetCurrentRecipeId(((CraftTutorialGoal) _tutorialService.CurrentGoal).ItemId);
                    break;
                case TutorialGoalType.PutBlock:
                    int blockId = ((PutBlockTutorialGoal) _tutorialService.CurrentGoal).BlockId;

                    // HotBar holds indexes into MainInventory, so hotBar[i] is a main-inventory
                    // slot number.
                    ItemStack[] mainInventory = PlayerController.InventoryController.Inventory.MainInventory;
                    int[] hotBar = PlayerController.InventoryController.Inventory.HotBar;
                    // The last hotbar slot holding the goal's block wins. If no slot holds it, the
                    // index stays -1 and the item selection is skipped.
                    int currentPosition = -1;
                    for (int i = 0; i < hotBar.Length; i++)
                    {
                        if (mainInventory[hotBar[i]] != null && mainInventory[hotBar[i]].Item.Id == blockId)
                        {
                            currentPosition = i;
                        }
                    }

                    if (currentPosition == -1)
                    {
                        break;
                    }

                    // The chosen slot is applied in three places: the player's current item, the
                    // HUD hotbar highlight, and a ChangeItem hand action sent through
                    // ProcessActionService.
                    PlayerController.InitializeCurrentItem(hotBar[currentPosition], true);
                    _hudController.UpdateHotBar(hotBar[currentPosition], true);

                    ProcessActionService.HandAction(ActionType.ChangeItem, hotBar[currentPosition], -1);
                    break;
                case TutorialGoalType.Mine:
                    // Mine goals write six blocks of id 17 in a line. GetBlockPosition looks for a
                    // clear strip of length 6 and width 0, 10 units ahead, with the direction
                    // turned perpendicular.
                    CardinalDirections dir;
                    Vector3i blockCoordinates = GetBlockPosition(6, 0, out dir, 10, true);
                    _blocksProcessService.PutBlockData(17, 0, blockCoordinates, false);

                    // Offsets 1 to 5 follow dir. North gives Forward*1 to Forward*5, South uses
                    // Back, East uses Right, and any other direction uses Left.
                    for (int i = 1; i < 6; ++i)
                    {
                        _blocksProcessService.PutBlockData(
                            17,
                            0,
                            blockCoordinates + (dir == CardinalDirections.North || dir == CardinalDirections.South
                                ? dir == CardinalDirections.North ? Vector3i.Forward * i : Vector3i.Back * i
                                : dir == CardinalDirections.East ? Vector3i.Right * i : Vector3i.Left * i),
                            false);
                    }

                    break;
                // Finish goals look for a clear strip 35 long and three lines wide (width 1 checks
                // -1 to 1), 4 units ahead, then build the portal structure along the returned
                // direction.
                case TutorialGoalType.Finish:
                    blockCoordinates = GetBlockPosition(35, 1, out dir, 4);
                    GeneratePortal(blockCoordinates, dir);
                    _hudController.BlinkSneakButton();
                    break;
            }

            // Runs the input-off path when the toolbox is hidden. For a Craft goal other than
            // index 8, this also stops the inventory blinking started above.
            if (!_hudController.IsToolboxShowing)
            {
                HudControllerOnUserInputStateChanged(false);
            }
        }

        /// <summary>
        /// Works only for the PutBlock goal at index 7. It finds the first hotbar position holding
        /// a workbench and blinks it, telling the HUD whether that position is the selected slot.
        /// If no hotbar position holds one, it selects the first main-inventory slot with a
        /// workbench, sends ChangeItem, and searches the hotbar again.
        /// </summary>
        private void CheckBlinkWorkbench()
        {
            if (_tutorialService.CurrentGoal.Type != TutorialGoalType.PutBlock ||
                _tutorialService.CurrentTutorialGoalIndex != 7)
            {
                return;
            }

            IInventoryPlayer inventory = PlayerController.InventoryController.Inventory;

            int[] hotBar = inventory.HotBar;
            // Unlike the search in ActivateGoal, this one keeps the first match and also checks
            // Item for null.
            int currentPosition = -1;
            for (int i = 0; i < hotBar.Length; i++)
            {
                if (inventory.MainInventory[hotBar[i]] != null &&
                    inventory.MainInventory[hotBar[i]].Item != null &&
                    inventory.MainInventory[hotBar[i]].Item.Id == ItemId.Workbench)
                {
                    currentPosition = i;
                    break;
                }
            }

            if (currentPosition == -1)
            {
                for (int i = 0; i < PlayerController.InventoryController.Inventory.MainInventory.Length; i++)
                {
                    ItemStack slot = inventory.MainInventory[i];

                    if ((slot != null) &&
                        (slot.Item != null) &&
                        (slot.Item.Id == ItemId.Workbench))
                    {
                        currentPosition = i;
                        break;
                    }
                }

                // Here currentPosition is a main-inventory index, not a hotbar position.
                PlayerController.InitializeCurrentItem(currentPosition, false);
                _hudController.UpdateHotBar(currentPosition, true);

                ProcessActionService.HandAction(ActionType.ChangeItem, currentPosition, -1);

                // Searches the hotbar again, because the blink below needs a hotbar position
                // rather than the main-inventory index found above.
                currentPosition = -1;
                for (int i = 0; i < hotBar.Length; i++)
                {
                    if (inventory.MainInventory[hotBar[i]] != null &&
                        inventory.MainInventory[hotBar[i]].Item != null &&
                        inventory.MainInventory[hotBar[i]].Item.Id == ItemId.Workbench)
                    {
                        currentPosition = i;
                        break;
                    }
                }
            }

            if (currentPosition != -1)
            {
                // The second argument is true when the workbench's hotbar position is the player's
                // current hotbar slot.
                _hudController.BlinkWorkbenchSlot(currentPosition, currentPosition == PlayerController.CurrentHotbarSlot);
            }
        }

        /// <summary>
        /// Builds a stepped ramp of block id 7 along playerDirection, then a flat run of 10 more
        /// blocks from its top. Above the end it stacks two blocks of id 90 with id 7 on top, and
        /// flanks those three heights on both sides with id 7: Left and Right for North or South,
        /// Forward and Back otherwise.
        /// </summary>
        private void GeneratePortal(Vector3i blockPosition, CardinalDirections playerDirection)
        {
            Vector3i position = Vector3i.Zero;
            // Each layer y fills offsets y to 24. So y=0 has 25 blocks, y=10 has 15, and y=24 has
            // one, for 325 blocks in all.
            for (int y = 0; y < 25; y++)
            {
                for (int xz = y; xz < 25; xz++)
                {
                    position = blockPosition +
                               (playerDirection == CardinalDirections.North ||
                                playerDirection == CardinalDirections.South
                                   ? new Vector3i(0, y, playerDirection == CardinalDirections.North ? xz : -xz)
                                   : new Vector3i(
                                       playerDirection == CardinalDirections.East ? xz : -xz,
                                       y,
                                       0));

                    _blocksProcessService.PutBlockData(7, 0, position, false);
                }
            }

            // position still holds the last ramp block (y=24, offset 24), so these 10 blocks
            // extend the top row out to offset 34.
            for (int xz = 0; xz < 10; xz++)
            {
                position += playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South
                    ? new Vector3i(0, 0, playerDirection == CardinalDirections.North ? 1 : -1)
                    : new Vector3i(playerDirection == CardinalDirections.East ? 1 : -1, 0, 0);

                _blocksProcessService.PutBlockData(7, 0, position, false);
            }

            position += Vector3i.Up;
            _blocksProcessService.PutBlockData(90, 0, position, false);
            _blocksProcessService.PutBlockData(90, 0, position + Vector3i.Up, false);
            _blocksProcessService.PutBlockData(7, 0, position + Vector3i.Up + Vector3i.Up, false);

            // i runs from 0 to 2 and covers the two id-90 blocks and the id-7 block above them.
            for (int i = 0; i < 3; i++)
            {
                Vector3i tmpPos = new Vector3i(position.X, position.Y + i, position.Z);
                _blocksProcessService.PutBlockData(
                    7,
                    0,
                    tmpPos + (playerDirection == CardinalDirections.North ||
                              playerDirection == CardinalDirections.South
                        ? Vector3i.Left
                        : Vector3i.Forward),
                    false);
                _blocksProcessService.PutBlockData(
                    7,
                    0,
                    tmpPos + (playerDirection == CardinalDirections.North ||
                              playerDirection == CardinalDirections.South
                        ? Vector3i.Right
                        : Vector3i.Back),
                    false);
            }
        }

        /// <summary>
        /// Searches for a start point distance units from the player, at fixed height 51, whose
        /// strip of length blocks and width lines on each side avoids spawn chunks, the player's
        /// own column and stub blocks. Each blocked try turns the aim 20°. After a full sweep,
        /// distance grows by 3. The loop runs until a clear spot is found.
        /// </summary>
        private Vector3i GetBlockPosition(
            int length,
            int width,
            out CardinalDirections playerDirection,
            int distance,
            bool perpendicular = false)
        {
            bool isClear;
            Vector3i position;
            int deviation = 0;
            int counter = 0;
            // Once set, the returned direction uses only the head yaw, while the search position
            // still includes the deviation.
            bool degree360 = false;

            do
            {
                isClear = true;

                // The angle in degrees is 90 − yaw + deviation, converted to radians by π/180.
                // With yaw 0 and deviation 0, the direction is (cos 90°, 0, sin 90°) = (0, 0, 1).
                Vector3 direction = new Vector3((float) Math.Cos((90f - PlayerController.HeadRotation.y + deviation) * 0.01745329f), 0,
                                                (float) Math.Sin((90f - PlayerController.HeadRotation.y + deviation) * 0.01745329f));
                
                Vector3 pos = (PlayerController.Position) + (direction * distance);
                // The int cast truncates X and Z toward zero, and Y is fixed at 51 whatever the
                // terrain.
                position = new Vector3i((int) pos.x, 51, (int) pos.z);

                // Yaw plus deviation is converted to radians and taken modulo 2π before being
                // mapped to a direction.
                playerDirection = CardinalDirectionsExtensions.GetCardinalDirectionByRotation(
                    (PlayerController.HeadRotation.y + (degree360 ? 0 : deviation)) * 0.01745329f % 6.283186f);

                if (perpendicular)
                {
                    playerDirection = playerDirection.Perpendicular();
                }

                // w runs from -width to width, so width 1 checks three parallel lines and width 0
                // checks one. Each line is shifted sideways: Right for North or South, Forward
                // otherwise.
                for (int w = -width; w <= width; w++)
                {
                    Vector3i checkPosition =
                        position +
                        (playerDirection == CardinalDirections.North ||
                         playerDirection == CardinalDirections.South
                            ? Vector3i.Right
                            : Vector3i.Forward) * w;

                    for (int l = 0; l < length; l++)
                    {
                        // Each step checks the chunk that holds the block, then the block itself.
                        IChunk chunk = Map.GetChunk(Chunk.ToChunkPosition(checkPosition));

                        // The player's column blocks a candidate by X and Z alone, at any height.
                        if (chunk.IsSpawnChunk ||
                            checkPosition.X == PlayerController.Position3I.X &&
                            checkPosition.Z == PlayerController.Position3I.Z)
                        {
                            // A blocked candidate: the do-while loop tries the next one.
                            isClear = false;
                            break;
                        }

                        Block block = Map.GetBlock(checkPosition.X, checkPosition.Y, checkPosition.Z);
                        // A null block counts as clear, and only stub blocks block the strip.
                        if (block != null && block.IsStub)
                        {
                            isClear = false;
                            break;
                        }

                        checkPosition +=
                            playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South
                                ? playerDirection == CardinalDirections.North ? Vector3i.Forward : Vector3i.Back
                                : playerDirection == CardinalDirections.East ? Vector3i.Right : Vector3i.Left;
                    }

                    if (!isClear)
                    {
                        break;
                    }
                }

                if (!isClear)
                {
                    // One sweep tries deviations 0, 20, …, 360, which is 19 tries, before the
                    // value passes 360.
                    deviation += 20;
                }

                // For example, starting at distance 10, the first failed sweep moves to 13, then
                // 16, and so on. At the end of the ninth failed sweep counter is 8, so degree360
                // turns on, distance drops to 0, and later sweeps grow it again by 3.
                if (deviation > 360)
                {
                    deviation = 0;

                    distance += 3;

                    if (counter > 7)
                    {
                        degree360 = true;
                        counter = 0;
                        distance = 0;
                    }
                    counter++;
                }
            }
            while (!isClear);

            return position;
        }

        /// <summary>
        /// Both branches run after a delay of 100 through DelayedStartLauncher. The greeting branch
        /// freezes the player and input, closes the HUD, enables the chunklets renderer and opens
        /// the greeting. The other branch activates the current goal at once and re-enables input
        /// and the player.
        /// </summary>
        private void StartTutorial()
        {
            if (_resetTutorial)
            {
                // The flag is cleared before the action is scheduled. HUD ready and chunk load
                // both call StartTutorial, so the second call takes the direct branch.
                _resetTutorial = false;
                DelayedStartLauncher.PerformAction(() =>
                {
                    _currentUserInputState = true;

                    PlayerController.Enabled = false;
                    PlayerController.Stop();
                    UserInputService.Disable();
                    _hudController.Close();

                    MapController.EnableChunkletsRenderer(true);
                    WindowsService.MessageWindowController.ShowTutorialGreetings();
                    // The handler attached here removes itself when the window closes.
                    WindowsService.MessageWindowController.Closed += TutorialGreetingsMessageWindowControllerOnClosed;
                }, 100, true, false);
            }
            else
            {
                DelayedStartLauncher.PerformAction(() =>
                {
                    TutorialGoal goal = _tutorialService.CurrentGoal;

                    ActivateGoal(goal);
                    _hudController.ShowGoalDescription(
                        $"[b]{LangResources.Messages.Goal.ToUpper()} {_tutorialService.CurrentTutorialGoalIndex + 1}/{_tutorialService.GoalsCount} - {goal.Description.ToUpper()}");

                    UserInputService.Enable();
                    PlayerController.Enabled = true;
                }, 100, true, false);
            }
        }

        /// <summary>
        /// Shared by skip and full completion. It stops the player and input, turns the tutorial
        /// option off, destroys the map, quits the game, and restores the local server's look
        /// radius. It then queues ForceStartSurvival on the main thread through the thread
        /// controller.
        /// </summary>
        private void StopTutorial()
        {
            PlayerController.Stop();
            UserInputService.Disable();

            _optionsService.SetTutorialEnabled(false);
            MapController.Destroy();
            QuitGame(false);
            _localServer.RestoreLookRadius();

            _threadController.AddTask(
                () => { _mainMenuController.ForceStartSurvival(); },
                Thread.Priority.MainThread,
                Thread.TaskType.Default,
                false);

            // ProcessActionService is null after Release, and the game state is then left as it
            // is.
            if (ProcessActionService != null)
            {
                ProcessActionService.SetGameState(Enums.GameState.MainMenu);
            }
        }

        #endregion
    }
}
