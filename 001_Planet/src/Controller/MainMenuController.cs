///------------------------------------------------------------------------------------------------
// file:	Controller\MainMenuController.cs
//
// summary:	Implements the main menu controller class
///------------------------------------------------------------------------------------------------

using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Controller.Game;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Friendship;
using Planet.Controller.MainMenu.Comics;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.MainMenu.MapSelect;
using Planet.Controller.Network;
using Planet.Controller.OnlineHelp;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.ControlsHelp;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.TopNotification;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Store;
using Planet.Service.CrashWatcher;
using Planet.Service.Facebook;
using Planet.Service.Friendship;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.MainMenu.MainMenuView;
using protocol;
using Uniject;
using Uniject.Interface;
using Application = UnityEngine.Application;
using MapType = Planet.Enums.MapType;

namespace Planet.Controller
{
    /// <summary>   The main menu controller class. </summary>
    internal class MainMenuController : OffsettableViewController, IMainMenuController
    {
        /// <summary>
        /// Services and the view are injected once through the constructor and kept for the
        /// controller's lifetime; only the lazily created child controllers further down are
        /// released and recreated.
        /// </summary>
        private readonly IBackgroundView _backgroundView;
        private readonly IConnectionService _connectionService;
        private readonly ICrashWatcherService _crashWatcherService;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IFacebookService _facebookService;
        private readonly IGenericFactory<IGameProcessController> _gameProcessControllerFactory;
        private readonly ILocalizationService _localizationService;
        private readonly IOptionsService _optionsService;
        private readonly IProcessEventService _processEventService;
        private readonly IProgressBarController _progressBarController;
        private readonly IStoreService _storeService;
        private readonly IMainMenuView _view;
        private readonly IViewControllerFactory _viewControllerFactory;
        private readonly IWindowsService _windowsService;
        private readonly IFriendshipService _friendshipService;
        private readonly ITopNotificationController _topNotificationController;

        /// <summary>
        /// Continuation stored by ReconnectToServer and run by whichever of LoginSucceeded or the
        /// after-reconnect RestoreSessionSucceeded handler fires first once the new connection is
        /// up; a network error drops the handlers without running it.
        /// </summary>
        private Action _callbackAfterReconnect;
        /// <summary>
        /// True until the first FriendListUpdated after construction or after CloseToChangeServer,
        /// so the pending-requests notification is shown at most once per such cycle.
        /// </summary>
        private bool _initialUpdate = true;
        /// <summary>
        /// Non-null while a game session built by the game process factory is live; ShowView uses a
        /// non-null value as the sign that the menu is being re-entered from a game and releases it
        /// there.
        /// </summary>
        private IGameProcessController _gameProcessController;
        /// <summary>
        /// Action to run after the rate-us check, either at once when the dialog is skipped or from
        /// RateUsOnClosed after the dialog is answered.
        /// </summary>
        private Action _rateUsNextAction;
        /// <summary>
        /// Skin-list item saved when the skin list sends the player to the store, handed back to
        /// the skin list when the store closes and then cleared.
        /// </summary>
        private IExchangeStoreItem _skinListExchangeStoreItem;
        /// <summary>
        /// Set when the store was opened from the skin list, so StoreControllerOnClosed knows to
        /// reopen the skin list; store openings from other buttons leave it false.
        /// </summary>
        private bool _skinListWasShown;
        /// <summary>
        /// Backing fields for the lazily created child controllers below; each is created on first
        /// property access, and only options, store and game mode are released and nulled by
        /// ReleaseControllers.
        /// </summary>
        private IMapWindowController _mapWindowController;
        private IMapSelectController _mapSelectController;
        private IOnlineHelpController _onlineHelpController;
        private IStoreController _storeController;
        private IOptionsController _optionsController;
        private ISkinListController _skinListController;
        private ISpinnerController _spinnerController;
        private IComicsController _comicsController;
        private IGameModeController _gameModeController;
        private IControlsHelpController _controlsHelpController;
        private IFriendshipController _friendshipController;

