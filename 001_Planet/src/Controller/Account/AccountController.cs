/*
 * Runs the account sign-in flow. It registers and logs in as a guest or through Facebook, restores
 * a saved session, and handles logout, server change, remote logout and login or registration
 * errors, then hands control to the main menu controller. ProcessConnectionSuccessful is the entry
 * point: it either restores the session or calls Login, and the server's answers come back as
 * events from the process event service, which drive the next step. Shared flags
 * (_reloginWithFacebook, _changingServer, _showSkinList, _isGuest) and the stored options (auth
 * id, auth key, last session type) carry state between these handlers. Facebook callbacks are
 * subscribed just before each Facebook login and removed in whichever callback fires. The class
 * also schedules local notifications for the regular bonus and for rented chunk expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Uniject;
using UnityEngine;
using Planet.Tools;
using Planet.View;
using Planet.Model;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.CrashWatcher;
using Planet.Service.Facebook;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.View.AccountView;
using Planet.Controller.Network;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.SkinList;

namespace Planet.Controller.Account
{
    /// <summary>
    /// The owner learns about outcomes through the events below. The base class receives the view
    /// stack, the ads tools controller and the view.
    /// </summary>
    public class AccountController : InteractableViewController, IAccountController
    {
        /// <summary>
        /// Raised both from this controller's own escape handling and from the main menu's escape,
        /// through MainMenuControllerOnEscapePressed.
        /// </summary>
        public event Action EscapePressed;
        /// <summary>
        /// Raised at the very start of OnLoginFailed, before the session and stored credentials are
        /// cleared.
        /// </summary>
        public event Action LoginFailed;
        public event Action RemoteLogout;
        public event Action RestoreSessionFailed;
        /// <summary>
        /// Raised when the player picks Negative on a login or remote-logout error dialog.
        /// </summary>
        public event Action QuitGame;
        /// <summary>
        /// Raised from OnLogoutSucceed only when the logout was started with changeServer set to
        /// true.
        /// </summary>
        public event Action ChangeServer;

        /// <summary>
        /// The regular bonus notification always uses this fixed id, so cancelling it removes the
        /// previously scheduled one before a new one is sent.
        /// </summary>
        private const int BonusNotificationDefaultId = 123;
        /// <summary>
        /// This is in milliseconds, like BonusTimeLeft. A bonus due in less than 10000 ms (10 s)
        /// gets no notification.
        /// </summary>
        private const int MinBonusNotificationInterval = 10000;
        /// <summary>
        /// Starts as true, is set to false whenever the Facebook path is chosen, and is read by
        /// DialogWindowControllerOnClosed to decide whether to log out of Facebook.
        /// </summary>
        private bool _isGuest = true;
        /// <summary>
        /// An exact-expiry chunk notification is skipped if it falls within this many minutes of
        /// any notification already scheduled in the same pass.
        /// </summary>
        private readonly int _minMinutesBetweenNotifications = 30;
        private readonly IAccount _account;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IBackgroundView _backgroundView;
        private readonly IFacebookService _facebookService;
        private readonly IModalViewStack _modalViewStack;
        private readonly IOptionsService _optionsService;
        private readonly IProcessActionService _processActionService;
        private readonly IProcessEventService _processEventService;
        private readonly IConnectionService _connectionService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly ISpinnerController _spinnerController;
        private readonly IGenericFactory<IStoreService> _storeServiceFactory;
        private readonly IViewControllerFactory _viewControllerFactory;
        private readonly IViewStack _viewStack;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Set by OnFacebookLoginSucceeded when a guest logs into Facebook. When the main menu is
        /// next shown, a logout is triggered, and the logout success then registers with Facebook
        /// instead of toggling the account type.
        /// </summary>
        private bool _reloginWithFacebook;
        /// <summary>
        /// Set just before LogoutAction so that OnLogoutSucceed takes the server-change branch. It
        /// is reset there.
        /// </summary>
        private bool _changingServer;
        /// <summary>
        /// Set on a duplicate-nickname registration failure. It makes the skin list open after
        /// login, and it defers the nickname-corrected dialog until that list closes.
        /// </summary>
        private bool _showSkinList;
        /// <summary>
        /// Holds the pending old and new nickname. It is null when no corrected-nickname dialog is
        /// waiting.
        /// </summary>
        private Couple<string, string> _correctedNicknameValues;
        private IMainMenuController _mainMenuController;
        private ISkinListController _skinListController;
        private IStoreService _storeService;
        private readonly ICrashWatcherService _crashWatcherService;

        /// <summary>
        /// Every service event handler is attached once here, and the class never detaches them.
        /// The view's bonus amount is set from the protocol settings at construction.
        /// </summary>
        public AccountController(IAccountView view, IViewStack viewStack, IModalViewStack modalViewStack, IProcessActionService processActionService, IProcessEventService processEventService,
            IConnectionService connectionService, IOptionsService optionsService, IAccount account, ISpinnerController spinnerController, IViewControllerFactory viewControllerFactory,
            ISetupProtocolSettings setupProtocolSettings, IWindowsService windowsService, IFacebookService facebookService, IDelayedStartLauncher delayedStartLauncher,
            IGenericFactory<IStoreService> storeServiceFactory, IBackgroundView backgroundView, IAdsToolsController adsToolsController, ICrashWatcherService crashWatcherService)
            : base(viewStack, adsToolsController, view)
        {
            _viewStack = viewStack;

            _processActionService = processActionService;
            _processActionService.RequiredGameStateProblem += OnRequiredGameStateProblem;

            _optionsService = optionsService;
            _optionsService.OptionsSaved += OptionsServiceOnOptionsSaved;

            _account = account;

            _spinnerController = spinnerController;

            _viewControllerFactory = viewControllerFactory;
            _windowsService = windowsService;

            _facebookService = facebookService;

            _delayedStartLauncher = delayedStartLauncher;
            _storeServiceFactory = storeServiceFactory;
            _backgroundView = backgroundView;

            _modalViewStack = modalViewStack;
            _setupProtocolSettings = setupProtocolSettings;
            _processEventService = processEventService;
            _connectionService = connectionService;
            _crashWatcherService = crashWatcherService;

            processEventService.ActionFailed += OnActionFailed;
            processEventService.LoginSucceeded += OnLoginSucceed;
            processEventService.LoginFailed += OnLoginFailed;
            processEventService.LogoutSucceeded += OnLogoutSucceed;
            processEventService.RegisterSucceeded += OnRegisterSucceed;
            processEventService.BonusGrantedEvent += OnBonusGrantedEvent;
            processEventService.RegisterFailed += OnRegisterFailed;
            processEventService.RemoteLogout += OnRemoteLogout;
            processEventService.UserAccountUpdated += ProcessEventServiceOnUserAccountUpdated;
            processEventService.RestoreSessionSucceeded += OnRestoreSessionSucceeded;
            processEventService.RestoreSessionFailed += OnRestoreSessionFailed;
            processEventService.MapLeft += OnMapLeft;
            processEventService.NicknameCorrected += OnNicknameCorrectedEvent;
            view.ButtonClicked += ViewOnButtonClicked;
            connectionService.ConnectingInterrupted += OnConnectingInterrupted;
            connectionService.NetworkErrorHappened += OnNetworkErrorHappened;
            _processEventService.ChangeNicknameSucceeded += OnChangeNicknameSucceeded;

            view.SetBonusCoinsAmount(_setupProtocolSettings.ConnectToFacebookBonus);
        }
            
        /// <summary>
        /// Creates the main menu controller on first access and wires its logout, shown and escape
        /// events that one time only. Later accesses return the same instance.
        /// </summary>
        private IMainMenuController MainMenuController
        {
            get
            {
                if (_mainMenuController == null)
                {
                    _mainMenuController = _viewControllerFactory.CreateMainMenuController();
                    _mainMenuController.LogoutPressed += OnMainMenuViewControllerOnLogoutPressed;
                    _mainMenuController.Shown += OnMainMenuShown;
                    _mainMenuController.EscapePressed += MainMenuControllerOnEscapePressed;
                }
                return _mainMenuController;
            }
        }

        private void MainMenuControllerOnEscapePressed()
        {
            OnEscapePressed();
        }

        /// <summary>
        /// Created lazily on first use. The Closed handler is attached and removed per showing in
        /// ShowSkinList and OnSkinListControllerClosed.
        /// </summary>
        private ISkinListController SkinListController
        {
            get { return _skinListController ?? (_skinListController = _viewControllerFactory.CreateSkinListController()); }
        }

        /// <summary>
        /// Created lazily through the factory the first time login or session restore needs it.
        /// </summary>
        private IStoreService StoreService
        {
            get { return _storeService ?? (_storeService = _storeServiceFactory.Create()); }
        }

        /// <summary>
        /// Only UPDATE_REQUIRED is acted on here, and it drops the connection. Every other action
        /// error is ignored by this controller.
        /// </summary>
        private void OnActionFailed(protocol.ActionError actionError, protocol.pMessage.Type type)
        {
            if (actionError == protocol.ActionError.UPDATE_REQUIRED)
            {
                _connectionService.Disconnect();
            }
        }

        /// <summary>
        /// Guest credentials count as missing when the key is empty or the id is -1, which are the
        /// values ResetSessionInfo writes.
        /// </summary>
        private bool IsGuestRegisterDataEmpty
        {
            get { return _optionsService.Options.UserAuthKey.Equals(string.Empty) || _optionsService.Options.UserAuthId == -1; }
        }

        /// <summary>
        /// Any options save, for example toggling notifications, reschedules the chunk rent
        /// notifications.
        /// </summary>
        private void OptionsServiceOnOptionsSaved()
        {
            UpdateChunkRentNotifications();
        }

        /// <summary>
        /// Leaving the map shows a full-screen ad, removes a MapRejoined handler possibly left by
        /// OnRestoreSessionSucceeded, and forces the main menu back.
        /// </summary>
        private void OnMapLeft()
        {
            AdsManager.ShowFullscreenAd(LocationType.MainMenu);
            _processEventService.MapRejoined -= OnMapRejoined;
            MainMenuController.ShowViewForcibly();
        }

        /// <summary>
        /// The corrected nickname is stored first. While the skin list is showing, the dialog is
        /// deferred and shown from OnSkinListControllerClosed instead.
        /// </summary>
        private void OnNicknameCorrectedEvent(string oldValue, string newValue)
        {
            _correctedNicknameValues = new Couple<string, string>(oldValue, newValue);
            if (!_showSkinList)
            {
                ShowNicknameCorrectedDialog();
            }
        }

        /// <summary>
        /// The pending pair is cleared after the dialog is shown, so closing the skin list later
        /// does not show it a second time.
        /// </summary>
        private void ShowNicknameCorrectedDialog()
        {
            _windowsService.DialogWindowController.Closed += NicknameCorrectedDialogWindowControllerOnClosed;
            _windowsService.DialogWindowController.ShowNicknameCorrectedDialog(_correctedNicknameValues.First, _correctedNicknameValues.Second);
            _correctedNicknameValues = null;
        }

        /// <summary>
        /// Negative on the corrected-nickname dialog lets the player pick another name through the
        /// main menu's input window.
        /// </summary>
        private void NicknameCorrectedDialogWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            if (windowButtonType == WindowButtonType.Negative)
            {
                MainMenuController.ShowNicknameInputWindow();
            }
        }

        /// <summary>
        /// Clearing RegistrationStarted lets a later Facebook login success send the register
        /// action again instead of being rejected as a second call.
        /// </summary>
        private void OnNetworkErrorHappened()
        {
            _account.RegistrationStarted = false;
            _facebookService.ResetSubscriptions();
        }

        protected virtual void OnChangeServer()
        {
            Action handler = ChangeServer;
            if (handler != null) handler();
        }

        /// <summary>
        /// The RemoteLogout event is raised first, then the session and spinner are cleared. Only a
        /// login from another client also wipes the stored credentials. Unknown reasons show an
        /// internal error, log it and send a problem report. The Closed handler is attached after
        /// whichever dialog was shown, so Positive logs in again and Negative quits.
        /// </summary>
        private void OnRemoteLogout(protocol.pRemoteLogoutReason reason)
        {
            OnRemoteLogout();
            _account.ClearSession();
            _spinnerController.Close(false);
            switch (reason)
            {
                case protocol.pRemoteLogoutReason.LOGIN_FROM_ANOTHER_CLIENT:
                    ResetSessionInfo();
                    _windowsService.DialogWindowController.ShowDoubleLoginErrorDialog();
                    break;
                case protocol.pRemoteLogoutReason.USER_BANNED:
                    _windowsService.DialogWindowController.ShowDeviceBannedErrorDialog();
                    break;
                case protocol.pRemoteLogoutReason.USER_REMOVED:
                    _windowsService.DialogWindowController.ShowUserRemovedErrorDialog();
                    break;
                default:
                    _windowsService.DialogWindowController.ShowInternalServerErrorDialog();
                    SLogger.LogError(SLogger.LogComponents.Network, string.Format("RemoteLogout [Uncaught error: {0}]", reason));
                    ProblemReportSender.SendReportAProblem(string.Format("RemoteLogout: {0}", reason));
                    break;
            }
            _windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
        }

        /// <summary>
        /// A one-shot handler: it unsubscribes itself, hands the player info, chunk positions and
        /// tick to the main menu to rejoin the map, then closes the connecting spinner.
        /// </summary>
        private void OnMapRejoined(protocol.pPlayerInfo pPlayerInfo, List<protocol.pChunkPosition> pChunkPositions, long tick)
        {
            _processEventService.MapRejoined -= OnMapRejoined;
            MainMenuController.ForceJoinMap(pPlayerInfo, pChunkPositions, tick);
            _spinnerController.Close(false);
        }

        /// <summary>
        /// When a reconnect is planned the session is kept, so ProcessConnectionSuccessful can
        /// restore it while _account.IsLoggedIn still holds.
        /// </summary>
        private void OnConnectingInterrupted(bool shouldReconnect)
        {
            if (!shouldReconnect)
            {
                _account.ClearSession();
            }
        }

        /// <summary>
        /// Facebook reports an existing login, so registration is skipped and the stored Facebook
        /// credentials are used to log in. All three Facebook handlers are removed so none fires
        /// again for this attempt.
        /// </summary>
        private void OnFacebookAlreadyLogin()
        {
            Login(SessionType.Facebook);
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed -= OnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin -= OnFacebookAlreadyLogin;
        }

        /// <summary>
        /// Stored credentials are wiped before falling back, so RegisterAndLoginAsGuest finds no
        /// guest data and registers a new guest.
        /// </summary>
        private void OnFacebookLoginFailed()
        {
            ResetSessionInfo();
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed -= OnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin -= OnFacebookAlreadyLogin;
            RegisterAndLoginAsGuest();
        }

        /// <summary>
        /// The RegistrationStarted guard ensures one Facebook register action per attempt. A
        /// repeated call only unsubscribes and reports. The flag is cleared again by
        /// OnRegisterSucceed, OnRegisterFailed and OnNetworkErrorHappened. OnLogoutSucceed also
        /// calls this directly for a relogin.
        /// </summary>
        private void FacebookServiceOnFacebookLoginSucceeded()
        {
            if (_account.RegistrationStarted)
            {
                _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
                _facebookService.FacebookLoginFailed -= OnFacebookLoginFailed;
                _facebookService.FacebookAlreadyLogin -= OnFacebookAlreadyLogin;
                SLogger.LogToReport(SLogger.LogComponents.Network, "FacebookServiceOnFacebookLoginSucceeded invoke twice");
                ProblemReportSender.SendReportAProblem("Try to invoke FacebookRegisterAction twice");
                return;
            }
            _account.RegistrationStarted = true;
                
            _processActionService.FacebookRegisterAction(_facebookService.UserId, _optionsService.Options.FacebookName,
                _facebookService.Token, _optionsService.Options.UniqueIdentifier);
                
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed -= OnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin -= OnFacebookAlreadyLogin;
        }

        /// <summary>
        /// The session type is recorded before sending the login action, so the next Login call
        /// follows the same path.
        /// </summary>
        private void Login(SessionType sessionType)
        {
            _optionsService.SetLastSessionType(sessionType);
            _processActionService.LoginAction(sessionType);
        }

        /// <summary>
        /// Used for a guest who logged into Facebook. The relogin starts here as a logout without a
        /// server change, and OnLogoutSucceed then registers with Facebook.
        /// </summary>
        private void OnMainMenuShown()
        {
            if (_reloginWithFacebook)
            {
                OnMainMenuViewControllerOnLogoutPressed(false);
            }
        }

        /// <summary>
        /// Each listed bonus type shows its own message, but only while the player is off the map
        /// and the previous run did not crash. Bonus types not listed show nothing.
        /// </summary>
        private void OnBonusGrantedEvent(protocol.pBonusGrantedEvent bonusGrantedEvent)
        {
            switch (bonusGrantedEvent.type)
            {
                case protocol.pBonusType.REGULAR:
                    if (!_processActionService.CheckState(GameState.OnMap) && !_crashWatcherService.CrashedLastTime)
                    {
                        _windowsService.MessageWindowController.ShowRegularBonusMessage(bonusGrantedEvent.amount);
                    }
                    break;
                case protocol.pBonusType.FRIEND_SUGGESTION:
                    if (!_processActionService.CheckState(GameState.OnMap) && !_crashWatcherService.CrashedLastTime)
                    {
                        _windowsService.MessageWindowController.ShowFriendSuggestionBonusMessage(bonusGrantedEvent.amount);
                    }
                    break;

                case protocol.pBonusType.FACEBOOK_REGISTRATION:
                    if (!_processActionService.CheckState(GameState.OnMap) && !_crashWatcherService.CrashedLastTime)
                    {
                        _windowsService.MessageWindowController.ShowFacebookRegistrationBonusMessage(bonusGrantedEvent.amount);
                    }
                    break;

                case protocol.pBonusType.UNKNOWN_BONUS_TYPE1:
                case protocol.pBonusType.UNKNOWN_BONUS_TYPE2:
                case protocol.pBonusType.UNKNOWN_BONUS_TYPE3:
                case protocol.pBonusType.UNKNOWN_BONUS_TYPE4:
                    if (!_processActionService.CheckState(GameState.OnMap) && !_crashWatcherService.CrashedLastTime)
                    {
                        _windowsService.MessageWindowController.ShowUnknownBonusMessage(bonusGrantedEvent.amount);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns early when notifications are off or the bonus is under 10 s away. Otherwise it
        /// cancels the old notification and schedules the new one through the delayed launcher.
        /// BonusTimeLeft is read inside the lambda, so the value at run time is used.
        /// </summary>
        private void UpdateBonusNotifications()
        {
            SLogger.Log(SLogger.LogComponents.Options, "Update Bonus Notifications!!!");
            if (!_optionsService.Options.IsNotificationEnabled || _account.BonusTimeLeft < MinBonusNotificationInterval)
            {
                return;
            }
            NotificationService.CancelNotification(BonusNotificationDefaultId);
            _delayedStartLauncher.PerformAction(() =>
            {
                SLogger.Log(SLogger.LogComponents.Options, "Setting RegularBonus notification with id: " + BonusNotificationDefaultId + " in " +
                                                           _account.BonusTimeLeft + " milliseconds");
                NotificationService.SendNotification(BonusNotificationDefaultId, _account.BonusTimeLeft,
                                                                    LangResources.Messages.RegularBonusNotification, true, false, true);
            }, 1, true, false);
        }

        #region IAccountController

        /// <summary>
        /// Only raises EscapePressed; subscribers decide what escape does on the account screen.
        /// </summary>
        protected override void OnEscapePressed()
        {
            if (EscapePressed != null) EscapePressed();
        }

        /// <summary>
        /// Shows the spinner and chooses the path from the stored session type. With
        /// isGuestAutoLogin, ResetSessionInfo first sets the type to None and empties the
        /// credentials, so the guest branch registers a brand-new guest.
        /// ProcessConnectionSuccessful passes true when connecting to another server.
        /// </summary>
        public void Login(bool isGuestAutoLogin = false)
        {
            _spinnerController.Show(WaitingType.None);
            if (isGuestAutoLogin)
            {
                ResetSessionInfo();
            }

            // For Facebook, the three callbacks are attached before Login so its result is caught.
            // Session types other than the three listed do nothing beyond showing the spinner.
            switch (_optionsService.Options.LastSessionType)
            {
                case SessionType.Facebook:
                    _isGuest = false;
                    _facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
                    _facebookService.FacebookLoginFailed += OnFacebookLoginFailed;
                    _facebookService.FacebookAlreadyLogin += OnFacebookAlreadyLogin;
                    _facebookService.Login();
                    break;
                case SessionType.Guest:
                case SessionType.None:
                    RegisterAndLoginAsGuest();
                    break;
            }
        }

        /// <summary>
        /// An empty stored nickname is taken as a logout already in progress. That case is logged
        /// with the stack trace and ignored. The spinner is skipped for a server change. The flag
        /// is set before LogoutAction so OnLogoutSucceed can read it.
        /// </summary>
        private void OnMainMenuViewControllerOnLogoutPressed(bool changeServer)
        {
            if (_optionsService.Options.Nickname == string.Empty)
            {
                // The trace is cut to at most 300 characters. Mathf.Min keeps Substring in range
                // for shorter traces.
                string strackTrace = new StackTrace().ToString();
                SLogger.LogToReport(SLogger.LogComponents.Messages,
                    string.Format("MainMenuControllerOnLogoutPressed twice: {0}", strackTrace.Substring(0, Mathf.Min(300, strackTrace.Length))));
                return;
            }
            if (!changeServer)
            {
                _spinnerController.Show(WaitingType.None);
            }
            _changingServer = changeServer;
            _processActionService.LogoutAction();
            _optionsService.LogOut();
        }

        /// <summary>
        /// Facebook subscriptions and the relogin flag are reset on every new connection. An
        /// existing session is restored only when reconnecting to the same server; switching
        /// servers goes through Login(true).
        /// </summary>
        public void ProcessConnectionSuccessful(bool connectingToTheOtherServer = false)
        {
            _facebookService.ResetSubscriptions();
            _reloginWithFacebook = false;

            if (_account.IsLoggedIn && !connectingToTheOtherServer)
            {
                RestoreSession();
            }
            else
            {
                Login(connectingToTheOtherServer);
            }
        }

        #endregion
            
        #region IViewController

        /// <summary>
        /// Showing the account screen puts the game in the Account state, closes any spinner, shows
        /// the background and starts forwarding server notification messages to the message window.
        /// </summary>
        public override void ShowView(bool nonStackable)
        {
            _processActionService.SetGameState(GameState.Account);
            _spinnerController.Close(false);
            _backgroundView.Show(true);
            _processEventService.NotificationMessage += ProcessEventServiceOnNotificationMessage;
            base.ShowView(nonStackable);
        }

        #endregion

        /// <summary>
        /// Clears both the live session and the stored credentials, so the next login starts from
        /// registration.
        /// </summary>
        private void OnRequiredGameStateProblem()
        {
            _account.ClearSession();
            ResetSessionInfo();
        }

        private void OnChangeNicknameSucceeded(string playerName)
        {
            _account.PlayerName = playerName;
        }

        /// <summary>
        /// After a logout, the Facebook watcher handlers attached by OnLoginSucceed for guests are
        /// removed and the session is cleared. A server change stops here. Otherwise the account
        /// type is toggled: a relogin registers with Facebook, a Facebook session turns into a new
        /// guest, and any other session starts a Facebook login.
        /// </summary>
        private void OnLogoutSucceed()
        {
            _processActionService.SetGameState(GameState.Account);
            _facebookService.FacebookLoginSucceeded -= OnFacebookLoginSucceeded;
            _facebookService.FacebookAlreadyLogin -= OnFacebookLoginSucceeded;
            _account.ClearSession();
            // Changing server: the menu closes for the server choice; signing in follows the
            // connection to the chosen server.
            if (_changingServer)
            {
                _changingServer = false;
                MainMenuController.CloseToChangeServer();
                OnChangeServer();
                return;
            }
            // Leaving a Facebook session for a reason other than a relogin also logs out of the
            // Facebook service.
            if (!_reloginWithFacebook && _facebookService.IsLoggedIn)
            {
                _facebookService.Logout();
            }
            else if (_reloginWithFacebook)
            {
                //change account
                FacebookServiceOnFacebookLoginSucceeded();
                return;
            }
            // After a Facebook session, the stored credentials are wiped and a new guest is
            // registered. Otherwise the Facebook callbacks are attached and a Facebook login
            // starts.
            if (_optionsService.Options.LastSessionType == SessionType.Facebook)
            {
                ResetSessionInfo();
                //register and login as guest
                RegisterAndLoginAsGuest();
            }
            else
            {
                _isGuest = false;
                _facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
                _facebookService.FacebookLoginFailed += OnFacebookLoginFailed;
                _facebookService.FacebookAlreadyLogin += OnFacebookAlreadyLogin;
                _facebookService.Login();
            }
        }

        /// <summary>
        /// Attached only for guest logins. A Facebook login made from the main menu removes both
        /// handlers and marks the relogin, which OnMainMenuShown acts on.
        /// </summary>
        private void OnFacebookLoginSucceeded()
        {
            _facebookService.FacebookLoginSucceeded -= OnFacebookLoginSucceeded;
            _facebookService.FacebookAlreadyLogin -= OnFacebookLoginSucceeded;
            _reloginWithFacebook = true;
        }

        /// <summary>
        /// With no stored guest credentials, it registers a guest with an empty nickname;
        /// OnRegisterSucceed then stores the credentials and logs in. With stored credentials, it
        /// logs in directly.
        /// </summary>
        private void RegisterAndLoginAsGuest()
        {
            if (IsGuestRegisterDataEmpty)
            {
                _processActionService.GuestRegisterAction(_optionsService.Options.UniqueIdentifier, string.Empty);
                return;
            }
            Login(SessionType.Guest);
        }

        private void ProcessEventServiceOnNotificationMessage(string message)
        {
            _windowsService.MessageWindowController.ShowServerMessage(message);
        }

        /// <summary>
        /// Raises RestoreSessionFailed first, then drops the session, returns to the Account state,
        /// runs a full Login and hands the screen sleep timeout back to the system setting.
        /// </summary>
        private void OnRestoreSessionFailed(protocol.ActionError actionError)
        {
            OnRestoreSessionFailed();
            _account.ClearSession();
            _processActionService.SetGameState(GameState.Account);
            Login();
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }

        /// <summary>
        /// Writes the empty markers that IsGuestRegisterDataEmpty tests: id -1, empty key and
        /// Facebook id, and session type None.
        /// </summary>
        private void ResetSessionInfo()
        {
            _optionsService.SetUserAuthId(-1);
            _optionsService.SetUserAuthKey(string.Empty);
            _optionsService.SetFacebookId(string.Empty);
            _optionsService.SetLastSessionType(SessionType.None);
        }

        /// <summary>
        /// Uses the player id and session secret stored by _account.Init during the earlier login.
        /// </summary>
        private void RestoreSession()
        {
            _spinnerController.Show(WaitingType.None);
            _processActionService.RestoreSessionAction(_account.PlayerId, _account.SessionSecret);
        }

        /// <summary>
        /// A one-shot handler: it detaches from the message window before reopening the nickname
        /// input, so each error message reopens the input once.
        /// </summary>
        private void ReturnToUsernameInputWindow()
        {
            _windowsService.MessageWindowController.Closed -= ReturnToUsernameInputWindow;
            ShowNicknameInputWindow();
        }

        /// <summary>
        /// The Guest button goes straight to guest login. Any other button attaches the Facebook
        /// callbacks and starts the Facebook login through the delayed launcher.
        /// </summary>
        private void ViewOnButtonClicked(AccountButtonType buttonType)
        {
            _isGuest = buttonType == AccountButtonType.Guest;
            _spinnerController.Show(WaitingType.None);
            if (_isGuest)
            {
                RegisterAndLoginAsGuest();
            }
            else
            {
                _delayedStartLauncher.PerformAction(() =>
                {
                    _facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
                    _facebookService.FacebookLoginFailed += OnFacebookLoginFailed;
                    _facebookService.FacebookAlreadyLogin += OnFacebookAlreadyLogin;
                    _facebookService.Login();
                }, 20, true, false);
            }
        }

        /// <summary>
        /// On any button choice, a non-guest is logged out of Facebook and the handler detaches
        /// itself. Positive retries Login, Negative raises QuitGame, and Neutral does nothing. Any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            if (!_isGuest)
            {
                _facebookService.Logout();
            }
            _windowsService.DialogWindowController.Closed -= DialogWindowControllerOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    Login();
                    break;
                case WindowButtonType.Negative:
                    OnQuitGame();
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        private void OnQuitGame()
        {
            if (QuitGame != null) QuitGame();
        }

        /// <summary>
        /// Every error clears the session, closes the spinner and wipes the stored credentials, so
        /// a retry through Login goes down the guest path.
        /// </summary>
        private void OnLoginFailed(protocol.ActionError error, long banTimeLeft)
        {
            OnLoginFailed();
            _account.ClearSession();
            _spinnerController.Close(false);
            ResetSessionInfo();
            switch (error)
            {
                case protocol.ActionError.INVALID_DEVICE_ID:
                    _windowsService.DialogWindowController.ShowInvalidDeviceIdErrorDialog();
                    break;
                case protocol.ActionError.DOUBLE_LOGIN:
                    _windowsService.DialogWindowController.ShowDoubleLoginErrorDialog();
                    ProblemReportSender.SendReportAProblem(string.Format("LoginFailed: {0}", error));
                    break;
                case protocol.ActionError.BANNED_USER:
                    long seconds;
                    // banTimeLeft is in milliseconds. It is divided into whole seconds, then split
                    // into minutes and remaining seconds: 125000 ms becomes 125 s, which is 2 min
                    // and 5 s.
                    long minutes = Math.DivRem(banTimeLeft / 1000, 60, out seconds);
                    _windowsService.DialogWindowController.ShowBannedUserErrorDialog(minutes, seconds);
                    break;
                case protocol.ActionError.PERMANENTLY_BANNED_USER:
                    _windowsService.DialogWindowController.ShowPermanentlyBannedUserErrorDialog();
                    break;
                case protocol.ActionError.BAD_CREDENTIALS:
                    // Invalid stored credentials fall back to a fresh guest registration with an
                    // empty nickname. No dialog is shown, so the dialog Closed handler below is
                    // not attached in this case.
                    _processActionService.GuestRegisterAction(_optionsService.Options.UniqueIdentifier, string.Empty);
                    return;
                default:
                    _windowsService.DialogWindowController.ShowInternalServerErrorDialog();
                    ProblemReportSender.SendReportAProblem(string.Format("LoginFailed: {0}", error));
                    break;
            }
            // Attached for every error that shows a dialog, so the Positive/Negative choice on
            // that dialog retries login or quits.
            _windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
        }

        /// <summary>
        /// Enters the main menu state and initialises the account and the store. The ads session is
        /// started through the delayed launcher, with the debug flag read before the lambda. Both
        /// view stacks are cleared before the main menu is shown, so the account screen is not kept
        /// underneath it.
        /// </summary>
        private void OnLoginSucceed(protocol.pUserAccountInfo userAccountInfo, long sessionSecret)
        {
            _spinnerController.Close(false);
            _processActionService.SetGameState(GameState.MainMenu);
            _account.Init(userAccountInfo, sessionSecret);
            StoreService.InitializeExchanges();
            StoreService.InitiateProcessDeferredPurchases();
            bool isDebug = UnityEngine.Debug.isDebugBuild;
            _delayedStartLauncher.PerformAction(() =>
            {
                AdsManager.StartSession(isDebug);
            }, 0, true, false);
            UpdateUserInfo(userAccountInfo);
            SLogger.Log(SLogger.LogComponents.Network, "ProcessEventServiceOnLoginSucceeded - userAccountInfo.user_id: " + userAccountInfo.user_id);
            _viewStack.Clear();
            _modalViewStack.Clear();
            _reloginWithFacebook = false;
            MainMenuController.ShowView();

            AnalyticsWrapper.LogEvent(_optionsService.Options.LastSessionType == SessionType.Facebook ? "LoginAsFacebook" : "LoginAsGuest");

            // Set by a duplicate-nickname registration failure, so the skin list opens right after
            // the first successful login.
            if (_showSkinList)
            {
                ShowSkinList();
            }

            // Guests watch for a later Facebook login so that OnFacebookLoginSucceeded can mark
            // the relogin.
            if (_optionsService.Options.LastSessionType.Equals(SessionType.Guest))
            {
                _facebookService.FacebookLoginSucceeded += OnFacebookLoginSucceeded;
                _facebookService.FacebookAlreadyLogin += OnFacebookLoginSucceeded;
            }
            UpdateChunkRentNotifications();

            UpdateBonusNotifications();
        }

        /// <summary>
        /// Prefills the input with the stored nickname, the maximum length and any server
        /// suggestions. InputWindowControllerOnClosed detaches this Closed handler.
        /// </summary>
        private void ShowNicknameInputWindow(List<string> suggestedNicknames = null)
        {
            _windowsService.InputWindowController.Closed += InputWindowControllerOnClosed;
            _windowsService.InputWindowController.ShowNicknameInput(_optionsService.Options.Nickname, _setupProtocolSettings.MaxNicknameLength,
                suggestedNicknames, true);
        }

        /// <summary>
        /// Clears the registration flag and the spinner. A duplicate nickname reopens the input
        /// with suggestions and marks the skin list to show after login. Invalid or bad-word
        /// nicknames reopen the input once the message closes. Other errors show a dialog whose
        /// buttons retry or quit.
        /// </summary>
        private void OnRegisterFailed(protocol.ActionError actionError, List<string> suggestedNicknames)
        {
            _account.RegistrationStarted = false;
            _spinnerController.Close(false);
            switch (actionError)
            {
                case protocol.ActionError.DUPLICATE_NICKNAME:
                    _showSkinList = true;
                    ShowNicknameInputWindow(suggestedNicknames);
                    _optionsService.SetIsApplicationStartedFirstTime(true);
                    return;
                case protocol.ActionError.INVALID_NICKNAME:
                    _windowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
                    _windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
                    break;
                case protocol.ActionError.INVALID_DEVICE_ID:
                    _windowsService.DialogWindowController.ShowInvalidDeviceIdErrorDialog();
                    _windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
                    break;
                case protocol.ActionError.BAD_WORD:
                    _windowsService.MessageWindowController.ShowBadWordErrorMessage();
                    _windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
                    break;
                default:
                    _windowsService.DialogWindowController.ShowInternalServerErrorDialog();
                    _windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
                    SLogger.LogError(string.Format("RegisterFailed [Uncaught error: {0}]", actionError));
                    ProblemReportSender.SendReportAProblem(string.Format("RegisterFailed: {0}", actionError));
                    break;
            }
        }

        /// <summary>
        /// Facebook credentials take precedence over guest credentials. Either set is stored,
        /// together with its session type, before LoginAction runs. When both are null nothing
        /// happens.
        /// </summary>
        private void OnRegisterSucceed(protocol.pFacebookLoginCredentials fbLoginCredentials, protocol.pGuestLoginCredentials guestLoginCredentials)
        {
            _account.RegistrationStarted = false;
            if (fbLoginCredentials != null)
            {
                _optionsService.SetLastSessionType(SessionType.Facebook);
                _optionsService.SetUserAuthId(fbLoginCredentials.id);
                _optionsService.SetUserAuthKey(fbLoginCredentials.auth_key);
                _optionsService.SetFacebookId(fbLoginCredentials.facebook_id);
                _processActionService.LoginAction(SessionType.Facebook);
            }
            else if (guestLoginCredentials != null)
            {
                _optionsService.SetLastSessionType(SessionType.Guest);
                _optionsService.SetUserAuthId(guestLoginCredentials.id);
                _optionsService.SetUserAuthKey(guestLoginCredentials.auth_key);
                _processActionService.LoginAction(SessionType.Guest);
            }
        }

        /// <summary>
        /// Account and store setup mirror OnLoginSucceed. If the map is already joined, it returns
        /// before touching any views. Otherwise it clears the stacks, then either waits for
        /// MapRejoined with a connecting spinner or shows the main menu.
        /// </summary>
        private void OnRestoreSessionSucceeded(protocol.pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            _processActionService.SetGameState(GameState.MainMenu);
            _account.Init(userAccountInfo, sessionSecret);
            StoreService.InitializeExchanges();
            StoreService.InitiateProcessDeferredPurchases();
            UpdateUserInfo(userAccountInfo);
            if (_account.MapJoined)
            {
                return;
            }
            _viewStack.Clear();
            _modalViewStack.Clear();
            _reloginWithFacebook = false;
            if (isOnMap)
            {
                _processEventService.MapRejoined += OnMapRejoined;
                _spinnerController.Show(WaitingType.Connecting);
            }
            else
            {
                MainMenuController.ShowView();
            }
        }

        /// <summary>
        /// Any account update refreshes the stored user info and reschedules both the chunk rent
        /// and the bonus notifications.
        /// </summary>
        private void ProcessEventServiceOnUserAccountUpdated(protocol.pUserAccountInfo userAccountInfo)
        {
            _account.UpdateInfo(userAccountInfo);
            UpdateUserInfo(userAccountInfo);
            UpdateChunkRentNotifications();
            UpdateBonusNotifications();
        }

        /// <summary>
        /// Cancels every id saved by the previous scheduling pass and saves an empty list.
        /// </summary>
        private void CancelChunkRentNotifications()
        {
            foreach (var notificationId in _optionsService.Options.NotificationIds)
            {
                SLogger.Log(SLogger.LogComponents.Options, "CancelNotifications id: " + notificationId);
                NotificationService.CancelNotification(notificationId);
            }
            _optionsService.SetNotificationIds(new List<int>());
        }

        /// <summary>
        /// Takes the low 32 bits of the tick count, cast to int, and makes the result non-negative.
        /// For example, low bits 0xFFFFFFFF cast to -1 and become 1.
        /// </summary>
        private int GenerateNotificationId()
        {
            var generatedId = Mathf.Abs((int)(DateTime.Now.Ticks & 0x0FFFFFFFF));
            SLogger.Log(SLogger.LogComponents.Options, "Generated NotificationId: " + generatedId);
            return generatedId;
        }

        /// <summary>
        /// Always cancels the old notifications first. When notifications are enabled, it schedules
        /// a 10:00 reminder on each distinct expiry day, then an exact-expiry notification for each
        /// chunk not within 30 minutes of another scheduled one, and saves the new ids. When
        /// disabled, the saved ids stay empty.
        /// </summary>
        private void UpdateChunkRentNotifications()
        {
            SLogger.Log(SLogger.LogComponents.Options, "UpdateChunkRentNotifications!!!");
            CancelChunkRentNotifications();
            var notificationIds = new List<int>();
            if (_optionsService.Options.IsNotificationEnabled)
            {
                var daysForNotification = new List<int>();
                var timeSpans = new List<TimeSpan>();
                var now = DateTime.Now;
                // 10:00 today, shifted by the number of days to expiry, gives each reminder's
                // time.
                var expirationTime = new DateTime(now.Year, now.Month, now.Day, 10, 0, 0);
                foreach (IRentedChunk rentedChunk in _account.RentedChunks)
                {
                    if (rentedChunk.TimeLeft <= TimeSpan.Zero)
                    {
                        continue;
                    }
                    // Example: at 09:00, a chunk with 26 h left ends tomorrow at 11:00. days = 1,
                    // and the reminder is set for today 10:00 plus one day minus now, which is 25
                    // h away.
                    DateTime rentedFor = now + rentedChunk.TimeLeft;
                    if (rentedFor.Hour < 10)
                    {
                        continue;//NOTE: don't send notification about rent that ends before 10am
                    }
                    // Days are counted from midnight today, so a rent ending later today gives 0.
                    int days = (rentedFor - DateTime.Today).Days;
                    if (days == 0 && now.Hour > 10)
                    {
                        continue;//NOTE: don't send notification about rent that ends today, if the time is after 10am today
                    }
                    if (daysForNotification.Contains(days))
                    {
                        continue;//NOTE: no more than one notification per day even if there are multiple rented chunks
                    }
                    daysForNotification.Add(days);
                    var timeSpan = expirationTime.AddDays(days) - now;
                    timeSpans.Add(timeSpan);
                    var generatedId = GenerateNotificationId();
                    while (notificationIds.Contains(generatedId)) generatedId++;
                    SLogger.Log(SLogger.LogComponents.Options, "Set 10am Notification to: " + timeSpan + " in " + (long)timeSpan.TotalMilliseconds + " with id: " + generatedId);
                    notificationIds.Add(generatedId);
                    NotificationService.SendNotification(generatedId, (long)timeSpan.TotalMilliseconds,
                        LangResources.Messages.ChunkExpirationNotification, true, false, true);
                }
                SLogger.Log(SLogger.LogComponents.Options, "added 10Am Notifications count: " + daysForNotification.Count);
                // The second pass schedules exact-expiry notifications. Example: a reminder
                // scheduled 25 h away and a chunk with 25 h 10 min left are 10 minutes apart,
                // which is under 30, so the exact notification is skipped. Accepted spans are
                // added, so later chunks are also checked against them.
                foreach (IRentedChunk rentedChunk in _account.RentedChunks)
                {
                    if (rentedChunk.TimeLeft <= TimeSpan.Zero)
                    {
                        continue;
                    }
                    if (timeSpans.Any(x => Mathf.Abs((float)(x.TotalMinutes - rentedChunk.TimeLeft.TotalMinutes)) < _minMinutesBetweenNotifications))
                    {
                        continue;
                    }
                    timeSpans.Add(rentedChunk.TimeLeft);
                    var generatedId = GenerateNotificationId();
                    while (notificationIds.Contains(generatedId)) generatedId++;
                    SLogger.Log(SLogger.LogComponents.Options, "Set Exact Notification to: " + rentedChunk.TimeLeft + " in " +
                                (long)rentedChunk.TimeLeft.TotalMilliseconds + " with id: " + generatedId);
                    notificationIds.Add(generatedId);
                    NotificationService.SendNotification(generatedId, (long)rentedChunk.TimeLeft.TotalMilliseconds,
                        LangResources.Messages.ChunkExpiredNotification, true, false, true);
                }
                SLogger.Log(SLogger.LogComponents.Options, "Total Notifications count: " + timeSpans.Count);
                _optionsService.SetNotificationIds(notificationIds);
            }
        }

        /// <summary>
        /// Checks run in order: an illegal character first, since ValidateUserName returns its
        /// index or -1 when there is none; then an empty trimmed name or the Negative button; then
        /// the length. Each error message reopens the input when closed. A valid name starts guest
        /// registration with it.
        /// </summary>
        private void InputWindowControllerOnClosed(WindowButtonType windowButtonType, string name)
        {
            _windowsService.InputWindowController.Closed -= InputWindowControllerOnClosed;
            int index;
            if ((index = name.ValidateUserName()) != -1)
            {
                _windowsService.MessageWindowController.ShowIllegalSymbolErrorMessage(name[index]);
                _windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
                return;
            }
            // The trimmed name is what the length check and the registration use. Negative is
            // treated like an empty name.
            if (string.IsNullOrEmpty(name = name.Trim()) || windowButtonType == WindowButtonType.Negative)
            {
                _windowsService.MessageWindowController.ShowEmptyNameErrorMessage();
                _windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
                return;
            }
            if (name.Length < _setupProtocolSettings.MinNicknameLength || name.Length > _setupProtocolSettings.MaxNicknameLength)
            {
                _windowsService.MessageWindowController.ShowInvalidUsernameLengthErrorMessage();
                _windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
                return;
            }
            _spinnerController.Show(WaitingType.Connecting);
            _processActionService.GuestRegisterAction(_optionsService.Options.UniqueIdentifier, name);
        }

        /// <summary>
        /// Closed is attached on each showing and removed in OnSkinListControllerClosed, so only
        /// one handler is active per showing.
        /// </summary>
        private void ShowSkinList()
        {
            SkinListController.Show();
            SkinListController.Closed += OnSkinListControllerClosed;
        }

        /// <summary>
        /// Detaches itself and clears the flag, then shows the corrected-nickname dialog that
        /// OnNicknameCorrectedEvent deferred while the skin list was open.
        /// </summary>
        private void OnSkinListControllerClosed(bool isMoreCoinsClicked, IExchangeStoreItem lastSkin)
        {
            SkinListController.Closed -= OnSkinListControllerClosed;
            _showSkinList = false;
            if (_correctedNicknameValues != null)
            {
                ShowNicknameCorrectedDialog();
            }
        }

        /// <summary>
        /// Stores the server's account info in the options.
        /// </summary>
        private void UpdateUserInfo(protocol.pUserAccountInfo userAccountInfo)
        {
            _optionsService.UpdateUserInfo(userAccountInfo);
        }

        /// <summary>
        /// Raises RestoreSessionFailed for the owner; called by OnRestoreSessionFailed before the
        /// session is cleared.
        /// </summary>
        private void OnRestoreSessionFailed()
        {
            if (RestoreSessionFailed != null) RestoreSessionFailed();
        }

        /// <summary>
        /// Raises RemoteLogout for the owner; called by OnRemoteLogout before the session is
        /// cleared and a dialog is shown.
        /// </summary>
        private void OnRemoteLogout()
        {
            Action handler = RemoteLogout;
            if (handler != null) handler();
        }

        /// <summary>
        /// Raises LoginFailed for the owner; called by OnLoginFailed before any cleanup.
        /// </summary>
        private void OnLoginFailed()
        {
            Action handler = LoginFailed;
            if (handler != null) handler();
        }
    }
}
