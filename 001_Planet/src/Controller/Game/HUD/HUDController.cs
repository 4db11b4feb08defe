/*
 * Base HUD shared by the game modes. It keeps the widget controllers passed to the constructor,
 * subscribes to their events, and turns their clicks into the HUD's events for the game process.
 * Secondary windows (chat filter, players list, user info, options, store) are created on first
 * use through the injected ViewControllerFactory and picked by GameType. The flag _mainViewsShown
 * records whether the bare game is showing: SetMainViewsShown hides or restores the widgets and
 * raises MainViewsStateChanged and UserInputStateChanged only on a real change, and each window
 * opener and close handler goes through it. Show(true) lays out the hotbar, the chat and the
 * system messages once; Release unhooks the handlers and returns the controllers the caller must
 * release.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.FilterChatWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.UserInfoWindow;
using Planet.Controller.Shared.ControlsHelp;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Controller.Store;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Inventory;
using Planet.Model.Network.Multiplayer;
using Planet.Service.EntityPool;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Entity;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// The HUD of every game mode: the toolbox with its hotbar, the top buttons, the chat log and
    /// the chat input, system messages, notifications, the position, FPS and media share widgets,
    /// and the game menu. It turns their clicks into the HUD's events for the game process, and
    /// reports when a window covers the game (MainViewsStateChanged, UserInputStateChanged).
    /// </summary>
    public abstract class HUDController : IHUDController
    {
        /// <summary>
        /// These three values go to SystemMessagesWindowController.Initialize in Show, in this
        /// order, as the message count, lines per message and display time.
        /// </summary>
        private const int MaxSystemMessagesCount = 5;
        private const int MaxSystemMessageLines = 2;
        private const int SystemMessageShowTimeInSecs = 5;

        /// <summary>
        /// Left, right, bottom and top of the hotbar from the screen's edges, clear of the controls.
        /// </summary>
        private static readonly int[] HotbarAbsolutes = { 250, -250, 6, 76 };

        /// <summary>
        /// Left, right, bottom and top of the chat log from the screen's top left corner, under the
        /// top buttons; it may be dragged to twice its size.
        /// </summary>
        private static readonly int[] ChatAbsolutes = { 10, 410, -330, -90 };

        /// <summary>
        /// Protected so subclasses can reach the widgets; subclasses may also hold the same
        /// instances under more specific interfaces.
        /// </summary>
        protected readonly IToolboxController ToolboxController;
        protected readonly ITopButtonsController TopButtonsController;
        protected readonly IChatMessagesWindowController ChatMessagesWindowController;
        protected readonly ISystemMessagesWindowController SystemMessagesWindowController;
        protected readonly INotificationsController NotificationsController;
        protected readonly IPositionInfoController PositionInfoController;
        protected readonly IFPSController FPSController;
        protected readonly IMediaShareController MediaShareController;
        protected readonly IGameMenuController GameMenuController;
        protected readonly IChatInputWindowController ChatInputWindowController;
        protected readonly IControlsHelpController ControlsHelpController;
        protected readonly IOptionsService OptionsService;

        /// <summary>
        /// A protected field rather than the lazy property, so subclasses and ToggleStore can check
        /// whether a store exists without creating one.
        /// </summary>
        protected IStoreController StoreControllerBackingField;

        /// <summary>
        /// Changed only through SetShown, which raises StateChanged.
        /// </summary>
        private bool _isShown;
        /// <summary>
        /// Makes sure the layout in Show runs only once, however often Show(true) is called.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Starts true, so the first Show's SetMainViewsShown(true) is a no-op. Close sets it false
        /// without raising events, so the next Show raises both events with true.
        /// </summary>
        private bool _mainViewsShown = true;
        /// <summary>
        /// Set through ProcessEscapePressed(bool) and read by ProcessEscapePressed() and
        /// EscapeProcessed.
        /// </summary>
        private bool _processEscape = true;
        /// <summary>
        /// The four windows below stay null until their property is first read. Escape,
        /// ToggleStore, AddChatMessage and Release check the fields, so they never create a window.
        /// </summary>
        private IFilterChatWindowController _filterChatWindowController;
        private IPlayersListWindowController _playersListWindowController;
        private IUserInfoWindowController _userInfoWindowController;
        private IOptionsController _optionsController;

        protected HUDController(
            IToolboxController toolboxController,
            ITopButtonsController topButtonsController,
            IChatMessagesWindowController chatMessagesWindowController,
            ISystemMessagesWindowController systemMessagesWindowController,
            INotificationsController notificationsController,
            IPositionInfoController positionInfoController,
            IFPSController fpsController,
            IMediaShareController mediaShareController,
            IGameMenuController gameMenuController,
            IChatInputWindowController chatInputWindowController,
            IControlsHelpController controlsHelpController,
            IOptionsService optionsService)
        {
            ToolboxController = toolboxController;
            TopButtonsController = topButtonsController;
            ChatMessagesWindowController = chatMessagesWindowController;
            SystemMessagesWindowController = systemMessagesWindowController;
            NotificationsController = notificationsController;
            PositionInfoController = positionInfoController;
            FPSController = fpsController;
            MediaShareController = mediaShareController;
            GameMenuController = gameMenuController;
            ChatInputWindowController = chatInputWindowController;
            ControlsHelpController = controlsHelpController;
            OptionsService = optionsService;

            // Each subscription here is matched by an unsubscription at the top of Release.
            ToolboxController.Ready += ToolboxControllerOnReady;
            ToolboxController.InventoryToolButtonClicked += ToolboxControllerOnInventoryToolButtonClicked;
            ToolboxController.WindowStateChanged += ToolboxControllerOnWindowStateChanged;
            TopButtonsController.ButtonClick += TopButtonsControllerOnButtonClick;
            TopButtonsController.DropDownItemClicked += TopButtonsControllerOnDropDownItemClicked;
            ChatMessagesWindowController.MessageClicked += ChatMessagesWindowControllerOnMessageClicked;
            MediaShareController.ActionPerformed += MediaShareControllerOnActionPerformed;
            GameMenuController.Closed += GameMenuControllerOnClosed;
            ChatInputWindowController.Closed += ChatInputWindowControllerOnClosed;
            ControlsHelpController.Closed += ControlsHelpControllerOnClosed;
        }

        public event Action<string> ChatMessageSent;

        public event Action<bool> MainViewsStateChanged;

        public event Action<MediaShareAction> MediaShareActionPerformed;

        public event Action<OptionsItemType> OptionsWindowClosed;

        public event Action PlayerRespawn;

        public event Action QuitMenuItemPressed;

        public event Action Ready;

        public event Action<bool> StateChanged;

        public event Action<IToolButton, bool> ToolButtonClicked;

        public event Action<bool> UserInputStateChanged;

        public event Action<long> TeleportToPlayer;

        /// <summary>
        /// Stored by UpdatePositionInfo and read by the subclasses' window openers as the starting
        /// chunk.
        /// </summary>
        public Vector2i CurrentChunkPosition { get; set; }

        public int HotbarSize
        {
            // Provided by the toolbox; SelectHotbarItem uses it as the upper bound for slot
            // indices.
            get { return ToolboxController.HotbarSize; }
        }

        public bool IsShown
        {
            get { return _isShown; }
        }

        /// <summary>
        /// Makes the game's windows: the chat filter, the players list and the user info.
        /// </summary>
        [Inject]
        public IViewControllerFactory ViewControllerFactory { get; set; }

        /// <summary>
        /// The other players on the map, whose info the players list shows.
        /// </summary>
        [Inject]
        public IEntityPoolService EntityPoolService { get; set; }

        /// <summary>
        /// The debug builds' panel over the hotbar, shown with the HUD.
        /// </summary>
        [Inject]
        public IDebugPanelController DebugPanelController { get; set; }

        /// <summary>
        /// The game type that picks the players list and user info windows.
        /// </summary>
        protected virtual string GameType
        {
            // The key passed to the factory for the players list, user info, options and store;
            // subclasses override it to get their own windows.
            get { return "creative"; }
        }

        private IFilterChatWindowController FilterChatWindowController
        {
            get
            {
                // The first read creates the window and subscribes its close; later reads reuse
                // it.
                if (_filterChatWindowController == null)
                {
                    _filterChatWindowController = ViewControllerFactory.CreateFilterChatWindowController();
                    _filterChatWindowController.Closed += FilterChatWindowControllerOnClosed;
                }

                return _filterChatWindowController;
            }
        }

        private IPlayersListWindowController PlayersListWindowController
        {
            get
            {
                if (_playersListWindowController == null)
                {
                    // Created for the current GameType and subscribed once.
                    _playersListWindowController = ViewControllerFactory.CreatePlayersListViewController(GameType);
                    _playersListWindowController.Closed += PlayersListWindowControllerOnClosed;
                }

                return _playersListWindowController;
            }
        }

        private IUserInfoWindowController UserInfoWindowController
        {
            // No close subscription is made here; ShowUserInfo and the players-list handler
            // subscribe each time they show it.
            get { return _userInfoWindowController ?? (_userInfoWindowController = ViewControllerFactory.CreateUserInfoWindowController(GameType)); }
        }

        /// <summary>
        /// The game type's options screen, opened from the game menu.
        /// </summary>
        protected IOptionsController OptionsController
        {
            get
            {
                if (_optionsController == null)
                {
                    // Made for GameType; its close handler restores the main widgets and reports
                    // what was changed.
                    _optionsController = ViewControllerFactory.CreateOptionsController(GameType);
                    _optionsController.Closed += OptionsControllerOnClosed;
                }

                return _optionsController;
            }
        }

        /// <summary>
        /// The game type's store, opened from the top buttons and F2.
        /// </summary>
        protected IStoreController StoreController
        {
            get
            {
                if (StoreControllerBackingField == null)
                {
                    // Made for GameType, with a virtual close handler that subclasses extend.
                    StoreControllerBackingField = ViewControllerFactory.CreateStoreController(GameType);
                    StoreControllerBackingField.Closed += StoreControllerOnClosed;
                }

                return StoreControllerBackingField;
            }
        }

        /// <summary>
        /// A line in a language the chat filter leaves out is not shown; a filter left without a
        /// choice shows every line.
        /// </summary>
        public void AddChatMessage(ChatMessageType messageType, long playerId, string name, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None, string lang = null)
        {
            // Without a filter window, or with nothing selected in it, every line passes. For
            // example, with only "en" selected a "de" line is dropped, while a line with a null
            // language is always shown.
            var filter = _filterChatWindowController != null ? _filterChatWindowController.SelectedItems : null;
            if (lang != null && filter != null && filter.Count > 0 && !filter.Contains(lang))
            {
                return;
            }

            ChatMessagesWindowController.Add(messageType, playerId, name, message, messageSpriteType);
        }

        public void AddSystemMessage(string message, SystemMessagesType messagesType = SystemMessagesType.Warning, MessageSpriteType messageSpriteType = MessageSpriteType.None)
        {
            SystemMessagesWindowController.Add(message, messagesType, messageSpriteType);
        }

        public void ClearChatMessages()
        {
            ChatMessagesWindowController.ClearChat();
        }

        public virtual void Close()
        {
            // The game menu and the toolbox are closed explicitly, because hiding the widgets does
            // not cover them.
            GameMenuController.Close();
            ToolboxController.Close();
            SetWidgetsShown(false);
            // Set directly rather than through SetMainViewsShown, so closing the HUD raises
            // neither MainViewsStateChanged nor UserInputStateChanged.
            _mainViewsShown = false;
            // Raises StateChanged(false) only if the HUD was shown.
            SetShown(false);
        }

        public void EnableRecordingVideo()
        {
            MediaShareController.EnableRecordingVideo();
        }

        public virtual void Initialize(IInventoryPlayer inventory)
        {
            ToolboxController.Initialize(inventory);
            // The hotbar shows each slot's stack as the inventory changes.
            inventory.InventorySlotChanged -= InventoryOnInventorySlotChanged;
            inventory.InventorySlotChanged += InventoryOnInventorySlotChanged;
        }

        private void InventoryOnInventorySlotChanged(Model.Map.Item.ItemStack itemStack, int slot)
        {
            // false redraws the slot without selecting it.
            ToolboxController.UpdateHotBar(slot, false);
        }

        /// <summary>
        /// Whether Escape is handled: off while a block entity's window is being opened.
        /// </summary>
        public void ProcessEscapePressed(bool value)
        {
            _processEscape = value;
        }

        protected bool EscapeProcessed
        {
            // Lets subclasses with their own Escape handling respect the same switch.
            get { return _processEscape; }
        }

        /// <summary>
        /// Escape closes the window on top of the game; with none open it opens the game menu.
        /// </summary>
        public virtual void ProcessEscapePressed()
        {
            // While switched off, Escape does nothing at all, not even closing windows.
            if (!_processEscape)
            {
                return;
            }

            // Checked in order: chat input, game menu, help, options, toolbox window. The first
            // one open is closed, and the method returns.
            if (ChatInputWindowController.IsShown)
            {
                ChatInputWindowController.Close();
                SetMainViewsShown(true);
                return;
            }

            if (GameMenuController.IsShown)
            {
                GameMenuController.Close();
                SetMainViewsShown(true);
                return;
            }

            if (ControlsHelpController.IsShown)
            {
                ControlsHelpController.Close();
                SetMainViewsShown(true);
                return;
            }

            // Read through the field so that Escape never creates the options window. The widgets
            // are not restored here, because the options close handler does that.
            if (_optionsController != null && _optionsController.IsShown)
            {
                _optionsController.Close();
                return;
            }

            if (ToolboxController.WindowIsShowing)
            {
                CloseToolboxWindow();
                return;
            }

            // Any other window over the game closes on its own Escape.
            if (_mainViewsShown)
            {
                // With main widgets hidden by some other window, Escape does not open the menu
                // over it.
                ShowGameMenu();
            }
        }

        /// <summary>
        /// Escape on an open toolbox window: it closes and the hotbar stays.
        /// </summary>
        protected virtual void CloseToolboxWindow()
        {
            // Close followed by Show leaves the hotbar on screen after the window closes.
            ToolboxController.Close();
            // Done before the widgets return, so the toolbox is already back when
            // MainViewsStateChanged(true) fires.
            ToolboxController.Show();
            SetMainViewsShown(true);
        }

        public void ResetVideoRecording()
        {
            MediaShareController.ResetVideoRecording();
        }

        public void ScrollChat(float value)
        {
            ChatMessagesWindowController.Scroll(value);
        }

        /// <summary>
        /// Keys 1 to 9 pick the hotbar slots from the left.
        /// </summary>
        public void SelectHotbarItem(KeyCode keyCode)
        {
            // Alpha1 to Alpha9 are consecutive key codes, so Alpha1 gives slot 0 and Alpha9 slot
            // 8. Alpha0 gives -1, which the check rejects.
            var slot = keyCode - KeyCode.Alpha1;
            // Keys past the hotbar are ignored; with a hotbar of 7, Alpha8 gives 7 and is
            // rejected.
            if (slot < 0 || slot >= HotbarSize)
            {
                return;
            }

            var toolButton = ToolboxController.HotBarGetToolButtonByIndex(slot);
            if (toolButton != null)
            {
                // Reported as a hotbar click, the same as tapping the slot.
                OnToolButtonClicked(toolButton, true);
            }
        }

        public void SetChatMessageWindowState()
        {
            ChatMessagesWindowController.SetToggleState();
        }

        /// <summary>
        /// Shows the HUD; the first time (initialize) the toolbox is laid out and Ready follows when
        /// it is.
        /// </summary>
        public virtual void Show(bool initialize = false)
        {
            if (initialize && !_initialized)
            {
                // Set before the layout, so a second Show(true) skips it.
                _initialized = true;
                // The hotbar spans the bottom of the screen between the controls; the block name
                // shows above it. Ready follows once it has laid out its buttons.
                var hotbar = ToolboxController.HotbarWidget.cachedTransform;
                // The hotbar is anchored to the UI root by HotbarAbsolutes on its left, right and
                // bottom edges; its size is then worked out from that space.
                ToolboxController.CalculateHotbarSize(new AnchorAdvanced(hotbar.root, HotbarAbsolutes, NGUIExtensions.AnchorRelative.LeftRightBottom), hotbar);
                // System messages are centred on the hotbar widget, so the hotbar must be laid out
                // first.
                SystemMessagesWindowController.Initialize(MaxSystemMessagesCount, MaxSystemMessageLines, SystemMessageShowTimeInSecs, UIWidget.Pivot.Center, ToolboxController.HotbarWidget);
                // Worked from ChatAbsolutes: width 410 - 10 = 400 and height -90 - (-330) = 240,
                // so the drag limit below is 800 by 480.
                var chatWidth = ChatAbsolutes[1] - ChatAbsolutes[0];
                var chatHeight = ChatAbsolutes[3] - ChatAbsolutes[2];
                ChatMessagesWindowController.Initialize(chatWidth, chatWidth, new Vector2(chatWidth * 2, chatHeight * 2), chatHeight,
                    new AnchorAdvanced(hotbar.root, ChatAbsolutes, NGUIExtensions.AnchorRelative.TopLeft));
                // Makes the chat drop-down offer the opposite of the chat log's starting state.
                UpdateChatDropDown();
            }

            // Runs on every Show, not only the first: the toolbox and widgets come back, and the
            // events fire only if the main views were hidden.
            ToolboxController.Show();
            SetWidgetsShown(true);
            SetMainViewsShown(true);
            SetShown(true);
        }

        public void ShowChatWindow()
        {
            // The widgets are hidden before the input opens; the input's close handler restores
            // them.
            SetMainViewsShown(false);
            ChatInputWindowController.ShowChatInput();
        }

        public void ShowControlsHelp()
        {
            SetMainViewsShown(false);
            ControlsHelpController.Show(true);
        }

        public void ShowInventory()
        {
            ToolboxController.ShowInventory();
        }

        public void ShowNotification(string message)
        {
            NotificationsController.ShowTopLabelMessage(message);
        }

        public void ShowServerMessage(string message)
        {
            NotificationsController.ShowTopLabelMessage(message, false);
            // A server message is shown both as a top label and in the system message log.
            SystemMessagesWindowController.Add(message, SystemMessagesType.Message);
        }

        public virtual void ShowStore()
        {
            SetMainViewsShown(false);
            StoreController.Show();
        }

        /// <summary>
        /// Closes the help, or opens it over the bare game alone, as Escape opens the game menu.
        /// </summary>
        public void ToggleControlsHelp()
        {
            if (ControlsHelpController.IsShown)
            {
                // The help's own close handler also restores the widgets; SetMainViewsShown
                // ignores the repeated true.
                ControlsHelpController.Close();
                SetMainViewsShown(true);
            }
            else if (_mainViewsShown)
            {
                // When another window is open, the key does nothing.
                ShowControlsHelp();
            }
        }

        /// <summary>
        /// Closes the store, or opens it over the bare game alone.
        /// </summary>
        public virtual void ToggleStore()
        {
            // Read through the field so that closing never creates the store; the store's close
            // handler restores the widgets.
            if (StoreControllerBackingField != null && StoreControllerBackingField.IsShown)
            {
                StoreControllerBackingField.Close();
            }
            else if (_mainViewsShown)
            {
                ShowStore();
            }
        }

        public void UpdateHotBar()
        {
            ToolboxController.UpdateHotBar();
        }

        public void UpdateHotBar(int slot, bool isSelect = true)
        {
            ToolboxController.UpdateHotBar(slot, isSelect);
        }

        public void UpdatePositionInfo(float yaw, Vector2i centralMapChunkPosition, Vector2i chunkPosition, Vector3i localPosition, Vector3i position3I, ChunkRentStatus chunkRentStatus)
        {
            // Stored before the widget update, so the window openers always use the last reported
            // chunk.
            CurrentChunkPosition = chunkPosition;
            // The yaw is shown as a cardinal direction beside the chunk position.
            PositionInfoController.Update(yaw.GetCardinalDirectionByRotation(), chunkPosition);
            PositionInfoController.UpdateLocalAndWorldPosition(localPosition, position3I);
        }

        public virtual IList<IReleasable> Release()
        {
            ToolboxController.Ready -= ToolboxControllerOnReady;
            ToolboxController.InventoryToolButtonClicked -= ToolboxControllerOnInventoryToolButtonClicked;
            ToolboxController.WindowStateChanged -= ToolboxControllerOnWindowStateChanged;
            TopButtonsController.ButtonClick -= TopButtonsControllerOnButtonClick;
            TopButtonsController.DropDownItemClicked -= TopButtonsControllerOnDropDownItemClicked;
            ChatMessagesWindowController.MessageClicked -= ChatMessagesWindowControllerOnMessageClicked;
            MediaShareController.ActionPerformed -= MediaShareControllerOnActionPerformed;
            GameMenuController.Closed -= GameMenuControllerOnClosed;
            ChatInputWindowController.Closed -= ChatInputWindowControllerOnClosed;
            ControlsHelpController.Closed -= ControlsHelpControllerOnClosed;

            // Controllers that always exist are listed first; the lazily made windows below are
            // added only if they were ever created.
            var releasables = new List<IReleasable>
            {
                ToolboxController,
                ChatMessagesWindowController,
                SystemMessagesWindowController,
                NotificationsController,
                PositionInfoController,
                FPSController,
                MediaShareController,
                GameMenuController,
                DebugPanelController
            };

            if (_filterChatWindowController != null)
            {
                _filterChatWindowController.Closed -= FilterChatWindowControllerOnClosed;
                releasables.Add(_filterChatWindowController);
            }

            if (_playersListWindowController != null)
            {
                _playersListWindowController.Closed -= PlayersListWindowControllerOnClosed;
                releasables.Add(_playersListWindowController);
            }

            if (_userInfoWindowController != null)
            {
                releasables.Add(_userInfoWindowController);
            }

            if (_optionsController != null)
            {
                _optionsController.Closed -= OptionsControllerOnClosed;
                releasables.Add(_optionsController);
            }

            if (StoreControllerBackingField != null)
            {
                // The store is unhooked through the field, so a subclass's override of
                // StoreControllerOnClosed is removed as well.
                StoreControllerBackingField.Closed -= StoreControllerOnClosed;
                releasables.Add(StoreControllerBackingField);
            }

            return releasables;
        }

        /// <summary>
        /// The widgets shown with the HUD; the FPS counter only when the option asks for it.
        /// </summary>
        protected virtual void SetWidgetsShown(bool state)
        {
            SetViewShown(TopButtonsController, state);
            SetViewShown(ChatMessagesWindowController, state);
            SetViewShown(SystemMessagesWindowController, state);
            SetViewShown(PositionInfoController, state);
            SetViewShown(MediaShareController, state);
            // The FPS option is read on every call, so a change shows up the next time the widgets
            // are shown.
            SetViewShown(FPSController, state && OptionsService.Options.EnableFPS);
            SetViewShown(DebugPanelController, state);
        }

        protected static void SetViewShown(IViewController controller, bool state)
        {
            // A null controller is skipped instead of failing.
            if (controller == null)
            {
                return;
            }

            // The controller is only touched when its state differs, so repeated calls never
            // reopen or re-close a view.
            if (state && !controller.IsShown)
            {
                controller.ShowView();
            }
            else if (!state && controller.IsShown)
            {
                controller.Close();
            }
        }

        protected void ShowGameMenu()
        {
            // The widgets are hidden and the events raised before the menu appears; the menu's
            // close handler decides whether they come back.
            SetMainViewsShown(false);
            GameMenuController.ShowView();
        }

        protected void ShowPlayersList()
        {
            SetMainViewsShown(false);
            PlayersListWindowController.Show();
        }

        /// <summary>
        /// A window over the game hides the main widgets and takes the input from the player.
        /// </summary>
        protected void SetMainViewsShown(bool state)
        {
            // Repeated calls with the same state return here without events. For example, opening
            // the rent window from the list, with the widgets already hidden, raises nothing.
            if (_mainViewsShown == state)
            {
                return;
            }

            _mainViewsShown = state;
            SetWidgetsShown(state);
            // Both events carry the same state, with the main-views event raised first.
            var mainViewsStateChanged = MainViewsStateChanged;
            if (mainViewsStateChanged != null)
            {
                mainViewsStateChanged(state);
            }

            var userInputStateChanged = UserInputStateChanged;
            if (userInputStateChanged != null)
            {
                userInputStateChanged(state);
            }
        }

        protected virtual void OnGameMenuClosed(GameMenuButtonType buttonType)
        {
            switch (buttonType)
            {
                case GameMenuButtonType.Quit:
                    // Quitting raises the event without bringing the widgets back.
                    Raise(QuitMenuItemPressed);
                    break;
                case GameMenuButtonType.Respawn:
                    // The widgets return before the game respawns the player.
                    SetMainViewsShown(true);
                    Raise(PlayerRespawn);
                    break;
                case GameMenuButtonType.PlayerList:
                    // The widgets stay hidden and pass from the menu to the players list.
                    ShowPlayersList();
                    break;
                case GameMenuButtonType.Options:
                    // The options close handler restores the widgets later.
                    OptionsController.Show(true);
                    break;
                default:
                    // Any other button, such as resume, just gives the game back.
                    SetMainViewsShown(true);
                    break;
            }
        }

        protected void OnToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
        {
            var handler = ToolButtonClicked;
            if (handler != null)
            {
                handler(toolButton, hotbarClicked);
            }
        }

        protected void OnTeleportToPlayer(long playerId)
        {
            var handler = TeleportToPlayer;
            if (handler != null)
            {
                handler(playerId);
            }
        }

        protected static void Raise(Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        private void SetShown(bool state)
        {
            // StateChanged fires only on a real change.
            if (_isShown == state)
            {
                return;
            }

            _isShown = state;
            var handler = StateChanged;
            if (handler != null)
            {
                handler(state);
            }
        }

        private void ToolboxControllerOnReady()
        {
            Raise(Ready);
        }

        private void ToolboxControllerOnInventoryToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
        {
            OnToolButtonClicked(toolButton, hotbarClicked);
        }

        private void ToolboxControllerOnWindowStateChanged(bool shown)
        {
            // A toolbox window counts like any other window over the game: open hides the main
            // widgets, closed restores them.
            SetMainViewsShown(!shown);
        }

        private void TopButtonsControllerOnButtonClick(TopButtonsButtonType buttonType)
        {
            switch (buttonType)
            {
                case TopButtonsButtonType.Menu:
                    ShowGameMenu();
                    break;
                case TopButtonsButtonType.Chat:
                    ShowChatWindow();
                    break;
                case TopButtonsButtonType.ToggleChat:
                    SetChatMessageWindowState();
                    break;
                case TopButtonsButtonType.Store:
                case TopButtonsButtonType.StoreStand:
                    ToggleStore();
                    break;
                case TopButtonsButtonType.Help:
                    ToggleControlsHelp();
                    break;
                case TopButtonsButtonType.PlayersList:
                    ShowPlayersList();
                    break;
            }
        }

        /// <summary>
        /// The chat drop-down shows or hides the chat log, clears it, or opens the chat filter.
        /// </summary>
        private void TopButtonsControllerOnDropDownItemClicked(ChatButtonType chatButtonType)
        {
            switch (chatButtonType)
            {
                case ChatButtonType.Show:
                case ChatButtonType.Hide:
                    // Show turns the chat log on and Hide turns it off; the drop-down is then
                    // switched to offer the opposite.
                    ChatMessagesWindowController.Toggle = chatButtonType == ChatButtonType.Show;
                    UpdateChatDropDown();
                    break;
                case ChatButtonType.Clear:
                    ClearChatMessages();
                    break;
                case ChatButtonType.Filter:
                    SetMainViewsShown(false);
                    // The filter's close handler restores the widgets; its selection is read later
                    // by AddChatMessage.
                    FilterChatWindowController.ShowView();
                    break;
            }
        }

        private void UpdateChatDropDown()
        {
            // A visible chat log makes the drop-down offer Hide, and a hidden one Show.
            TopButtonsController.UpdateChatDropDown(ChatMessagesWindowController.Toggle ? ChatButtonType.Hide : ChatButtonType.Show);
        }

        private void FilterChatWindowControllerOnClosed()
        {
            SetMainViewsShown(true);
        }

        /// <summary>
        /// A player picked in the list is shown in the user info window; its positive button
        /// teleports to that player.
        /// </summary>
        private void PlayersListWindowControllerOnClosed(WindowButtonType buttonType, Couple<EnemyInfo, Vector2i> player)
        {
            // A negative button, or a positive one with no player chosen, just restores the game.
            if (buttonType != WindowButtonType.Positive || player == null)
            {
                SetMainViewsShown(true);
                return;
            }

            // Closed as the user closes it, so it leaves the window stack, without its Negative answer.
            PlayersListWindowController.Closed -= PlayersListWindowControllerOnClosed;
            PlayersListWindowController.Close();
            PlayersListWindowController.Closed += PlayersListWindowControllerOnClosed;
            IEnemyView enemy;
            // A player who is in the entity pool is shown from its live entity; otherwise the
            // window is given only the id and name from the list.
            if (!EntityPoolService.EntitiesPool.TryGetValue(player.First.Id, out enemy))
            {
                ShowUserInfo(player.First.Id, player.First.Name, UserInfoShowSource.PlayersListWindow);
                return;
            }

            // The widgets are already hidden from the list, so this raises no events.
            SetMainViewsShown(false);
            UserInfoWindowController.Closed += UserInfoWindowControllerOnClosed;
            UserInfoWindowController.Show(enemy.Enemy, UserInfoShowSource.PlayersListWindow);
        }

        private void ShowUserInfo(long playerId, string name, UserInfoShowSource showSource)
        {
            SetMainViewsShown(false);
            UserInfoWindowController.Closed += UserInfoWindowControllerOnClosed;
            UserInfoWindowController.Show(playerId, name, showSource);
        }

        private void UserInfoWindowControllerOnClosed(WindowButtonType buttonType, long playerId, string name, UserInfoShowSource showSource)
        {
            // Every button restores the widgets; only the positive one also teleports to the
            // player.
            SetMainViewsShown(true);
            if (buttonType == WindowButtonType.Positive)
            {
                OnTeleportToPlayer(playerId);
            }
        }

        private void ChatMessagesWindowControllerOnMessageClicked(long playerId, string name)
        {
            ShowUserInfo(playerId, name, UserInfoShowSource.Chat);
        }

        private void MediaShareControllerOnActionPerformed(MediaShareAction action)
        {
            var handler = MediaShareActionPerformed;
            if (handler != null)
            {
                handler(action);
            }
        }

        private void GameMenuControllerOnClosed(GameMenuButtonType buttonType)
        {
            OnGameMenuClosed(buttonType);
        }

        /// <summary>
        /// The chat input sends its text when closed with the positive button.
        /// </summary>
        private void ChatInputWindowControllerOnClosed(WindowButtonType buttonType, string text, Color color)
        {
            SetMainViewsShown(true);
            // The widgets return first, so a cancelled input or an empty one still gives the game
            // back, and nothing is sent.
            if (buttonType != WindowButtonType.Positive || string.IsNullOrEmpty(text))
            {
                return;
            }

            var handler = ChatMessageSent;
            if (handler != null)
            {
                handler(text);
            }
        }

        private void ControlsHelpControllerOnClosed()
        {
            SetMainViewsShown(true);
        }

        /// <summary>
        /// The game comes back when the store closes.
        /// </summary>
        protected virtual void StoreControllerOnClosed(StoreControllerActionType actionType)
        {
            // Subclasses override this for store actions that open another window.
            SetMainViewsShown(true);
        }

        /// <summary>
        /// The game applies what was changed in the options.
        /// </summary>
        private void OptionsControllerOnClosed(OptionsItemType changedItems, bool inGame)
        {
            // The widgets are restored before OptionsWindowClosed reports which items changed.
            SetMainViewsShown(true);
            var handler = OptionsWindowClosed;
            if (handler != null)
            {
                handler(changedItems);
            }
        }
    }
}