        /// <summary>   Constructor. </summary>
        /// <param name="view">                                 The view. </param>
        /// <param name="viewStack">                            Stack of views. </param>
        /// <param name="gameProcessControllerFactory">         The game process controller factory. </param>
        /// <param name="viewControllerFactory">                The view controller factory. </param>
        /// <param name="optionsService">                       The options service. </param>
        /// <param name="windowsService">                       The windows service. </param>
        /// <param name="friendshipService">                    The friendship service. </param>
        /// <param name="topNotificationController">            The top notification controller. </param>
        /// <param name="processEventService">                  The process event service. </param>
        /// <param name="crashWatcherService">                  The crash watcher service. </param>
        /// <param name="localizationService">                  The localization service service. </param>
        /// <param name="connectionService">                    The connection service. </param>
        /// <param name="facebookService">                      The facebook service service. </param>
        /// <param name="storeService">                         The store service. </param>
        /// <param name="backgroundView">                       The background view. </param>
        /// <param name="adsToolsController">                   The Ad tools controller. </param>
        /// <param name="progressBarController">                The progress bar controller. </param>
        /// <param name="delayedStartLauncher">                 The delayedStartLauncher. </param>
        public MainMenuController(
            IMainMenuView view, IViewStack viewStack,
            IGenericFactory<IGameProcessController> gameProcessControllerFactory, IViewControllerFactory viewControllerFactory,
            IOptionsService optionsService, IWindowsService windowsService, IFriendshipService friendshipService,
            ITopNotificationController topNotificationController, IProcessEventService processEventService,
            ICrashWatcherService crashWatcherService, ILocalizationService localizationService, IConnectionService connectionService,
            IFacebookService facebookService, IStoreService storeService, IBackgroundView backgroundView,
            IAdsToolsController adsToolsController, IProgressBarController progressBarController, IDelayedStartLauncher delayedStartLauncher)
            : base(viewStack, adsToolsController, view)
        {
            _viewControllerFactory = viewControllerFactory;
            _optionsService = optionsService;
            _processEventService = processEventService;
            _view = view;
            // The view's button and language events drive all menu navigation; these handlers stay
            // attached for the controller's whole life.
            _view.ButtonClicked += ViewOnButtonClicked;
            _view.LocalizationChanged += ViewOnLocalizationChanged;
            _windowsService = windowsService;
            _friendshipService = friendshipService;
            _topNotificationController = topNotificationController;
            _gameProcessControllerFactory = gameProcessControllerFactory;
            _backgroundView = backgroundView;
            _progressBarController = progressBarController;
            _delayedStartLauncher = delayedStartLauncher;
            _crashWatcherService = crashWatcherService;
            _localizationService = localizationService;
            _facebookService = facebookService;
            // Permanent subscription that refreshes the view after any session restore; a separate
            // after-reconnect handler is attached to the same event only while a reconnect is in
            // progress.
            processEventService.RestoreSessionSucceeded += ProcessEventServiceOnRestoreSessionSucceeded;
            _connectionService = connectionService;
            _storeService = storeService;

            // The view gets every supported localization plus the language resolved from the saved
            // option, so its language selector starts on the current choice.
            _view.Initialize(_localizationService.SupportedLocalizations, Tools.Tools.GetSystemLanguage(_optionsService.Options.CurrentLanguage));

            // Ad buttons are wired only when removing ads has not been bought; clicking one opens
            // the store on the remove-ads exchange.
            if (!_storeService.RemoveAdsPurchased)
            {
                AdsToolsController.Clicked += AdsToolsControllerOnClicked;
                AdsToolsController.Initialize(AdsType.All);
            }

            // Friendship notifications are active while the menu exists; ReleaseControllers
            // detaches them when a game or server change starts, and ShowView or
            // CloseToChangeServer attaches them again.
            SubscribeToFriendshipEvents();
        }

        /// <summary>   Shows the view. </summary>
        public override void ShowView(bool nonStackable)
        {
            // Any spinner left from a reconnect or game start is closed before the menu appears.
            SpinnerController.Close(false);

            // After a crash in the previous run the fullscreen ad is skipped; if the view distance
            // changed between start and end of that run, the player is offered a dialog, otherwise
            // the crash flag is simply cleared.
            if (_crashWatcherService.CrashedLastTime)
            {
                AdsManager.SkipLoadingFullscreenAd = true;

                if (_crashWatcherService.StartLookRadius != _crashWatcherService.FinalLookRadius)
                {
                    // The handler is attached before the dialog is shown and detaches itself when
                    // the dialog closes, so each crash dialog gets one response.
                    _windowsService.ThreeButtonsDialogWindowController.Closed += ApplicationCrashedLastTimeDialogWindowOnClosed;
                    _windowsService.ThreeButtonsDialogWindowController.ShowApplicationCrashedLastTimeDialog(
                        _crashWatcherService.StartLookRadius, _crashWatcherService.FinalLookRadius);
                }
                else
                {
                    _crashWatcherService.ResetCrashFlag();
                }
            }

            // Server notification messages are shown as message windows while the menu is visible;
            // this adds a subscription on every ShowView call.
            _processEventService.NotificationMessage += ProcessEventServiceOnNotificationMessage;

            // Background, the Shown event and the base show run in this order, so Shown listeners
            // run before the base class shows the view.
            ShowBackground();

            OnShown();

            base.ShowView(nonStackable);

            // Reaching this branch means the menu is coming back from a game: ads are
            // reinitialized, the game controller is released, and the ad-click and friendship
            // subscriptions removed by ReleaseControllers at game start are restored.
            if (_gameProcessController != null)
            {
                AdsToolsController.Initialize(AdsType.All);
                _gameProcessControllerFactory.Release(_gameProcessController);
                _gameProcessController = null;

                // A full collection is forced right after releasing the game controller, while the
                // menu is showing rather than during play.
                GC.Collect();
                
                if (!_storeService.RemoveAdsPurchased)
                {
                    AdsToolsController.Clicked += AdsToolsControllerOnClicked;
                }

                SubscribeToFriendshipEvents();
            }
        }

        /// <summary>
        /// EscapePressed is raised by OnEscapePressed, LogoutPressed carries true for a server
        /// change and false for a plain logout.
        /// </summary>
        public event Action EscapePressed;
        public event Action<bool> LogoutPressed;

        /// <summary>   Occurs when Shown. </summary>
        public event Action Shown;

        /// <summary>   Occurs when Shown forcibly. </summary>
        public event Action ShownForcibly;

        /// <summary>   Force join map. </summary>
        /// <param name="playerInfo">           Information describing the player. </param>
        /// <param name="pChunkPositions">      The ch unk positions. </param>
        /// <param name="tick">                 The tick. </param>
        public void ForceJoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            // Joins the map directly from the menu: the menu and background close, a game
            // controller is built for the last saved game type and asked to rejoin with the given
            // player, chunk positions and tick.
            Close(false);
            _backgroundView.Close();

