/*
 * Extends the shared HUD for creative play with the fly indicator and the chunk-rent tools, and
 * turns the position bar, the time-left drop-down and the rent, list and map windows into the
 * HUD's own events for the game process. The rent window, the list of rented chunks and the map
 * window are made by the view controller factory on first use, through lazy properties that also
 * subscribe to their events. Release unhooks those handlers and returns only the windows that were
 * actually made. Each window hides the main widgets through SetMainViewsShown(false) when it
 * opens, and its close handler restores them before raising the chosen action as
 * RentChunksClicked, TeleportToChunk, TeleportToSpawn or a similar event. The time-left widget
 * follows ChunkRentEnabled only the next time SetWidgetsShown runs.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.HUD.TTL;
using Planet.Controller.Game.RentChunk;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Shared.ControlsHelp;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Service.Options;
using Planet.Tools.Map;
using Planet.View.Game.HUD.Controls;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// The creative HUD: the base HUD with the creative toolbox (hotbar and the palette of every
    /// block), the fly indicator, and the rented-chunk tools: the time-left widget with its
    /// drop-down, the rent window, the list of the player's chunks and the map window, whose
    /// choices become the HUD's rent and teleport events for the game.
    /// </summary>
    public class CreativeHUDController : HUDController, ICreativeHUDController
    {
        /// <summary>
        /// The base keeps these same instances under their general interfaces; the creative-typed
        /// copies reach members the base cannot see, such as DeselectHotbarButton, PositionBarClick
        /// and DisableChunkRent.
        /// </summary>
        private readonly ICreativeToolboxController _toolboxController;
        private readonly ICreativePositionInfoController _positionInfoController;
        private readonly ICreativeGameMenuController _gameMenuController;
        /// <summary>
        /// The time-left widget is not passed to the base, so this class shows, hides and releases
        /// it itself in SetWidgetsShown and Release.
        /// </summary>
        private readonly ITTLController _ttlController;
        private readonly IViewControllerFactory _viewControllerFactory;
        /// <summary>
        /// The on-screen or keyboard controls view; SetWidgetsShown opens and closes it with the
        /// other widgets, and ToggleFlyIndicator pushes the fly state into it.
        /// </summary>
        private readonly IControlsView _controlsView;

        /// <summary>
        /// These stay null until the matching property is first read; Release,
        /// ProcessRentChunkSucceededEvent and RefreshChunkRentability test the fields directly, so
        /// they never create a window just to release or update it.
        /// </summary>
        private IRentChunkController _rentChunkController;
        private IRentedChunksListWindowController _rentedChunksListWindowController;
        private IMapWindowController _mapWindowController;
        /// <summary>
        /// Starts false, so the rent window refuses to open and the time-left widget stays hidden
        /// until the game sets ChunkRentEnabled to true.
        /// </summary>
        private bool _chunkRentEnabled;
        /// <summary>
        /// Only ever inverted by ToggleFlyIndicator and never read back from the views, so each
        /// call to the toggle must match one real change of mode.
        /// </summary>
        private bool _flyMode;

        public CreativeHUDController(
            ICreativeToolboxController toolboxController,
            ICreativeTopButtonsController topButtonsController,
            IChatMessagesWindowController chatMessagesWindowController,
            ISystemMessagesWindowController systemMessagesWindowController,
            INotificationsController notificationsController,
            ICreativePositionInfoController positionInfoController,
            IFPSController fpsController,
            IMediaShareController mediaShareController,
            ICreativeGameMenuController gameMenuController,
            IChatInputWindowController chatInputWindowController,
            IControlsHelpController controlsHelpController,
            IOptionsService optionsService,
            ITTLController ttlController,
            IViewControllerFactory viewControllerFactory,
            IControlsView controlsView)
            : base(toolboxController, topButtonsController, chatMessagesWindowController, systemMessagesWindowController,
                notificationsController, positionInfoController, fpsController, mediaShareController, gameMenuController,
                chatInputWindowController, controlsHelpController, optionsService)
        {
            _toolboxController = toolboxController;
            _positionInfoController = positionInfoController;
            _gameMenuController = gameMenuController;
            _ttlController = ttlController;
            _viewControllerFactory = viewControllerFactory;
            _controlsView = controlsView;

            // Both handlers are removed again in Release.
            _positionInfoController.PositionBarClick += PositionInfoControllerOnPositionBarClick;
            _ttlController.DropDownItemClicked += TTLControllerOnDropDownItemClicked;
        }

        /// <summary>
        /// Events for the game process. Each is raised through a local copy or Raise, so a missing
        /// subscriber is simply skipped.
        /// </summary>
        public event Action<bool> HighlightChunkClicked;

        public event Action<List<Vector2i>> RemoveChunkRent;

        public event Action RentChunkDisplayed;

        /// <summary>
        /// Carries the rental length in days and the chunk positions, from either the rent window
        /// or a renewal or rent-all in the list window.
        /// </summary>
        public event Action<int, List<Vector2i>> RentChunksClicked;

        public event Action<Vector2i, string> RentedChunkTitleChanged;

        public event Action TeleportToSpawn;

        public event Action<Vector2i> TeleportToChunk;

        /// <summary>
        /// On maps that cannot be rented the rent tools stay out of the HUD and the game menu.
        /// </summary>
        public bool ChunkRentEnabled
        {
            get { return _chunkRentEnabled; }
            set
            {
                _chunkRentEnabled = value;
                // The time-left controller is initialized again with the flag on every assignment,
                // not just the first.
                _ttlController.Initialize(value);
                // Only disabling reaches the game menu; setting the flag back to true does not
                // restore the menu entry here.
                if (!value)
                {
                    _gameMenuController.DisableChunkRent();
                }
            }
        }

        private IRentChunkController RentChunkController
        {
            get
            {
                // The first read creates the window and subscribes its three events; later reads
                // return the same instance.
                if (_rentChunkController == null)
                {
                    _rentChunkController = _viewControllerFactory.CreateRentChunkController();
                    _rentChunkController.RentChunksClicked += RentChunkControllerOnRentChunksClicked;
                    _rentChunkController.ChunkListButtonClicked += RentChunkControllerOnChunkListButtonClicked;
                    _rentChunkController.Closed += RentChunkControllerOnClosed;
                }

                return _rentChunkController;
            }
        }

        private IRentedChunksListWindowController RentedChunksListWindowController
        {
            // No Closed subscription is made here: ShowRentedChunksList subscribes on each
            // opening, and the close handler unsubscribes on Close or TeleportToChunk.
            get { return _rentedChunksListWindowController ?? (_rentedChunksListWindowController = _viewControllerFactory.CreateRentedChunksListWindowController()); }
        }

        private IMapWindowController MapWindowController
        {
            get
            {
                if (_mapWindowController == null)
                {
                    // Like the rent window, the map window is made and subscribed once, on first
                    // read.
                    _mapWindowController = _viewControllerFactory.CreateMapViewController();
                    _mapWindowController.Closed += MapWindowControllerOnClosed;
                }

                return _mapWindowController;
            }
        }

        public void DeselectHotbarButton(IToolButton button)
        {
            _toolboxController.DeselectHotbarButton(button);
        }

        public void EnableManualHighlighting(bool enable)
        {
            _ttlController.EnableManualHighlighting(enable);
        }

        public void ProcessRentChunkSucceededEvent()
        {
            // Without an open rent window, the success has nothing to update and is dropped.
            if (_rentChunkController != null)
            {
                _rentChunkController.ProcessRentChunkSucceededEvent();
            }
        }

        public void RefreshChunkRentability(IChunk chunk)
        {
            // Goes through the field so that a refresh never creates the rent window.
            if (_rentChunkController != null)
            {
                _rentChunkController.RefreshChunkRentability(chunk);
            }
        }

        /// <summary>
        /// The rent window opens around the player's chunk.
        /// </summary>
        public void ShowRentChunkWindow(bool restoreSelectedChunks = false)
        {
            // The game menu, the time-left drop-down, the store and the list window all call this,
            // so this one check keeps the rent window shut on maps where renting is off.
            if (!_chunkRentEnabled)
            {
                return;
            }

            // Hiding first raises MainViewsStateChanged and UserInputStateChanged before the
            // window appears.
            SetMainViewsShown(false);
            // CurrentChunkPosition is the chunk that UpdatePositionInfo last stored, passed here
            // for both position arguments.
            RentChunkController.Show(CurrentChunkPosition, CurrentChunkPosition, 0f, restoreSelectedChunks);
            // Raised only after the window has been shown.
            Raise(RentChunkDisplayed);
        }

        public void ShowMapWindow()
        {
            // Unlike the rent window, the map does not depend on ChunkRentEnabled.
            SetMainViewsShown(false);
            // The map opens at the player's current chunk with the original map type.
            MapWindowController.Show(CurrentChunkPosition, Enums.LangResources.Common.Start, MapType.Original);
        }

        public void ToggleFlyIndicator()
        {
            // The flag flips first and is then copied into whichever controls interface the view
            // implements.
            _flyMode = !_flyMode;
            var touchControls = _controlsView as ICreativeControlsView;
            if (touchControls != null)
            {
                touchControls.IsFlyMode = _flyMode;
            }

            // The two casts are independent: a view implementing both interfaces gets both
            // updates, and one implementing neither keeps only the flag.
            var standaloneControls = _controlsView as ICreativeStandaloneControlsView;
            if (standaloneControls != null)
            {
                standaloneControls.IsFlyMode = _flyMode;
                // Only the standalone controls have a separate indicator to switch on or off.
                standaloneControls.SetFlyIndicatorActive(_flyMode);
            }
        }

        public void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus)
        {
            _ttlController.UpdateMyChunksDropDown(rentedChunksHighlightStatus);
        }

        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent)
        {
            _ttlController.UpdateTTLInfo(ttl, rentStatus);
        }

        public override IList<IReleasable> Release()
        {
            // Own handlers are removed before the base collects its list and removes its own.
            _positionInfoController.PositionBarClick -= PositionInfoControllerOnPositionBarClick;
            _ttlController.DropDownItemClicked -= TTLControllerOnDropDownItemClicked;

            var releasables = base.Release();
            // The time-left controller always exists, so it is always added; the three windows
            // below are added only if they were ever made.
            releasables.Add(_ttlController);
            if (_rentChunkController != null)
            {
                _rentChunkController.RentChunksClicked -= RentChunkControllerOnRentChunksClicked;
                _rentChunkController.ChunkListButtonClicked -= RentChunkControllerOnChunkListButtonClicked;
                _rentChunkController.Closed -= RentChunkControllerOnClosed;
                releasables.Add(_rentChunkController);
            }

            if (_rentedChunksListWindowController != null)
            {
                releasables.Add(_rentedChunksListWindowController);
            }

            if (_mapWindowController != null)
            {
                _mapWindowController.Closed -= MapWindowControllerOnClosed;
                releasables.Add(_mapWindowController);
            }

            return releasables;
        }

        protected override void SetWidgetsShown(bool state)
        {
            // The base widgets change first; the time-left widget is shown only when the HUD is
            // shown and renting is enabled.
            base.SetWidgetsShown(state);
            SetViewShown(_ttlController, state && _chunkRentEnabled);
            // Like SetViewShown, the controls view is touched only when its state differs. Opening
            // any window therefore hides the controls as well.
            if (state && !_controlsView.IsShown)
            {
                _controlsView.Show();
            }
            else if (!state && _controlsView.IsShown)
            {
                _controlsView.Close();
            }
        }

        protected override void OnGameMenuClosed(GameMenuButtonType buttonType)
        {
            // Map, rent and chunk list are creative entries; Quit, Respawn, players list, options
            // and every other button go to the base.
            switch (buttonType)
            {
                case GameMenuButtonType.Map:
                    ShowMapWindow();
                    break;
                case GameMenuButtonType.RentChunk:
                    ShowRentChunkWindow();
                    break;
                case GameMenuButtonType.ChunkList:
                    ShowRentedChunksList();
                    break;
                default:
                    base.OnGameMenuClosed(buttonType);
                    break;
            }
        }

        /// <summary>
        /// The store's Rent chunk entry raises its close with the store still open: the store is
        /// closed, and its close opens the rent chunk window, as the game menu's Rent chunk does.
        /// </summary>
        protected override void StoreControllerOnClosed(StoreControllerActionType actionType)
        {
            // Every other store action goes to the base, which restores the main widgets.
            if (actionType != StoreControllerActionType.ShowRentChunk)
            {
                base.StoreControllerOnClosed(actionType);
            }
            else if (StoreController.IsShown)
            {
                StoreController.Close();
            }
            else
            {
                // Second pass, with the store already hidden: the main widgets stay hidden and the
                // rent window opens over the game.
                ShowRentChunkWindow();
            }
        }

        private void ShowRentedChunksList()
        {
            SetMainViewsShown(false);
            // Subscribed again on every opening, to match the unsubscription in the close handler.
            RentedChunksListWindowController.Closed += RentedChunksListWindowControllerOnClosed;
            RentedChunksListWindowController.Show(CurrentChunkPosition);
        }

        private void PositionInfoControllerOnPositionBarClick()
        {
            ShowMapWindow();
        }

        private void TTLControllerOnDropDownItemClicked(RentChunkButtonType buttonType)
        {
            switch (buttonType)
            {
                case RentChunkButtonType.HighlightMyChunks:
                    // Highlighting on and off become HighlightChunkClicked(true) and (false); the
                    // game does the drawing.
                    OnHighlightChunkClicked(true);
                    break;
                case RentChunkButtonType.HideHighlightingMyChunks:
                    OnHighlightChunkClicked(false);
                    break;
                case RentChunkButtonType.RentChunk:
                    ShowRentChunkWindow();
                    break;
                case RentChunkButtonType.ChunkList:
                    ShowRentedChunksList();
                    break;
                case RentChunkButtonType.AutohideMyChunks:
                    // The options screen opens at the rent group. Its close restores the main
                    // widgets through the base's options handler.
                    SetMainViewsShown(false);
                    OptionsController.ShowAndSelectGroup(OptionsGroupType.RentChunk);
                    break;
            }
        }

        private void RentChunkControllerOnRentChunksClicked(int days, List<Vector2i> chunkPositions)
        {
            OnRentChunksClicked(days, chunkPositions);
        }

        private void RentChunkControllerOnChunkListButtonClicked()
        {
            // The rent window is closed before the list opens, so the two are never shown
            // together.
            RentChunkController.Close();
            ShowRentedChunksList();
        }

        private void RentChunkControllerOnClosed(RentChunkWindowActionType actionType, Vector2i position)
        {
            // Every close gives the game back; only the teleport action also carries its position
            // on.
            SetMainViewsShown(true);
            if (actionType == RentChunkWindowActionType.TeleportToChunk)
            {
                OnTeleportToChunk(position);
            }
        }

        /// <summary>
        /// Each choice made in the list of the player's chunks goes to the game as one event.
        /// </summary>
        private void RentedChunksListWindowControllerOnClosed(RentedChunksListWindowActionType actionType, List<Vector2i> positions, int days, long price, string title)
        {
            // A title, a renewal or a removal leaves the list open; closing it or a teleport gives the game back.
            if (actionType == RentedChunksListWindowActionType.Close || actionType == RentedChunksListWindowActionType.TeleportToChunk)
            {
                // Removing the handler here balances the subscription in ShowRentedChunksList, so
                // the next opening adds exactly one.
                RentedChunksListWindowController.Closed -= RentedChunksListWindowControllerOnClosed;
                SetMainViewsShown(true);
            }
            switch (actionType)
            {
                case RentedChunksListWindowActionType.RenewChunkRent:
                case RentedChunksListWindowActionType.RentAllClicked:
                    // A renewal and a rent-all both become RentChunksClicked with the list's days
                    // and positions.
                    OnRentChunksClicked(days, positions);
                    break;
                case RentedChunksListWindowActionType.SetChunkTitle:
                    // Only the first position is used. A null or empty list raises nothing.
                    if (positions != null && positions.Count > 0)
                    {
                        var handler = RentedChunkTitleChanged;
                        if (handler != null)
                        {
                            handler(positions[0], title);
                        }
                    }

                    break;
                case RentedChunksListWindowActionType.TeleportToChunk:
                    if (positions != null && positions.Count > 0)
                    {
                        // The teleport has already restored the main widgets above.
                        OnTeleportToChunk(positions[0]);
                    }

                    break;
                case RentedChunksListWindowActionType.RemoveChunkRent:
                    var removeChunkRent = RemoveChunkRent;
                    if (removeChunkRent != null)
                    {
                        // The positions are passed on as the list window gave them.
                        removeChunkRent(positions);
                    }

                    break;
                case RentedChunksListWindowActionType.RentChunkClicked:
                    // The list stays subscribed and the widgets stay hidden, so
                    // ShowRentChunkWindow's SetMainViewsShown(false) has no effect and raises no
                    // events.
                    ShowRentChunkWindow();
                    break;
            }
        }

        /// <summary>
        /// The map's teleport button goes to the chosen chunk; its home button to the spawn.
        /// </summary>
        private void MapWindowControllerOnClosed(WindowButtonType buttonType, Vector2i? position)
        {
            // The widgets come back for every button. A positive button with no position teleports
            // nowhere, and any other button only restores.
            SetMainViewsShown(true);
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    if (position.HasValue)
                    {
                        OnTeleportToChunk(position.Value);
                    }

                    break;
                case WindowButtonType.Neutral:
                    Raise(TeleportToSpawn);
                    break;
            }
        }

        private void OnHighlightChunkClicked(bool enable)
        {
            // Copying the delegate to a local before the null check means a subscriber removed in
            // between cannot cause a null call; the other two helpers below do the same.
            var handler = HighlightChunkClicked;
            if (handler != null)
            {
                handler(enable);
            }
        }

        private void OnRentChunksClicked(int days, List<Vector2i> chunkPositions)
        {
            var handler = RentChunksClicked;
            if (handler != null)
            {
                handler(days, chunkPositions);
            }
        }

        private void OnTeleportToChunk(Vector2i position)
        {
            var handler = TeleportToChunk;
            if (handler != null)
            {
                handler(position);
            }
        }
    }
}
