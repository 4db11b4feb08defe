/*
 * Acts as the game's top-level lifecycle controller. Its constructor, built from injected
 * services, starts analytics, caps the frame rate and shows the background, then verifies the
 * license before any server connection is tried. The connection-service handlers are attached only
 * after a positive verification result. They are detached again whenever verification restarts,
 * for example after another server is picked, so handlers from an earlier run are dropped before
 * the next result adds them. Once connected, control passes to a lazily created account
 * controller. The remaining handlers cover update prompts, the quit dialog, reconnection on
 * regaining focus, shutdown and filtering uncaught exceptions into problem reports.
 */
using System;
using System.Security.Cryptography;
using Planet.ConnectionMessages;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Network;
using Planet.Enums;
using Planet.Enums.View;
using Thread = Planet.Enums.Thread;
using Planet.Service.CrashWatcher;
using Planet.Service.Friendship;
using Planet.Service.LicenseVerification;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Tools;
using Planet.View;
using Planet.View.MainMenu.SelectServerView;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet
{
    public class Application : TestableComponent
    {
        /// <summary>
        /// Set true at the first successful connection and never cleared here. Together with
        /// _connectionLostOnUnfocusedApplication, it gates the reconnect when focus returns.
        /// </summary>
        private bool _isApplicationStarted;
        /// <summary>
        /// Set when a network error arrives while the app lacks focus; cleared on each successful
        /// connection.
        /// </summary>
        private bool _connectionLostOnUnfocusedApplication;
        private bool _isFocused;
        /// <summary>
        /// Holds the screen sleep timeout that was in effect when focus was lost, so it can be put
        /// back when focus returns.
        /// </summary>
        private int _savedTimeout;

        private readonly ISpinnerController _spinnerController;
        private readonly IConnectionService _connectionService;
        private readonly IWindowsService _windowsService;
        private readonly IProcessActionService _processActionService;
        private readonly IThreadController _threadController;
        private readonly IGenericFactory<IAccountController> _accountControllerFactory;
        private readonly ILicenseVerification _licenseVerification;
        private readonly ISelectServerView _selectServerView;

        /// <summary>
        /// Stack-trace substrings that make ExceptionHandler drop an exception without logging or
        /// reporting it; a match anywhere in the trace is enough.
        /// </summary>
        private readonly string[] _exceptions = new[]
        {
            "UpdateFingerTouchMap", "UIPanel.cs:", "AndroidJavaRunnableProxy", "UIWidget.GetSides",
            "InvokeJavaProxyMethod", "UIPanel.UpdateWidgets", "UnityEngine.Transform.get_localPosition",
            "UIRect+AnchorPoint.GetSides", "UnityEngine.Vector4.op_Multiply", "UnityEngine.Object.CompareBaseObjects",
            "UISprite.get_border", "UIDrawCall.UpdateMaterials"
        };

        /// <summary>
        /// Result is subscribed immediately before VerifyLicense, so the first answer finds
        /// LicenseVerificationResult attached; the other handlers are wired earlier in the
        /// constructor.
        /// </summary>
        public Application([Specify(Path = "Scripts")]TestableGameObject obj, IConnectionService connectionService,
            ISpinnerController spinnerController, IWindowsService windowsService, IProcessActionService processActionService,
            IThreadController threadController, IBackgroundView backgroundView, IUnityEventService eventService,
            IGenericFactory<IAccountController> accountControllerFactory, ILicenseVerification licenseVerification,
            ICrashWatcherService crashWatcherService, IFriendshipService friendshipService, ISelectServerView selectServerView) : base(obj)
        {
            AnalyticsWrapper.StartSession();
            UnityEngine.Application.targetFrameRate = 30;
            backgroundView.Show(true);

            _connectionService = connectionService;
            _windowsService = windowsService;
            _processActionService = processActionService;
            _threadController = threadController;
            _accountControllerFactory = accountControllerFactory;
            _licenseVerification = licenseVerification;
            _selectServerView = selectServerView;
            _selectServerView.ServerSelectionCompleted += SelectServerViewOnServerSelectionCompleted;

            eventService.ApplicationFocus += EventsServiceOnApplicationFocus;
            _connectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;
            // The threaded log callback can invoke ExceptionHandler outside the main thread, which
            // is why that handler queues its report as a main-thread task.
            UnityEngine.Application.logMessageReceivedThreaded += ExceptionHandler;
            eventService.ApplicationQuit += ApplicationEventsServiceOnApplicationQuit;

            _spinnerController = spinnerController;
            _processActionService.RequiredGameStateProblem += ProcessActionServiceOnRequiredGameStateProblem;

            SLogger.Log(SLogger.LogComponents.Network, "Application - Constructor");
            _licenseVerification.Result += LicenseVerificationResult;
            VerifyLicense();
        }

        private IAccountController _accountController;
        /// <summary>
        /// Created on first access, when its escape, quit and server-change events are wired. Later
        /// reads return the same instance, so those handlers are attached once. ChangeServer opens
        /// the server view, whose completion leads back into license verification.
        /// </summary>
        public IAccountController AccountController
        {
            get
            {
                if (_accountController == null)
                {
                    _accountController = _accountControllerFactory.Create();
                    _accountController.EscapePressed += AccountControllerOnEscapePressed;
                    _accountController.QuitGame += AccountControllerOnQuitGame;
                    _accountController.ChangeServer += _selectServerView.Show;
                }
                return _accountController;
            }
        }

        /// <summary>
        /// Detaches the four connection handlers, shows the spinner and starts verification; the
        /// handlers come back only on a positive result. Removing a delegate that was never added
        /// is a no-op in C#, so this also works on the first call from the constructor.
        /// </summary>
        private void VerifyLicense()
        {
            SLogger.Log(SLogger.LogComponents.Network, "Application - VerifyLicense");
            _connectionService.ConnectionSuccessful -= ConnectionServiceOnConnectionSuccessful;
            _connectionService.Reconnecting -= ConnectionServiceOnReconnecting;
            _connectionService.UpdateNeeded -= ConnectionServiceOnUpdateNeeded;
            _connectionService.PerformQuit -= ConnectionServiceOnPerformQuit;
            _spinnerController.Show(WaitingType.None, 3L);
            _licenseVerification.Verify();
        }

        /// <summary>
        /// Disconnects and stops the connection service if connected, then verifies again. The new
        /// connection is started from LicenseVerificationResult, not here.
        /// </summary>
        private void SelectServerViewOnServerSelectionCompleted()
        {
            if (_connectionService.IsConnected)
            {
                _connectionService.Disconnect();
                _connectionService.Stop(true);
            }
            VerifyLicense();
        }

        /// <summary>
        /// The body is queued as a main-thread task rather than run where the result is raised. On
        /// success it attaches the connection handlers and then connects. On failure it closes the
        /// spinner and shows a message whose closing opens the store page and quits.
        /// </summary>
        private void LicenseVerificationResult(bool result)
        {
            _threadController.AddTaskToMainThread(
                () =>
                {
                    SLogger.Log(SLogger.LogComponents.Network, "Application - LicenseVerificationResult; result: " + result);
                    if (result)
                    {
                        _connectionService.ConnectionSuccessful += ConnectionServiceOnConnectionSuccessful;
                        _connectionService.Reconnecting += ConnectionServiceOnReconnecting;
                        _connectionService.UpdateNeeded += ConnectionServiceOnUpdateNeeded;
                        _connectionService.PerformQuit += ConnectionServiceOnPerformQuit;
                        _connectionService.Connect();
                    }
                    else
                    {
                        _spinnerController.Close(false);
                        _windowsService.MessageWindowController.Closed += ShowLicenseVerificationFailedOnClosed;
                        _windowsService.MessageWindowController.ShowLicenseVerificationFailed();
                    }
                }, false, Thread.TaskType.Default);
        }

        /// <summary>
        /// Unsubscribes itself first, so each shown message triggers this once.
        /// </summary>
        private void ShowLicenseVerificationFailedOnClosed()
        {
            _windowsService.MessageWindowController.Closed -= ShowLicenseVerificationFailedOnClosed;
            UnityEngine.Application.OpenURL("market://details?id=com.dorletix.planetofc.premium");
            QuitGame();
        }

        /// <summary>
        /// Sends a problem report, resets the game state to Init and drops the connection.
        /// </summary>
        private void ProcessActionServiceOnRequiredGameStateProblem()
        {
            ProblemReportSender.SendReportAProblem("RequiredGameStateProblem");

            _processActionService.SetGameState(GameState.Init);
            _connectionService.Disconnect();
        }

        /// <summary>
        /// When connected past Init, it sends a disconnect action and waits for the Logout action
        /// to be sent before tearing down. When connected in Init, it disconnects at once and
        /// queues destruction of the thread controller as a connection task. When not connected, it
        /// destroys the thread controller directly.
        /// </summary>
        private void ApplicationEventsServiceOnApplicationQuit()
        {
            if (_connectionService.IsConnected)
            {
                if (!_processActionService.CheckState(GameState.Init))
                {
                    // Subscribed before DisconnectAction and GracefulDisconnect so ActionSent is
                    // observed from the start.
                    _connectionService.ActionSent += ConnectionServiceOnActionSent;
                    _processActionService.DisconnectAction();
                    _connectionService.GracefulDisconnect();
                }
                else
                {
                    _connectionService.Disconnect();
                    _threadController.AddTask(() => _threadController.Destroy(), Thread.Priority.Normal, Thread.TaskType.Connection, false);
                }
            }
            else
            {
                _threadController.Destroy();
            }
        }

        private void AccountControllerOnQuitGame()
        {
            QuitGame();
        }

        private void ConnectionServiceOnReconnecting()
        {
            _spinnerController.Show(WaitingType.Connecting, 3L);
        }

        /// <summary>
        /// Closes the spinner first. An optional update shows a dialog whose closing resumes the
        /// normal flow whichever button is pressed. A critical update stops the connection service
        /// and can only end in quitting. Any other urgency value throws.
        /// </summary>
        private void ConnectionServiceOnUpdateNeeded(ClientUpdateUrgency clientUpdateUrgency, string marketUrl)
        {
            _spinnerController.Close(false);

            switch (clientUpdateUrgency)
            {
                case ClientUpdateUrgency.UpdateAvailable:
                    _windowsService.DialogWindowController.ShowUpdateAvailableDialog(marketUrl);
                    _windowsService.DialogWindowController.ClosedWithArg += UpdateAvailableDialogOnClosed;
                    break;
                case ClientUpdateUrgency.CriticalUpdateAvailable:
                    _connectionService.Stop(false);
                    _windowsService.MessageWindowController.ShowCriticalUpdateAvailableMessage(marketUrl);
                    _windowsService.MessageWindowController.ClosedWithArg += CriticalUpdateAvailableOnClosed;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("clientUpdateUrgency");
            }
        }

        /// <summary>
        /// Falls back to the fixed store page when the server sent no market URL, then quits.
        /// </summary>
        private void CriticalUpdateAvailableOnClosed(object marketUrl)
        {
            _windowsService.MessageWindowController.ClosedWithArg -= CriticalUpdateAvailableOnClosed;
            UnityEngine.Application.OpenURL(string.IsNullOrEmpty((string)marketUrl) ? "market://details?id=com.dorletix.planetofc.premium" : (string)marketUrl);
            QuitGame();
        }

        /// <summary>
        /// Clears the lost-connection flag and marks the app started before handing off to the
        /// account controller, which is created here on first use.
        /// </summary>
        private void ConnectionServiceOnConnectionSuccessful(bool connectingToTheOtherServer)
        {
            SLogger.Log(SLogger.LogComponents.Network, "ConnectionServiceOnConnectionSuccessful");
            _connectionLostOnUnfocusedApplication = false;
            _isApplicationStarted = true;
            AccountController.ProcessConnectionSuccessful(connectingToTheOtherServer);
        }

        private void AccountControllerOnEscapePressed()
        {
            ShowQuitDialog();
        }

        /// <summary>
        /// Unsubscribes itself, then quits only on Positive. Negative just lets the dialog close,
        /// and any other button throws.
        /// </summary>
        private void QuitGameDialogOnClosed(WindowButtonType windowButtonType)
        {
            _windowsService.DialogWindowController.Closed -= QuitGameDialogOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    QuitGame();
                    break;
                case WindowButtonType.Negative:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        private void ConnectionServiceOnPerformQuit()
        {
            QuitGame();
        }

        /// <summary>
        /// Positive opens the market URL, or the fixed store page when none was sent. Every
        /// accepted button then resumes the flow through ProcessConnectionSuccessful(false).
        /// </summary>
        private void UpdateAvailableDialogOnClosed(WindowButtonType windowButtonType, object marketUrl)
        {
            _windowsService.DialogWindowController.ClosedWithArg -= UpdateAvailableDialogOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    UnityEngine.Application.OpenURL(string.IsNullOrEmpty((string)marketUrl) ? "market://details?id=com.dorletix.planetofc.premium" : (string)marketUrl);
                    break;
                case WindowButtonType.Neutral:
                case WindowButtonType.Negative:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
            AccountController.ProcessConnectionSuccessful(false);
        }

        /// <summary>
        /// Only a sent Logout action finishes the graceful shutdown; other actions are ignored and
        /// the handler stays attached.
        /// </summary>
        private void ConnectionServiceOnActionSent(ProtoAction protoAction)
        {
            if (protoAction.ProtoActionType.Equals(Logout.TYPE))
            {
                ConnectionServiceOnSendingFinished();
            }
        }

        /// <summary>
        /// Detaches the ActionSent handler, disconnects and queues destruction of the thread
        /// controller as a connection task, the same teardown as the Init branch of the quit
        /// handler.
        /// </summary>
        private void ConnectionServiceOnSendingFinished()
        {
            _connectionService.ActionSent -= ConnectionServiceOnActionSent;
            _connectionService.Disconnect();
            _threadController.AddTask(() => _threadController.Destroy(), Thread.Priority.Normal, Thread.TaskType.Connection, false);
        }

        /// <summary>
        /// Receives every log message but acts only on LogType.Exception. A trace containing any
        /// listed substring is ignored; for example, a trace with UIPanel.cs: in it is neither
        /// logged nor reported. Any other exception is logged with its type, condition and trace,
        /// and a problem report is queued to the main thread.
        /// </summary>
        private void ExceptionHandler(string condition, string stacktrace, LogType type)
        {
            if (type == LogType.Exception)
            {
                for (int i = 0; i < _exceptions.Length; i++)
                {
                    if (stacktrace.Contains(_exceptions[i]))
                    {
                        return;
                    }
                }

                SLogger.LogError(string.Format("{0}: {1}\n{2}", type, condition, stacktrace));
                _threadController.AddTaskToMainThread(() => ProblemReportSender.SendReportAProblem("Uncaught exception"), false, Thread.TaskType.Default);
            }
        }

        /// <summary>
        /// On gaining focus, it hides the navigation bar and restores the saved sleep timeout. On
        /// losing focus, it saves the current timeout and switches to the system setting. Either
        /// way, the new focus state is passed to the connection service.
        /// </summary>
        private void EventsServiceOnApplicationFocus(bool focusStatus)
        {
            if (focusStatus)
            {
                ImmersiveModeEnabler.HideNavigationBar();
            }

            _isFocused = focusStatus;
            _connectionService.GameWithFocus = _isFocused;
            if (!focusStatus)
            {
                _savedTimeout = Screen.sleepTimeout;
                Screen.sleepTimeout = SleepTimeout.SystemSetting;
            }
            else
            {
                Screen.sleepTimeout = _savedTimeout;
            }

            // Reconnects only when a connection had succeeded before, focus is back, and a network
            // error arrived while unfocused. An existing connection is dropped first so Connect
            // starts fresh. The flag is cleared by the next successful connection, not here.
            if (_isApplicationStarted && focusStatus && _connectionLostOnUnfocusedApplication)
            {
                _spinnerController.Show(WaitingType.None, 3L);

                if (_connectionService.IsConnected)
                {
                    _connectionService.Disconnect();
                }
                _connectionService.Connect();
            }
        }

        /// <summary>
        /// Errors that arrive while focused change nothing here; only unfocused errors mark the
        /// connection for renewal on refocus.
        /// </summary>
        private void ConnectionServiceOnNetworkErrorHappened()
        {
            if (!_isFocused)
            {
                _connectionLostOnUnfocusedApplication = true;
            }
        }

        private void ShowQuitDialog()
        {
            _windowsService.DialogWindowController.ShowQuitGameDialog();
            // The handler removes itself when the dialog closes, so each call to ShowQuitDialog
            // adds one subscription.
            _windowsService.DialogWindowController.Closed += QuitGameDialogOnClosed;
        }

        private void QuitGame()
        {
            UnityEngine.Application.Quit();
        }
    }
}