            _gameProcessController = _gameProcessControllerFactory.Create(_optionsService.Options.LastGameType);

            SpinnerController.Close(false);
            _gameProcessController.RejoinMap(playerInfo, pChunkPositions, tick);

            // The view stack is cleared and the child controllers released only after RejoinMap
            // has been called.
            ClearViewStack();

            ReleaseControllers();
        }

        /// <summary>   Closes to change server. </summary>
        public void CloseToChangeServer()
        {
            // Tears the menu down for a server switch, then resets _initialUpdate and
            // re-subscribes friendship events so the next friend-list update on the new server can
            // show pending requests again.
            SLogger.Log(SLogger.LogComponents.Network, "MainMenuController - CloseToChangeServer");
            Close(false);

            ClearViewStack();
            ReleaseControllers();

            _initialUpdate = true;
            SubscribeToFriendshipEvents();
        }

        /// <summary>   Force start survival. </summary>
        public void ForceStartSurvival()
        {
            // Any live game controller is released first, so the one PlaySurvival creates is the
            // only live instance.
            if (_gameProcessController != null)
            {
                _gameProcessControllerFactory.Release(_gameProcessController);
                _gameProcessController = null;
            }

            PlaySurvival();
        }

        /// <summary>   Shows the background. </summary>
        /// <param name="state">    True to state. </param>
        public void ShowBackground(bool state = false)
        {
            // The flag is passed straight to the background view; calls from this class use the
            // default false.
            _backgroundView.Show(state);
        }

        /// <summary>   Shows the nickname input window. </summary>
        public void ShowNicknameInputWindow()
        {
            // Opens options with the nickname item as the target.
            OptionsController.Show(false, Enums.View.OptionsItemType.Nickname);
        }

        /// <summary>
        /// Does nothing when the view is already shown; otherwise ShownForcibly fires before the
        /// normal ShowView path, including its crash and game-return handling.
        /// </summary>
        public void ShowViewForcibly()
        {
            if (_view.IsShown)
            {
                return;
            }

            OnShownViewForcibly();
            ShowView();
        }

        #region IOptionsController handler

        /// <summary>   Adas tools controller on clicked. </summary>
        private void AdsToolsControllerOnClicked()
        {
            // The store's Closed handler is attached before showing the store and is removed by
            // StoreControllerOnClosed itself.
            StoreController.Closed += StoreControllerOnClosed;
            StoreController.Show(ClientExchangeType.RemoveAds);
        }

        #endregion

        #region IWindowsService handlers

