/*
 * Drives the tutorial hints on top of the survival HUD by keeping at most one pooled outline per
 * named target in a dictionary. The Blink methods create or re-anchor the outline for a target,
 * while the StopBlinking overloads and DisposeAllOutline give outlines back to the factory. A
 * shared visibility flag decides whether new and existing outlines are enabled. Two separate block
 * flags, one for the whole HUD and one for the inventory, are ORed before each call to the
 * toolbox's inventory block. Escape can be diverted to a skip dialog whose close handler raises
 * SkipTutorialClicked, and Reset returns all of this state to its starting values.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.Stats.ArmorStats;
using Planet.Controller.Game.HUD.Stats.HungerStats;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Controller.Game.HUD.Stats.OxygenStats;
using Planet.Controller.Game.HUD.StatusEffects;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Shared.ControlsHelp;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Enums.View;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.View.Factory;
using Planet.View.Game.HUD.Controls;
using Planet.View.Shared.Outline;
using Uniject;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// The tutorial HUD: the survival HUD that shows the current goal at the top, points at what
    /// the goal needs with blinking outlines (the inventory and craft buttons, a workbench slot,
    /// the joystick, the jump and sneak buttons), can be blocked between goals, and offers to skip
    /// the tutorial on Escape once the first goal is under way.
    /// </summary>
    public class TutorialHUDController : SurvivalHUDController, ITutorialHUDController
    {
        /// <summary>
        /// Dictionary keys for the outlines; blinking a target that already has an outline moves
        /// that outline instead of adding a second one.
        /// </summary>
        private const string InventoryTarget = "Inventory";
        private const string CraftTarget = "Craft";
        private const string WorkbenchTarget = "Workbench";
        private const string JoystickTarget = "Joystick";
        private const string JumpTarget = "Jump";
        /// <summary>
        /// The jump hint points at two buttons, so the right-hand one needs its own key to hold its
        /// own outline.
        /// </summary>
        private const string RightJumpTarget = "RightJump";
        private const string SneakTarget = "Sneak";

        private readonly ITutorialToolboxController _toolboxController;
        private readonly IControlsView _controlsView;
        private readonly IPoolableFactory<IOutlineView> _outlineViewFactory;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Outlines in use, keyed by target; every value here came from _outlineViewFactory and
        /// goes back to it through Put when it is removed.
        /// </summary>
        private readonly Dictionary<string, IOutlineView> _outlines = new Dictionary<string, IOutlineView>();

        /// <summary>
        /// The HUD and inventory blocks are kept apart because the toolbox only receives their OR:
        /// with both set, unblocking the HUD still leaves the inventory blocked.
        /// </summary>
        private bool _hudBlocked;
        private bool _inventoryBlocked;
        private bool _craftWindowBlocked;
        /// <summary>
        /// Starts true, so outlines made before any HideHudBlinking call are visible; Blink copies
        /// this flag onto each outline it touches.
        /// </summary>
        private bool _blinkingShown = true;
        /// <summary>
        /// Stays false until InitializeSkipButton, so Escape is not diverted to the skip dialog
        /// before then; Reset clears it again.
        /// </summary>
        private bool _skipEnabled;

        public TutorialHUDController(
            ITutorialToolboxController toolboxController,
            ITutorialTopButtonsController topButtonsController,
            IChatMessagesWindowController chatMessagesWindowController,
            ISystemMessagesWindowController systemMessagesWindowController,
            INotificationsController notificationsController,
            ISurvivalPositionInfoController positionInfoController,
            IFPSController fpsController,
            IMediaShareController mediaShareController,
            ITutorialGameMenuController gameMenuController,
            IChatInputWindowController chatInputWindowController,
            IControlsHelpController controlsHelpController,
            IOptionsService optionsService,
            ILivesStatsController livesStatsController,
            IAbsorptionStatsController absorptionStatsController,
            IHungerStatsController hungerStatsController,
            IOxygenStatsController oxygenStatsController,
            IArmorStatsController armorStatsController,
            IStatusEffectsController statusEffectsController,
            IControlsView controlsView,
            IPoolableFactory<IOutlineView> outlineViewFactory,
            IWindowsService windowsService)
            : base(toolboxController, topButtonsController, chatMessagesWindowController, systemMessagesWindowController,
                notificationsController, positionInfoController, fpsController, mediaShareController, gameMenuController,
                chatInputWindowController, controlsHelpController, optionsService, livesStatsController,
                absorptionStatsController, hungerStatsController, oxygenStatsController, armorStatsController,
                statusEffectsController, controlsView)
        {
            _toolboxController = toolboxController;
            _controlsView = controlsView;
            _outlineViewFactory = outlineViewFactory;
            _windowsService = windowsService;

            // Lets a crafting window opened while it is blocked be closed right away; Release
            // unsubscribes.
            _toolboxController.ToolboxShowing += ToolboxControllerOnToolboxShowing;
        }

        public event Action SkipTutorialClicked;

        public bool IsToolboxShowing
        {
            get { return ToolboxController.WindowIsShowing; }
        }

        public void BlinkCraftButton()
        {
            Blink(CraftTarget, _toolboxController.CraftButton);
        }

        public void BlinkInventory()
        {
            Blink(InventoryTarget, _toolboxController.InventoryButton);
        }

        /// <summary>
        /// The slot blinks until the player has it selected.
        /// </summary>
        public void BlinkWorkbenchSlot(int index, bool selected)
        {
            // The old slot outline always goes back to the pool first, so selecting the slot ends
            // the hint. An unselected slot then gets a fresh outline anchored on the slot at
            // index.
            StopBlinking(WorkbenchTarget);
            if (!selected)
            {
                Blink(WorkbenchTarget, _toolboxController.GetWorkbenchSlotTransform(index));
            }
        }

        public void BlinkJoystick()
        {
            // Only touch controls have a joystick; with another kind of controls view, or with no
            // joystick, no outline is made.
            var touchControls = _controlsView as ITouchControlsView;
            if (touchControls != null && touchControls.Joystick != null)
            {
                Blink(JoystickTarget, touchControls.Joystick.Transform);
            }
        }

        public void BlinkJumpButtons()
        {
            var touchControls = _controlsView as ITouchControlsView;
            if (touchControls != null)
            {
                // Each jump button gets its own outline, and Blink skips any button whose
                // transform is null.
                Blink(JumpTarget, touchControls.JoystickJumpButton);
                Blink(RightJumpTarget, touchControls.RightJumpButton);
            }
        }

        public void BlinkSneakButton()
        {
            var touchControls = _controlsView as ITouchControlsView;
            if (touchControls != null)
            {
                Blink(SneakTarget, touchControls.SneakButtonTransform);
            }
        }

        /// <summary>
        /// While blocked the crafting window closes as soon as it opens.
        /// </summary>
        public void BlockCraftWindowShow(bool value)
        {
            _craftWindowBlocked = value;
        }

        public void BlockHUD()
        {
            // Blocking the HUD always blocks the inventory, whatever _inventoryBlocked holds.
            _hudBlocked = true;
            ToolboxController.BlockInventoryShow(true);
        }

        public void UnblockHUD()
        {
            _hudBlocked = false;
            // An inventory block set through BlockInventoryShow stays in force after the HUD is
            // unblocked.
            ToolboxController.BlockInventoryShow(_inventoryBlocked);
        }

        public void BlockInventoryShow(bool value)
        {
            _inventoryBlocked = value;
            // E.g. BlockInventoryShow(false) while the HUD is blocked still passes true to the
            // toolbox.
            ToolboxController.BlockInventoryShow(value || _hudBlocked);
        }

        public void DisposeAllOutline()
        {
            // Every outline goes back to the pool before the dictionary is cleared, so none is
            // lost.
            foreach (var outline in _outlines.Values)
            {
                _outlineViewFactory.Put(outline);
            }

            _outlines.Clear();
            _toolboxController.StopBlinking();
        }

        /// <summary>
        /// The outlines hide while a window covers the game and come back after.
        /// </summary>
        public void HideHudBlinking()
        {
            SetBlinkingShown(false);
        }

        public void ShowHudBlinking()
        {
            SetBlinkingShown(true);
        }

        public void Reset()
        {
            // The outlines go first and the toolbox resets before the flags are cleared; the
            // inventory block is then lifted on the toolbox explicitly, because the flags alone
            // don't reach it.
            DisposeAllOutline();
            ToolboxController.Reset();
            _hudBlocked = false;
            _inventoryBlocked = false;
            _craftWindowBlocked = false;
            _skipEnabled = false;
            ToolboxController.BlockInventoryShow(false);
            ShowGoalDescription(string.Empty);
        }

        public void SetCurrentRecipeId(int itemid)
        {
            _toolboxController.SetCurrentRecipeId(itemid);
        }

        public void ShowGoalComplete()
        {
            NotificationsController.ShowGoalComplete();
        }

        /// <summary>
        /// The goal stays at the top of the screen until the next one replaces it.
        /// </summary>
        public void ShowGoalDescription(string description)
        {
            NotificationsController.ShowTopLabelMessage(description, false, false);
        }

        /// <summary>
        /// Stops the crafting hints: every outline but the inventory button's.
        /// </summary>
        public void StopBlinking()
        {
            // The keys are copied first because StopBlinking(target) removes entries from
            // _outlines, and removing from a dictionary while enumerating its keys throws.
            foreach (var target in new List<string>(_outlines.Keys))
            {
                if (target != InventoryTarget)
                {
                    StopBlinking(target);
                }
            }

            _toolboxController.StopBlinking();
        }

        public void StopBlinkingInventory()
        {
            StopBlinking(InventoryTarget);
        }

        /// <summary>
        /// F3 shows or hides where the player is.
        /// </summary>
        public void ProcessF3ButtonPressed()
        {
            SetViewShown(PositionInfoController, !PositionInfoController.IsShown);
        }

        public void InitializeSkipButton()
        {
            _skipEnabled = true;
        }

        /// <summary>
        /// Blocked between goals, Escape does nothing; with no window open, it asks whether to
        /// skip the tutorial.
        /// </summary>
        public override void ProcessEscapePressed()
        {
            // When EscapeProcessed is false or the HUD is blocked, Escape is ignored entirely,
            // including the base handling.
            if (_hudBlocked || !EscapeProcessed)
            {
                return;
            }

            // The skip dialog only opens when no chat input, game menu, controls help or toolbox
            // window is shown; otherwise the base class handles Escape.
            if (_skipEnabled && !ChatInputWindowController.IsShown && !GameMenuController.IsShown &&
                !ControlsHelpController.IsShown && !ToolboxController.WindowIsShowing)
            {
                // The handler is subscribed before the dialog shows, and it removes itself on
                // close, so each dialog yields at most one answer.
                _windowsService.DialogWindowController.Closed += SkipTutorialDialogOnClosed;
                _windowsService.DialogWindowController.ShowSkipTutorialDialog();
                return;
            }

            base.ProcessEscapePressed();
        }

        public override IList<IReleasable> Release()
        {
            _toolboxController.ToolboxShowing -= ToolboxControllerOnToolboxShowing;
            // Removes the skip handler in case the dialog is still open when the HUD is released.
            _windowsService.DialogWindowController.Closed -= SkipTutorialDialogOnClosed;
            // Outlines are returned to the pool before the factory itself is handed on for
            // release.
            DisposeAllOutline();
            SkipTutorialClicked = null;

            var releasables = base.Release();
            releasables.Add(_outlineViewFactory);
            return releasables;
        }

        private void Blink(string target, ITransform transform)
        {
            // A null transform leaves any existing outline for the target as it was.
            if (transform == null)
            {
                return;
            }

            IOutlineView outline;
            if (!_outlines.TryGetValue(target, out outline))
            {
                // The first hint for a target takes an outline from the pool, and later hints for
                // it only re-anchor that outline.
                outline = _outlineViewFactory.Create();
                _outlines.Add(target, outline);
            }

            outline.SetAnchor(transform);
            // While hints are hidden, a new outline is created disabled and appears at the next
            // ShowHudBlinking.
            outline.Enabled = _blinkingShown;
        }

        private void StopBlinking(string target)
        {
            IOutlineView outline;
            // Stopping a target that has no outline does nothing.
            if (!_outlines.TryGetValue(target, out outline))
            {
                return;
            }

            _outlines.Remove(target);
            _outlineViewFactory.Put(outline);
        }

        private void SetBlinkingShown(bool state)
        {
            _blinkingShown = state;
            // Only outlines already in the dictionary are toggled; later ones pick the flag up in
            // Blink.
            foreach (var outline in _outlines.Values)
            {
                outline.Enabled = state;
            }
        }

        private void ToolboxControllerOnToolboxShowing(SurvivalInventoryWindowButtonType buttonType)
        {
            // While blocked, only the craft tab makes the inventory close; every other button type
            // passes.
            if (_craftWindowBlocked && buttonType == SurvivalInventoryWindowButtonType.Craft)
            {
                CloseInventory();
            }
        }

        private void SkipTutorialDialogOnClosed(WindowButtonType windowButtonType)
        {
            // Unsubscribes first, so later closes of the shared dialog controller don't reach this
            // handler.
            _windowsService.DialogWindowController.Closed -= SkipTutorialDialogOnClosed;
            if (windowButtonType == WindowButtonType.Positive)
            {
                // Any answer other than Positive only closes the dialog and leaves the tutorial
                // running.
                Raise(SkipTutorialClicked);
            }
        }
    }
}
