/*
 * Runs the survival HUD on top of the shared HUD controller, forwarding the game's calls to the
 * survival bars, status effects, controls view and survival toolbox. The constructor subscribes
 * four toolbox events and re-raises them as this controller's own events. Release removes those
 * same four subscriptions and adds the survival controllers to the list the base returns. Battle,
 * poison, oxygen visibility and the teleport scroll count are kept in fields, so bars can be
 * redrawn or shown again without the caller resending them. Store closing is intercepted to answer
 * teleport requests.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.MicsStats;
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
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Map.Item;
using Planet.Model.StatusEffects;
using Planet.Service.Options;
using Planet.View.Game.HUD.Controls;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// The survival HUD: the base HUD with the lives, absorption, hunger, oxygen and armor bars,
    /// the status effects, the aiming cross and the survival toolbox windows (inventory, crafting,
    /// armor and the windows of chests, furnaces and brewing stands). In battle the lives bar is
    /// highlighted.
    /// </summary>
    public class SurvivalHUDController : HUDController, ISurvivalHUDController
    {
        private readonly ISurvivalToolboxController _toolboxController;
        private readonly ILivesStatsController _livesStatsController;
        private readonly IAbsorptionStatsController _absorptionStatsController;
        private readonly IHungerStatsController _hungerStatsController;
        private readonly IOxygenStatsController _oxygenStatsController;
        private readonly IArmorStatsController _armorStatsController;
        private readonly IStatusEffectsController _statusEffectsController;
        private readonly IControlsView _controlsView;
        /// <summary>
        /// Last battle flag, sent again to the lives bar on each health update.
        /// </summary>
        private bool _inBattle;
        /// <summary>
        /// Last poison flag from SetHealth; SetBattleMode sends it again so toggling battle does
        /// not clear the poisoned look.
        /// </summary>
        private bool _isPoisoned;
        /// <summary>
        /// Whether the game asked for the oxygen bar, kept so that showing the HUD again restores
        /// it only when asked.
        /// </summary>
        private bool _isOxygenShown;
        /// <summary>
        /// Last count from UpdateStoreWindow; stores open with it, and the teleport answer is
        /// whether it is above zero.
        /// </summary>
        private int _teleportScrollCount;

        public SurvivalHUDController(
            ISurvivalToolboxController toolboxController,
            ISurvivalTopButtonsController topButtonsController,
            IChatMessagesWindowController chatMessagesWindowController,
            ISystemMessagesWindowController systemMessagesWindowController,
            INotificationsController notificationsController,
            ISurvivalPositionInfoController positionInfoController,
            IFPSController fpsController,
            IMediaShareController mediaShareController,
            ISurvivalGameMenuController gameMenuController,
            IChatInputWindowController chatInputWindowController,
            IControlsHelpController controlsHelpController,
            IOptionsService optionsService,
            ILivesStatsController livesStatsController,
            IAbsorptionStatsController absorptionStatsController,
            IHungerStatsController hungerStatsController,
            IOxygenStatsController oxygenStatsController,
            IArmorStatsController armorStatsController,
            IStatusEffectsController statusEffectsController,
            IControlsView controlsView)
            : base(toolboxController, topButtonsController, chatMessagesWindowController, systemMessagesWindowController,
                notificationsController, positionInfoController, fpsController, mediaShareController, gameMenuController,
                chatInputWindowController, controlsHelpController, optionsService)
        {
            _toolboxController = toolboxController;
            _livesStatsController = livesStatsController;
            _absorptionStatsController = absorptionStatsController;
            _hungerStatsController = hungerStatsController;
            _oxygenStatsController = oxygenStatsController;
            _armorStatsController = armorStatsController;
            _statusEffectsController = statusEffectsController;
            _controlsView = controlsView;

            // Release removes these same four handlers.
            _toolboxController.ArmorChanged += ToolboxControllerOnArmorChanged;
            _toolboxController.TileEntitySlotClicked += ToolboxControllerOnTileEntitySlotClicked;
            _toolboxController.ToolboxWindowClosed += ToolboxControllerOnToolboxWindowClosed;
            _toolboxController.InventoryToolButtonLongPressed += ToolboxControllerOnInventoryToolButtonLongPressed;
        }

        /// <summary>
        /// The timed indicators over the HUD: the time left in battle.
        /// </summary>
        [Inject]
        public IMiscStatsController MiscStatsController { get; set; }

        /// <summary>
        /// Survival value of the base's game type string.
        /// </summary>
        protected override string GameType
        {
            get { return "survival"; }
        }

        public event Action<IToolButton> ArmorChanged;

        public event Action<ItemStack, int> DropItem;

        public event Action<bool> TeleportScrollEnoughForTeleportation;

        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        public event Action ToolboxWindowClosed;

        public void EnablePlayerRendererInArmorWindow(bool activate)
        {
            _toolboxController.EnablePlayerRendererInArmorWindow(activate);
        }

        public void PlayHungerStatsAnimation()
        {
            _hungerStatsController.PlayAnimation();
        }

        public void PlayLivesStatsAnimation()
        {
            _livesStatsController.PlayAnimation();
        }

        /// <summary>
        /// Example: absorption 4 while the HUD is hidden stores the value but keeps the bar hidden;
        /// a later SetWidgetsShown(true) reads CurrentValue 4 and shows it.
        /// </summary>
        public void SetAbsorption(int absorption)
        {
            _absorptionStatsController.SetValue(absorption);
            // The absorption bar shows only while there is absorption; the armor bar moves up over
            // it otherwise.
            SetViewShown(_absorptionStatsController, IsShown && absorption > 0);
            // With absorption above zero the armor bar takes its offset position; at zero it
            // returns.
            _armorStatsController.SetVerticalOffset(absorption > 0);
        }

        public void SetArmor(int armor)
        {
            _armorStatsController.SetValue(armor);
        }

        public void SetBattleMode(bool inBattle, long tillClick)
        {
            _inBattle = inBattle;
            // Resends the lives bar's current value with the new battle flag and the cached poison
            // flag, so only the highlight changes.
            _livesStatsController.SetValue(_livesStatsController.CurrentValue, _inBattle, _isPoisoned);
            if (inBattle)
            {
                // The misc stats show the time left in battle from tillClick; leaving battle
                // removes that indicator.
                MiscStatsController.Add(MiscStatsType.BattleMode, tillClick);
            }
            else
            {
                MiscStatsController.Remove(MiscStatsType.BattleMode);
            }
        }

        public void SetHealth(int health, bool isPoisoned = false)
        {
            // Cached so a later SetBattleMode redraws the lives bar with the same poison state.
            _isPoisoned = isPoisoned;
            _livesStatsController.SetValue(health, _inBattle, isPoisoned);
        }

        public void SetHunger(int hunger, bool isPoisoned = false)
        {
            // The hunger bar is never highlighted for battle, so false is always passed.
            _hungerStatsController.SetValue(hunger, false, isPoisoned);
        }

        public void SetOxygen(int oxygen)
        {
            _oxygenStatsController.SetValue(oxygen);
        }

        public void UpdateStatusEffect(List<StatusEffect> list)
        {
            // The status effects bar and the toolbox each receive the same list.
            _statusEffectsController.UpdateStatusEffects(list);
            _toolboxController.UpdateStatusEffects(list);
        }

        public void ShowOxygenStats(bool isShow)
        {
            // Remembered so SetWidgetsShown restores the bar only while it is wanted; it appears
            // now only if the HUD itself is shown.
            _isOxygenShown = isShow;
            SetViewShown(_oxygenStatsController, IsShown && isShow);
        }

        public void UpdateWeaponInArmorWindow()
        {
            _toolboxController.UpdateWeaponInArmorWindow();
        }

        public void ShowWorkbenchWindow()
        {
            _toolboxController.ShowWorkbenchWindow();
        }

        public void UpdateCraftWindow(bool enableCraftButton = false)
        {
            _toolboxController.UpdateCraftWindow(enableCraftButton);
        }

        public void CloseInventory()
        {
            _toolboxController.CloseInventory();
        }

        /// <summary>
        /// Escape closes the toolbox window as its own close does, so the game hears of it.
        /// </summary>
        protected override void CloseToolboxWindow()
        {
            CloseInventory();
        }

        public void ShowTileEntityWindow(ITileEntity tileEntity)
        {
            _toolboxController.ShowTileEntityWindow(tileEntity);
        }

        public void UpdateTileEntityView(ITileEntity tileEntity)
        {
            _toolboxController.UpdateTileEntityView(tileEntity);
        }

        /// <summary>
        /// The store opens at the teleport scrolls; once it closes, the answer is whether the
        /// inventory holds one now.
        /// </summary>
        public void ShowTeleportScrollBuyWindow()
        {
            // Opens the item exchange with the cached scroll count; the third argument is true
            // here and is left out by ShowStore.
            StoreController.Show(ClientExchangeType.Item, _teleportScrollCount, true);
        }

        /// <summary>
        /// The store opens with the count of teleport scrolls the player holds.
        /// </summary>
        public override void ShowStore()
        {
            // The main HUD views are hidden before the store opens over them.
            SetMainViewsShown(false);
            StoreController.Show(StoreType.Exchange, _teleportScrollCount);
        }

        public void UpdateStoreWindow(int teleportScrollCount)
        {
            // Cached first so a store opened later starts with this count.
            _teleportScrollCount = teleportScrollCount;
            // Reads the backing field rather than the property and does nothing while it is null,
            // so only a store that already exists gets updated.
            if (StoreControllerBackingField != null)
            {
                StoreControllerBackingField.Update(teleportScrollCount);
            }
        }

        public void ClearSystemMessages()
        {
            SystemMessagesWindowController.Clear();
        }

        public void EnableCross(bool value)
        {
            _controlsView.EnableCross(value);
        }

        public override IList<IReleasable> Release()
        {
            // Unsubscribing first means the toolbox can no longer call into this controller while
            // it is released.
            _toolboxController.ArmorChanged -= ToolboxControllerOnArmorChanged;
            _toolboxController.TileEntitySlotClicked -= ToolboxControllerOnTileEntitySlotClicked;
            _toolboxController.ToolboxWindowClosed -= ToolboxControllerOnToolboxWindowClosed;
            _toolboxController.InventoryToolButtonLongPressed -= ToolboxControllerOnInventoryToolButtonLongPressed;

            // The survival controllers go into the list the base returns, after its own entries.
            var releasables = base.Release();
            releasables.Add(_livesStatsController);
            releasables.Add(_absorptionStatsController);
            releasables.Add(_hungerStatsController);
            releasables.Add(_oxygenStatsController);
            releasables.Add(_armorStatsController);
            releasables.Add(_statusEffectsController);
            releasables.Add(MiscStatsController);
            return releasables;
        }

        /// <summary>
        /// Each bar follows the HUD's state, but absorption also needs a value above zero and
        /// oxygen needs the flag from ShowOxygenStats.
        /// </summary>
        protected override void SetWidgetsShown(bool state)
        {
            base.SetWidgetsShown(state);
            SetViewShown(_livesStatsController, state);
            SetViewShown(_hungerStatsController, state);
            SetViewShown(_armorStatsController, state);
            SetViewShown(_absorptionStatsController, state && _absorptionStatsController.CurrentValue > 0);
            SetViewShown(_oxygenStatsController, state && _isOxygenShown);
            SetViewShown(_statusEffectsController, state);
            SetViewShown(MiscStatsController, state);
            // Show and Close are called only when the controls view is in the other state, so
            // repeated calls with the same state leave it alone.
            if (state && !_controlsView.IsShown)
            {
                _controlsView.Show();
            }
            else if (!state && _controlsView.IsShown)
            {
                _controlsView.Close();
            }
        }

        private void ToolboxControllerOnArmorChanged(IToolButton toolButton)
        {
            // Copying the handler to a local before the null check keeps a handler removed on
            // another thread from being called as null.
            var handler = ArmorChanged;
            if (handler != null)
            {
                handler(toolButton);
            }
        }

        private void ToolboxControllerOnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int slot, bool isShift, int button)
        {
            // Forwards the slot click unchanged: entity, stack, slot index, shift state and
            // button.
            var handler = TileEntitySlotClicked;
            if (handler != null)
            {
                handler(tileEntity, itemStack, slot, isShift, button);
            }
        }

        private void ToolboxControllerOnToolboxWindowClosed()
        {
            Raise(ToolboxWindowClosed);
        }

        /// <summary>
        /// A store opened for a teleport answers the portal, which takes the game on from there.
        /// </summary>
        protected override void StoreControllerOnClosed(StoreControllerActionType actionType)
        {
            // Whenever the teleport event has a handler, it gets whether the cached scroll count
            // is above zero and the base close handling is skipped.
            var handler = TeleportScrollEnoughForTeleportation;
            if (handler != null)
            {
                handler(_teleportScrollCount > 0);
                return;
            }

            // With no teleport handler, the store closes through the base handling.
            base.StoreControllerOnClosed(actionType);
        }

        /// <summary>
        /// A long press on an inventory button drops its items.
        /// </summary>
        private void ToolboxControllerOnInventoryToolButtonLongPressed(IToolButton toolButton)
        {
            // An empty slot or a missing button gives nothing to drop.
            if (toolButton == null || toolButton.ItemStack == null)
            {
                return;
            }

            var handler = DropItem;
            if (handler != null)
            {
                // The button's index is passed as the slot the stack is dropped from.
                handler(toolButton.ItemStack, toolButton.Index);
            }
        }
    }
}