        /// <summary>   Application crashed last time dialog window on closed. </summary>
        /// <param name="windowButtonType"> Type of the window button. </param>
        /// <param name="checkboxValue">    True if checkbox value is checked. </param>
        void ApplicationCrashedLastTimeDialogWindowOnClosed(WindowButtonType windowButtonType, bool checkboxValue)
        {
            // The crash flag is cleared whatever button was pressed, so the dialog is not offered
            // again in the next run.
            _crashWatcherService.ResetCrashFlag();

            _windowsService.ThreeButtonsDialogWindowController.Closed -= ApplicationCrashedLastTimeDialogWindowOnClosed;

            // Negative opens options on the view distance item, Positive resumes the last game
            // type (creative keeps the last position, any other value starts survival or
            // tutorial), Neutral just dismisses; an unknown value throws.
            switch (windowButtonType)
            {
                case WindowButtonType.Negative:
                    OptionsController.ShowAndHighlightItem(OptionsItemType.ViewDistance);
                    break;
                case WindowButtonType.Positive:
                    if (_optionsService.Options.LastGameType == "creative")
                    {
                        PlayCreative(restoreLastPosition: true);
                    }
                    else
                    {
                        PlaySurvival();
                    }

                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>   Invite friends without facebook dialog on closed. </summary>
        /// <param name="windowButtonType"> Type of the window button. </param>
        private void InviteFriendsWithoutFacebookDialogOnClosed(WindowButtonType windowButtonType)
        {
            // Only Positive acts, raising LogoutPressed with false; Negative and Neutral close the
            // dialog with no effect.
            _windowsService.DialogWindowController.Closed -= InviteFriendsWithoutFacebookDialogOnClosed;

            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    OnLogoutPressed();
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>   Map window controller on closed. </summary>
        /// <param name="windowButtonType"> Type of the window button. </param>
        /// <param name="startPosition">    the starting position. </param>
        private void MapWindowControllerOnClosed(WindowButtonType windowButtonType, Vector2i? startPosition)
        {
            // The handler detaches itself because ShowMapWindow attaches a new one on every call.
            MapWindowController.Closed -= MapWindowControllerOnClosed;

            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // Picking the saved LastPosition, including both values being null, passes
                    // null so PlayCreative's default restoreLastPosition of true restores it; any
                    // other position is passed on as the join target.
                    PlayCreative(startPosition == _optionsService.Options.LastPosition ? null : startPosition);
                    break;
                case WindowButtonType.Neutral:
                    // Neutral starts creative with no position and without restoring the last one.
                    PlayCreative(null, false);
                    break;
                case WindowButtonType.Negative:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>   Process event service on notification message. </summary>
        /// <param name="message">  The message. </param>
        void ProcessEventServiceOnNotificationMessage(string message)
        {
            // Server notification text is forwarded to the message window unchanged.
            _windowsService.MessageWindowController.ShowServerMessage(message);
        }

        #endregion

        #region IProcessEventService handlers

        /// <summary>   Process event service on restore session succeeded. </summary>
        /// <param name="userAccountInfo">  Information describing the user account. </param>
        /// <param name="isOnMap">          True if is on map, false if not. </param>
        /// <param name="sessionSecret">    The session secret. </param>
        private void ProcessEventServiceOnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            // Refreshes the view's displayed info after any restored session; the arguments are
            // not used.
            _view.UpdateInfo();
        }

        /// <summary>   Process event service on restore session succeeded after reconnect. </summary>
        /// <param name="accountInfo">  Information describing the account. </param>
        /// <param name="isOnMap">      True if is on map, false if not. </param>
        /// <param name="tick">         The tick. </param>
        private void ProcessEventServiceOnRestoreSessionSucceededAfterReconnect(pUserAccountInfo accountInfo, bool isOnMap, long tick)
        {
            // All four reconnect handlers are removed before the stored callback runs, so a later
            // login or restore does not run the callback again.
            _connectionService.ConnectionSuccessful -= ConnectionServiceOnConnectionSuccessful;
            _connectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;

            _processEventService.LoginSucceeded -= ProcessEventServiceOnLoginSucceeded;
            _processEventService.RestoreSessionSucceeded -= ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
            _callbackAfterReconnect();
        }

        /// <summary>   Process event service on login succeeded. </summary>
        /// <param name="userAccountInfo">  Information describing the user account. </param>
        /// <param name="tick">             The tick. </param>
        private void ProcessEventServiceOnLoginSucceeded(pUserAccountInfo userAccountInfo, long tick)
        {
            // Same teardown as the restore handler: whichever of login or restore completes first
            // ends the reconnect and runs the stored callback once.
            _connectionService.ConnectionSuccessful -= ConnectionServiceOnConnectionSuccessful;
            _connectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;

            _processEventService.LoginSucceeded -= ProcessEventServiceOnLoginSucceeded;
            _processEventService.RestoreSessionSucceeded -= ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
            _callbackAfterReconnect();
        }

        #endregion

        #region IConnectionManager handlers

        /// <summary>   Connection service on connection successful. </summary>
        /// <param name="connectToOtherServer"> True if restoring session on other server. </param>
        private void ConnectionServiceOnConnectionSuccessful(bool connectToOtherServer)
        {
            // Second step of a reconnect: once the connection is up, the controller stops watching
            // connection events and waits for login or session restore before continuing.
            _connectionService.ConnectionSuccessful -= ConnectionServiceOnConnectionSuccessful;
            _connectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;

            _processEventService.LoginSucceeded += ProcessEventServiceOnLoginSucceeded;
            _processEventService.RestoreSessionSucceeded += ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
        }

        /// <summary>   Connection service on disconnected. </summary>
        private void ConnectionServiceOnDisconnected()
        {
            // First step after ReconnectToServer's disconnect: the handler detaches itself, asks
            // for a new connection, then attaches the success and error handlers.
            _connectionService.Disconnected -= ConnectionServiceOnDisconnected;

            _connectionService.Connect();
            _connectionService.ConnectionSuccessful += ConnectionServiceOnConnectionSuccessful;
            _connectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;
        }

        /// <summary>   Connection service on network error happened. </summary>
        private void ConnectionServiceOnNetworkErrorHappened()
        {
            // Drops every reconnect handler; _callbackAfterReconnect is left unrun and is
            // overwritten by the next ReconnectToServer.
            _connectionService.ConnectionSuccessful -= ConnectionServiceOnConnectionSuccessful;
            _connectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;

            _processEventService.LoginSucceeded -= ProcessEventServiceOnLoginSucceeded;
            _processEventService.RestoreSessionSucceeded -= ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
        }

        #endregion

        #region GameModeController handlers

        /// <summary>   Game mode controller on closed. </summary>
        /// <param name="gameModeButtonType">   Type of the button. </param>
        private void GameModeControllerOnClosed(GameModeButtonType gameModeButtonType)
        {
            // Creative in an underground build goes straight to the original map window,
            // reconnecting as creative first unless creative was already the last game type; other
            // builds show map selection. Survival reconnects only when survival was not the last
            // game type.
            switch (gameModeButtonType)
            {
                case GameModeButtonType.Creative:
                    if (Constants.IsUndergroundBuild)
                    {
                        if (_optionsService.Options.LastGameType.Equals("creative"))
                        {
                            RateUs(() => ShowMapWindow(MapType.Original));
                        }
                        else
                        {
                            ReconnectToServer("creative", () => RateUs(() => ShowMapWindow(MapType.Original)), MapType.Original);
                        }
                    }
                    else
                    {
                        ShowMapSelect();
                    }
                    break;
                case GameModeButtonType.Survival:
                    var playSurvival = new Action(PlaySurvival);
                    if (_optionsService.Options.LastGameType.Equals("survival"))
                    {
                        RateUs(playSurvival);
                    }
                    else
                    {
                        ReconnectToServer("survival", () => RateUs(playSurvival), MapType.Original);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("gameModeButtonType");
            }
        }

        #endregion

        #region IMapSelectController handler

        /// <summary>   Map select controller on selected. </summary>
        /// <param name="mapType">  The map type. </param>
        private void MapSelectControllerOnSelected(MapType mapType)
        {
            // No reconnect is needed only when the last game was creative on the same map type;
            // otherwise the server is reconnected with creative and the chosen map type before the
            // rate-us check and map window.
            Action action = () => ShowMapWindow(mapType);

            if (_optionsService.Options.LastGameType.Equals("creative")
                && _optionsService.Options.LastMapType == mapType)
            {
                RateUs(action);
            }
            else
            {
                ReconnectToServer("creative", () => RateUs(action), mapType);
            }
        }

        #endregion

        #region IRateUsService handler

        /// <summary>   Rate us on closed. </summary>
        /// <param name="buttonType">   Type of the button. </param>
        private void RateUsOnClosed(WindowButtonType buttonType)
        {
            // The choice is logged to analytics by button name before the options are updated.
            _windowsService.DialogWindowController.Closed -= RateUsOnClosed;

            AnalyticsWrapper.LogEventWithParameters("RateUs", new Dictionary<string, string> { { "click", buttonType.ToString() } });

            switch (buttonType)
            {
                // Positive marks the game as rated and opens the store page; Negative and Neutral
                // set the rate-us period to 10 so the dialog returns later.
                case WindowButtonType.Positive:
                    _optionsService.SetIsRated(true);
                    UnityEngine.Application.OpenURL("market://details?id=com.dorletix.planetofc.premium&reviewId=0");
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    _optionsService.SetRateUsPeriod(10);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }

            // The pending action runs after any valid answer, so the player continues to the map
            // or game whatever they chose.
            _rateUsNextAction();
        }

        #endregion

        #region SkinListController handlers

        /// <summary>   Skin list controller on closed. </summary>
        /// <param name="goToStore">            True to go to store. </param>
        /// <param name="exchangeStoreItem">    The exchange store item. </param>
        private void SkinListControllerOnClosed(bool goToStore, IExchangeStoreItem exchangeStoreItem)
        {
            // When going to the store the skin list subscription is kept, because the skin list is
            // reopened after the store closes; only a plain close detaches it.
            if (goToStore)
            {
                _skinListExchangeStoreItem = exchangeStoreItem;
                // A positive cost opens the store for that amount; a null item or a cost of zero
                // or less opens the purchase store.
                if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0)
                {
                    StoreController.Show(exchangeStoreItem.Cost);
                }
                else
                {
                    StoreController.Show(StoreType.Purchase, 0, true);
                }

                StoreController.Closed += StoreControllerOnClosed;

                _skinListWasShown = true;
            }
            else
            {
                SkinListController.Closed -= SkinListControllerOnClosed;
            }
        }

        #endregion

        #region StoreController handlers

        /// <summary>   Store controller on closed. </summary>
        /// <param name="storeControllerActionType">    Type of the store controller action. </param>
        private void StoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            // Closing is the only expected action here; any other value is logged as a warning but
            // the skin-list return still happens.
            StoreController.Closed -= StoreControllerOnClosed;

            if (storeControllerActionType != StoreControllerActionType.Close)
            {
                SLogger.LogWarning(string.Format("Such StoreControllerActionType {0}", storeControllerActionType));
            }

            // Reopens the skin list with the item saved before the store opened, then clears both
            // fields so a later store visit from elsewhere does not reopen it.
            if (_skinListWasShown)
            {
                SkinListController.Show(_skinListExchangeStoreItem);
                _skinListExchangeStoreItem = null;
                _skinListWasShown = false;
            }
        }

        #endregion
        
        /// <summary>   View on Button Clicked. </summary>
        /// <param name="mainMenuButtonType">   Type of the main menu button. </param>
        private void ViewOnButtonClicked(MainMenuButtonType mainMenuButtonType)
        {
            // Every click is logged to analytics with the button name before it is handled.
            AnalyticsWrapper.LogEventWithParameters("MainMenuView",
                new Dictionary<string, string> { { "button", mainMenuButtonType.ToString() } });

            // Screens shown over the menu (help, options, play, skins, controls help) turn on the
            // background fade sprite; buttons that open external pages or raise logout leave it
            // unchanged.
            switch (mainMenuButtonType)
            {
                case MainMenuButtonType.Help:
                    _backgroundView.SetFadeSpriteState(true);
                    OnlineHelpController.ShowView();
                    break;
                case MainMenuButtonType.More:
                    UnityEngine.Application.OpenURL("market://search?q=pub:Dorletix");
                    break;
                case MainMenuButtonType.Options:
                    _backgroundView.SetFadeSpriteState(true);
                    OptionsController.Show(false);
                    break;
                case MainMenuButtonType.Play:
                    GameModeController.ShowView();
                    _backgroundView.SetFadeSpriteState(true);
                    break;
                // Opens the store page directly, without changing the rated flag or the rate-us
                // period that the rate-us dialog manages.
                case MainMenuButtonType.RateUs:
                    UnityEngine.Application.OpenURL("market://details?id=com.dorletix.planetofc.premium&reviewId=0");
                    break;
                case MainMenuButtonType.Skin:
                    ShowSkinList();
                    break;
                case MainMenuButtonType.LogOut:
                    OnLogoutPressed();
                    break;
                case MainMenuButtonType.Invite:
                    InviteUserRequest();
                    break;
                case MainMenuButtonType.Videos:
                    UnityEngine.Application.OpenURL("https://everyplay.com/planet-of-cubes/home");
                    break;
                case MainMenuButtonType.Store:
                    StoreController.Show(StoreType.Exchange);
                    break;
                case MainMenuButtonType.Comics:
                    ComicsController.ShowView();
                    break;
                case MainMenuButtonType.ControlsHelp:
                    _backgroundView.SetFadeSpriteState(true);
                    ControlsHelpController.ShowView();
                    break;
                // Change server and log out both raise LogoutPressed, told apart only by the flag.
                case MainMenuButtonType.ChangeServer:
                    OnLogoutPressed(true);
                    break;
                case MainMenuButtonType.Friendship:
                    FriendshipController.Show(false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mainMenuButtonType");
            }
        }

        /// <summary>   View on localization changed. </summary>
        /// <param name="localization"> The localization. </param>
        private void ViewOnLocalizationChanged(string localization)
        {
            // The chosen language from the view is passed directly to the localization service.
            _localizationService.ChangeLocalization(localization);
        }

        /// <summary>   Clears the view stack. </summary>
        private void ClearViewStack()
        {
            // Used before starting a game so no menu screens or background remain over it.
            ViewStack.Clear();
            _backgroundView.Close();
        }

        /// <summary>   Invite user request. </summary>
        private void InviteUserRequest()
        {
            // Without a Facebook login the player is shown a dialog; its Positive answer raises
            // LogoutPressed through InviteFriendsWithoutFacebookDialogOnClosed.
            if (_facebookService.IsLoggedIn)
            {
                _facebookService.InviteFriends();
            }
            else
            {
                _windowsService.DialogWindowController.ShowInviteFriendsWithoutFacebookDialog();
                _windowsService.DialogWindowController.Closed += InviteFriendsWithoutFacebookDialogOnClosed;
            }
        }

        /// <summary>   Play creative model. </summary>
        /// <param name="position">             The position where to go. </param>
        /// <param name="restoreLastPosition">  true to restore last position. </param>
        private void PlayCreative(Vector2i? position = null, bool restoreLastPosition = true)
        {
            // Menu screens and released controllers are torn down at once, while the game
            // controller itself is created later through the delayed launcher behind the progress
            // bar.
            ClearViewStack();
            ReleaseControllers();

            _progressBarController.Show();

            _delayedStartLauncher.PerformAction(() =>
            {
                _gameProcessController = _gameProcessControllerFactory.Create("creative");
                // A null position with restoreLastPosition true restores the saved position; with
                // false neither a target nor the last position is passed as a join target.
                _gameProcessController.JoinMap(position, restoreLastPosition);
            });
        }

        /// <summary>   Play survival mode. </summary>
        private void PlaySurvival()
        {
            ClearViewStack();
            ReleaseControllers();

            _progressBarController.Show();

            _delayedStartLauncher.PerformAction(() =>
            {
                // The tutorial game controller is created instead of survival while the tutorial
                // option is enabled.
                _gameProcessController = _gameProcessControllerFactory.Create(_optionsService.Options.TutorialEnabled
                    ? "tutorial"
                    : "survival");
                _gameProcessController.JoinMap();                
            });
        }

        /// <summary>   Rate us. </summary>
        /// <param name="nextAction">   The next action. </param>
        private void RateUs(Action nextAction)
        {
            // The action is stored first so both the skip path and RateUsOnClosed run the same
            // one.
            _rateUsNextAction = nextAction;
            // The dialog is skipped when already rated, when the crash watcher suppresses it, or
            // when the next game count is still below the period; e.g. with a period of 10, a
            // count of 8 gives 9 < 10 so the count becomes 9 and play starts, but at count 9 the
            // test 10 < 10 fails and the dialog is shown.
            if (_optionsService.Options.IsRated || _optionsService.Options.GamesStarted+1 < _optionsService.Options.RateUsPeriod || _crashWatcherService.DontShowRateUs)
            {
                _optionsService.SetGamesStarted(_optionsService.Options.GamesStarted + 1);
                _rateUsNextAction();
                return;
            }

            // Showing the dialog resets the counter to 0, starting a new period whatever the
            // answer.
            _optionsService.SetGamesStarted(0);
            _windowsService.DialogWindowController.ShowRateUsDialog();
            _windowsService.DialogWindowController.Closed += RateUsOnClosed;
        }

        /// <summary>   Reconnect to the server with previous game type or new if it is changed. </summary>
        /// <param name="gameType">     Type of the game. </param>
        /// <param name="callback">     The callback. </param>
        /// <param name="mapType">      Type of the map. </param>
        private void ReconnectToServer(string gameType, Action callback, MapType mapType = MapType.Original)
        {
            // The game type, and for creative the map type, are saved before disconnecting so the
            // next connection uses them.
            _callbackAfterReconnect = callback;
            _optionsService.SetLastGameType(gameType);
            if (gameType == "creative") _optionsService.SetLastMapType(mapType);

            // The spinner covers the wait until the reconnect callback runs; ShowView or
            // ForceJoinMap close it later.
            SpinnerController.Show(WaitingType.None, 3);
            _connectionService.Stop(true);

            // Disconnected is attached before Disconnect is called so the handler is in place when
            // the disconnect is reported.
            _connectionService.Disconnected += ConnectionServiceOnDisconnected;
            _connectionService.Disconnect();
        }

        /// <summary>   Releases the controllers. </summary>
        private void ReleaseControllers()
        {
            // Friendship and ad-click subscriptions are removed together with the options, store
            // and game mode controllers; the map, map select, help, skin list, spinner, comics,
            // controls help and friendship controllers stay alive.
            UnsubscribeFromFriendshipEvents();
            AdsToolsController.Clicked -= AdsToolsControllerOnClicked;
            if (_optionsController != null)
            {
                _viewControllerFactory.Release(_optionsController);
                _optionsController = null;
            }
            if (_storeController != null)
            {
                _viewControllerFactory.Release(_storeController);
                _storeController = null;
            }
            if (_gameModeController != null)
            {
                _viewControllerFactory.Release(_gameModeController);
                _gameModeController = null;
            }
        }

        /// <summary>   Shows the map select. </summary>
        private void ShowMapSelect()
        {
            // The map select controller is never released, so removing the handler before adding
            // it keeps exactly one subscription however often map selection is opened.
            MapSelectController.Selected -= MapSelectControllerOnSelected;
            MapSelectController.Selected += MapSelectControllerOnSelected;
            MapSelectController.ShowView();
        }

        /// <summary>   Shows the map window. </summary>
        /// <param name="mapType">  The map type. </param>
        private void ShowMapWindow(MapType mapType)
        {
            // A new Closed handler is attached on each call and removed by
            // MapWindowControllerOnClosed, so each map window showing is answered once.
            MapWindowController.Closed += MapWindowControllerOnClosed;
            // The window starts at the saved LastPosition with the shared Start label for the
            // chosen map type.
            MapWindowController.Show(_optionsService.Options.LastPosition, LangResources.Common.Start, mapType);
        }

        /// <summary>   Shows the skin list. </summary>
        private void ShowSkinList()
        {
            _backgroundView.SetFadeSpriteState(true);
            // Subscribed on each opening; SkinListControllerOnClosed removes it only when the list
            // closes without going to the store.
            SkinListController.Closed += SkinListControllerOnClosed;
            SkinListController.Show(true);
        }

        #region IViewControllers implementation (lazy initialization)

        /// <summary>   Gets the map window controller. </summary>
        private IMapWindowController MapWindowController
        {
            // Each getter creates its controller through the factory on first access and reuses it
            // until ReleaseControllers nulls the field.
            get { return _mapWindowController ?? (_mapWindowController = _viewControllerFactory.CreateMapViewController()); }
        }

        /// <summary>   Gets the map select controller. </summary>
        private IMapSelectController MapSelectController
        {
            get { return _mapSelectController ?? (_mapSelectController = _viewControllerFactory.CreateMapSelectController()); }
        }

        /// <summary>   Gets the online help controller. </summary>
        private IOnlineHelpController OnlineHelpController
        {
            get { return _onlineHelpController ?? (_onlineHelpController = _viewControllerFactory.CreateOnlineHelpController()); }
        }

        /// <summary>   Gets the store controller. </summary>
        private IStoreController StoreController
        {
            get { return _storeController ?? (_storeController = _viewControllerFactory.CreateStoreController()); }
        }

        /// <summary>   Gets the options controller. </summary>
        private IOptionsController OptionsController
        {
            get { return _optionsController ?? (_optionsController = _viewControllerFactory.CreateOptionsController()); }
        }

        /// <summary>   Gets the skin list controller. </summary>
        private ISkinListController SkinListController
        {
            get { return _skinListController ?? (_skinListController = _viewControllerFactory.CreateSkinListController()); }
        }

        /// <summary>   Gets the spinner controller. </summary>
        private ISpinnerController SpinnerController
        {
            get { return _spinnerController ?? (_spinnerController = _viewControllerFactory.CreateSpinnerController()); }
        }

        /// <summary>   Gets the comics controller. </summary>
        private IComicsController ComicsController
        {
            get { return _comicsController ?? (_comicsController = _viewControllerFactory.CreateComicsController()); }
        }

        /// <summary>   Gets the game mode controller. </summary>
        private IGameModeController GameModeController
        {
            get
            {
                // Unlike the other getters, the Closed handler is attached here once per created
                // instance, so a released and recreated game mode controller gets a single new
                // subscription.
                if (_gameModeController == null)
                {
                    _gameModeController = _viewControllerFactory.CreateGameModeController();
                    _gameModeController.Closed += GameModeControllerOnClosed;
                }

                return _gameModeController;
            }
        }

        /// <summary>   Gets the controls help controller. </summary>
        private IControlsHelpController ControlsHelpController
        {
            get { return _controlsHelpController ?? (_controlsHelpController = _viewControllerFactory.CreateControlsHelpController()); }
        }

        /// <summary>   Gets the friendship controller. </summary>
        private IFriendshipController FriendshipController
        {
            get { return _friendshipController ?? (_friendshipController = _viewControllerFactory.CreateFriendshipController()); }
        }
        #endregion

        #region OffsetableViewController Overrides

        protected override void OnEscapePressed()
        {
            // Escape is passed outward through the EscapePressed event; without subscribers
            // nothing happens.
            if (EscapePressed != null)
            {
                EscapePressed();
            }
        }

        #endregion

        protected virtual void OnLogoutPressed(bool changeServer = false)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate.
            Action<bool> handler = LogoutPressed;
            if (handler != null) handler(changeServer);
        }

        protected virtual void OnShown()
        {
            // Raised from ShowView before the base show runs.
            Action handler = Shown;
            if (handler != null) handler();
        }

        private void OnShownViewForcibly()
        {
            if (ShownForcibly != null)
            {
                // Raised by ShowViewForcibly only when the view was not already shown.
                ShownForcibly();
            }
        }

        #region Friendship

        /// <summary>
        /// Adds one subscription per event on each call; ReleaseControllers removes them before a
        /// game or server change, and ShowView or CloseToChangeServer adds them back.
        /// </summary>
        private void SubscribeToFriendshipEvents()
        {
            _friendshipService.Chatted += FriendshipServiceOnChatted;
            _friendshipService.FriendshipCancelled += FriendshipServiceOnFriendshipCancelled;
            _friendshipService.FriendshipReplied += FriendshipServiceOnFriendshipReplied;
            _friendshipService.FriendshipRequested += FriendshipServiceOnFriendshipRequested;
            _friendshipService.FriendListUpdated += FriendshipServiceOnFriendListUpdated;
            _friendshipService.FriendUpdated += FriendshipServiceOnFriendUpdated;
        }

        private void UnsubscribeFromFriendshipEvents()
        {
            _friendshipService.Chatted -= FriendshipServiceOnChatted;
            _friendshipService.FriendshipCancelled -= FriendshipServiceOnFriendshipCancelled;
            _friendshipService.FriendshipReplied -= FriendshipServiceOnFriendshipReplied;
            _friendshipService.FriendshipRequested -= FriendshipServiceOnFriendshipRequested;
            _friendshipService.FriendListUpdated -= FriendshipServiceOnFriendListUpdated;
            _friendshipService.FriendUpdated -= FriendshipServiceOnFriendUpdated;
        }

        private bool FriendshipWindowIsShown()
        {
            // Reads the field rather than the lazy property, so checking visibility never creates
            // the friendship controller.
            return _friendshipController != null && _friendshipController.IsShown;
        }

        /// <summary>
        /// All friendship handlers return early while the friendship window is open; otherwise they
        /// post a top notification, and most also mark the menu's friendship button.
        /// </summary>
        private void FriendshipServiceOnFriendshipRequested(pUserInfo userInfo)
        {
            if (FriendshipWindowIsShown())
            {
                return;
            }

            _topNotificationController.ShowNotification(string.Format(LangResources.Friendship.FriendshipRequested, userInfo.nickname), false, true, true);
            _view.ShowFriendshipButtonNotification();
        }

        private void FriendshipServiceOnFriendshipReplied(pUserInfo userInfo, bool isAccepted)
        {
            if (FriendshipWindowIsShown())
            {
                return;
            }

            // Both accepted and denied replies produce a notification, but only an acceptance
            // marks the friendship button.
            _topNotificationController.ShowNotification(
                string.Format(isAccepted 
                    ? LangResources.Friendship.UserAcceptedFriendship 
                    : LangResources.Friendship.UserDeniedFriendship, userInfo.nickname), false, true, true);
            if (isAccepted)
            {
                _view.ShowFriendshipButtonNotification();
            }
        }

        private void FriendshipServiceOnFriendshipCancelled(pUserInfo userInfo)
        {
            if (FriendshipWindowIsShown())
            {
                return;
            }

            _topNotificationController.ShowNotification(string.Format(LangResources.Friendship.FriendshipCancelled, userInfo.nickname), false, true, true);
        }

        private void FriendshipServiceOnChatted(long userId, string message, bool isMine)
        {
            if (FriendshipWindowIsShown())
            {
                return;
            }

            // The message is dropped and logged when it is marked as the player's own.
            if (isMine)
            {
                // messages in main menu only from friends
                SLogger.LogError(SLogger.LogComponents.Friendship, "Message can't be mine here");
                return;
            }

            Planet.Model.View.Friendship.UserInfo userInfo;
            // The sender's nickname comes from the service's user table; an unknown id is logged
            // and no notification is shown.
            if (!_friendshipService.AllUsers.TryGetValue(userId, out userInfo))
            {
                SLogger.LogError(SLogger.LogComponents.Friendship, "Can't find friend with such id");
                return;
            }

            // Chat notifications show the sender's nickname and the message text, e.g. a nickname
            // and text joined as "nickname: message".
            _topNotificationController.ShowNotification(string.Format("{0}: {1}", userInfo.Nickname, message), false, false, true);
            _view.ShowFriendshipButtonNotification();
        }

        private void FriendshipServiceOnFriendListUpdated()
        {
            // Only the first list update after construction or a server change is reported; later
            // updates return at once.
            if (!_initialUpdate)
            {
                return;
            }

            // The flag is cleared before the window and count checks, so an open friendship window
            // or zero pending users still uses up the one notification.
            _initialUpdate = false;
            // Counts users whose status is Pending; e.g. three pending requests give a
            // notification formatted with 3, and zero shows nothing.
            var count = _friendshipService.AllUsers.Count(t => t.Value.Status == FriendshipStatus.Pending);
            
            if (FriendshipWindowIsShown() || count == 0)
            {
                return;
            }

            _topNotificationController.ShowNotification(string.Format(LangResources.Friendship.PendingUsersNotification, count), true, true, true);
            _view.ShowFriendshipButtonNotification();
        }

        private void FriendshipServiceOnFriendUpdated(pUserInfo userInfo, bool isOnline, bool notify)
        {
            // A notification appears only when a friend comes online with notify set and the
            // friendship window is closed.
            if (FriendshipWindowIsShown() || !isOnline || !notify)
            {
                return;
            }

            _topNotificationController.ShowNotification(string.Format(LangResources.Friendship.FriendIsOnline, userInfo.nickname), false, true, true);
        }

        #endregion
    }
}
