using System;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Tools;
using protocol;

namespace Planet.Controller.Network
{
    /// <summary>
    /// Keeps the client connected to the game server of the current game type
    /// (Constants.GetServerAddress). Once the socket is open the game state becomes Connect and
    /// the protocol is set up; ConnectionSuccessful follows the server's answer. A broken
    /// connection raises NetworkErrorHappened and is reconnected up to
    /// Constants.MaxReconnectAttemptsCount times in a row, after which the lost-connection dialog
    /// offers to try again or quit. Events read from the server are handed to the event service
    /// through the thread queue, on the main thread unless the event asks for another priority;
    /// this service's own events are raised on the main thread, ActionSent on the sending thread.
    /// </summary>
    public class ConnectionService : IConnectionService
    {
        public const int ProtocolVersion = 1;

        /// <summary>
        /// Milliseconds waited before each reconnect attempt, so a refused connection is not
        /// retried in a tight loop.
        /// </summary>
        public const int ReconnectDelay = 1000;

        private readonly INetworkService _networkService;
        private readonly IProcessActionService _processActionService;
        private readonly IProcessEventService _processEventService;
        private readonly IThreadController _threadController;
        private readonly IPingController _pingController;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly IOptions _options;
        private readonly IWindowsService _windowsService;
        private readonly ISpinnerController _spinnerController;
        private readonly object _lockObject = new object();

        /// <summary>
        /// Changed by every connect, disconnect and stop, so a connect attempt still running from
        /// before knows it is no longer wanted.
        /// </summary>
        private int _attemptId;
        private bool _connecting;
        private bool _connected;
        private bool _protocolSet;
        private bool _stopped = true;
        private bool _closingOnPurpose;
        private bool _connectingToTheOtherServer;
        private bool _processSpinnerInterrupt = true;
        private int _reconnectAttempts;

        public ConnectionService(INetworkService networkService, IProcessActionService processActionService,
            IProcessEventService processEventService, IThreadController threadController, IPingController pingController,
            ISetupProtocolSettings setupProtocolSettings, IOptions options, ISpinnerController spinnerController,
            IWindowsService windowsService)
        {
            _networkService = networkService;
            _processActionService = processActionService;
            _processEventService = processEventService;
            _threadController = threadController;
            _pingController = pingController;
            _setupProtocolSettings = setupProtocolSettings;
            _options = options;
            _windowsService = windowsService;
            _spinnerController = spinnerController;

            GameWithFocus = true;

            _processActionService.InitializeNetworkService(_networkService);
            _pingController.InitializeNetworkService(_networkService);

            _networkService.EventReceived += NetworkServiceOnEventReceived;
            _networkService.ActionSent += NetworkServiceOnActionSent;
            _networkService.ConnectionBroken += NetworkServiceOnConnectionBroken;
            _pingController.ConnectionLost += PingControllerOnConnectionLost;
            _processEventService.SetupProtocolSucceeded += ProcessEventServiceOnSetupProtocolSucceeded;
            _processEventService.SetupProtocolFailed += ProcessEventServiceOnSetupProtocolFailed;
            spinnerController.Interrupted += SpinnerControllerOnInterrupted;
        }

        public event Action<bool> ConnectingInterrupted;

        public event Action<bool> ConnectionSuccessful;

        public event Action NetworkErrorHappened;

        public event Action PerformQuit;

        public event Action Reconnecting;

        public event Action<ClientUpdateUrgency, string> UpdateNeeded;

        public event Action ConnectionLostDialogShown;

        public event Action<ProtoAction> ActionSent;

        public event Action Disconnected;

        public bool GameWithFocus { get; set; }

        public bool IsConnected
        {
            get { return _networkService.IsOpen; }
        }

        public void Connect()
        {
            lock (_lockObject)
            {
                if (_connecting)
                {
                    return;
                }

                _stopped = false;
                _reconnectAttempts = 0;
            }

            StartConnecting(0);
        }

        /// <summary>
        /// Ends connecting and reconnecting and the keep-alive pings; the socket stays as it is.
        /// The flag is passed on with the next ConnectionSuccessful.
        /// </summary>
        public void Stop(bool connectingToTheOtherServer = false)
        {
            lock (_lockObject)
            {
                _stopped = true;
                _connecting = false;
                _attemptId++;
                _connectingToTheOtherServer = connectingToTheOtherServer;
            }

            _pingController.Stop();
        }

        /// <summary>
        /// Closes the socket at once; Disconnected follows on the main thread. Unless the service
        /// is stopped by then, or a connect has begun, it then connects anew, as after a lost
        /// connection but without NetworkErrorHappened.
        /// </summary>
        public void Disconnect()
        {
            lock (_lockObject)
            {
                _connecting = false;
                _connected = false;
                _protocolSet = false;
                _closingOnPurpose = true;
                _attemptId++;
            }

            _pingController.Stop();
            _processActionService.SetGameState(GameState.Init);
            _networkService.Close();
            RaiseDisconnected();
        }

        /// <summary>
        /// Disconnected on the main thread, then a new connection unless the service is stopped
        /// by then, or a connect has begun.
        /// </summary>
        private void RaiseDisconnected()
        {
            RaiseOnMainThread(() =>
            {
                if (Disconnected != null)
                {
                    Disconnected();
                }

                bool reconnect;
                lock (_lockObject)
                {
                    reconnect = !_stopped && !_connecting && !_connected && _closingOnPurpose;
                }

                if (reconnect && GameWithFocus)
                {
                    Reconnect();
                }
            });
        }

        /// <summary>
        /// Closes the socket once the actions already sent have gone out; then it goes on as
        /// Disconnect does.
        /// </summary>
        public void GracefulDisconnect()
        {
            lock (_lockObject)
            {
                _connecting = false;
                _connected = false;
                _protocolSet = false;
                _closingOnPurpose = true;
                _attemptId++;
            }

            _pingController.Stop();
            _networkService.CloseWhenSent();
            RaiseDisconnected();
        }

        public void ProcessSpinnerInterrupt(bool process = true)
        {
            _processSpinnerInterrupt = process;
        }

        public void UserActivity()
        {
            _pingController.UserActivity();
        }

        /// <summary>
        /// Opens the socket on the connection task thread. The attempt is abandoned when a connect,
        /// disconnect or stop came in meanwhile.
        /// </summary>
        private void StartConnecting(int delay)
        {
            int attemptId;
            lock (_lockObject)
            {
                _connecting = true;
                _connected = false;
                _protocolSet = false;
                _closingOnPurpose = false;
                attemptId = ++_attemptId;
            }

            _threadController.AddTask(() => ConnectTask(attemptId, delay), Priority.Normal, TaskType.Connection);
        }

        private void ConnectTask(int attemptId, int delay)
        {
            if (delay > 0)
            {
                System.Threading.Thread.Sleep(delay);
            }

            if (!IsCurrentAttempt(attemptId))
            {
                return;
            }

            Couple<string, int> address = Constants.GetServerAddress(_options.LastGlobalGameType);
            try
            {
                _networkService.Open(address.First, address.Second);
            }
            catch (Exception e)
            {
                SLogger.LogWarning(SLogger.LogComponents.Network, string.Format("Cannot connect to {0}:{1}: {2}", address.First, address.Second, e.Message));
                RaiseOnMainThread(() => OnConnectFailed(attemptId));
                return;
            }

            lock (_lockObject)
            {
                if (attemptId != _attemptId)
                {
                    _networkService.Close();
                    return;
                }

                _connecting = false;
                _connected = true;
            }

            // Actions are dropped in Init, and setting up the protocol is allowed only in Connect.
            _processActionService.SetGameState(GameState.Connect);
            _processActionService.SetupProtocolAction(ProtocolVersion);
        }

        private bool IsCurrentAttempt(int attemptId)
        {
            lock (_lockObject)
            {
                return attemptId == _attemptId;
            }
        }

        private void OnConnectFailed(int attemptId)
        {
            lock (_lockObject)
            {
                if (attemptId != _attemptId)
                {
                    return;
                }

                _connecting = false;
            }

            Reconnect();
        }

        /// <summary>
        /// Runs on the main thread after the connection broke: NetworkErrorHappened, then a new
        /// attempt unless the service was stopped or the game is out of focus (the application
        /// reconnects when the focus comes back).
        /// </summary>
        private void OnConnectionBroken()
        {
            lock (_lockObject)
            {
                if (!_connected || _closingOnPurpose)
                {
                    return;
                }

                _connected = false;
                _protocolSet = false;
            }

            _pingController.Stop();
            _networkService.Close();
            _processActionService.SetGameState(GameState.Init);

            if (NetworkErrorHappened != null)
            {
                NetworkErrorHappened();
            }

            if (GameWithFocus)
            {
                Reconnect();
            }
        }

        private void Reconnect()
        {
            lock (_lockObject)
            {
                if (_stopped)
                {
                    return;
                }

                _reconnectAttempts++;
            }

            if (_reconnectAttempts > Constants.MaxReconnectAttemptsCount)
            {
                GiveUp();
                return;
            }

            SLogger.Log(SLogger.LogComponents.Network, "Reconnecting, attempt " + _reconnectAttempts);

            if (Reconnecting != null)
            {
                Reconnecting();
            }

            StartConnecting(ReconnectDelay);
        }

        /// <summary>
        /// No more attempts: the connecting is interrupted for good and the lost-connection dialog
        /// lets the player try again or quit.
        /// </summary>
        private void GiveUp()
        {
            lock (_lockObject)
            {
                _connecting = false;
                _connected = false;
                _reconnectAttempts = 0;
                _attemptId++;
            }

            _networkService.Close();
            // The dialog takes the place of the "Connecting" spinner.
            _spinnerController.Close(false);

            if (ConnectingInterrupted != null)
            {
                ConnectingInterrupted(false);
            }

            _windowsService.DialogWindowController.Closed += LostConnectionDialogOnClosed;
            _windowsService.DialogWindowController.ShowLostConnectionDialog();

            if (ConnectionLostDialogShown != null)
            {
                ConnectionLostDialogShown();
            }
        }

        private void LostConnectionDialogOnClosed(WindowButtonType windowButtonType)
        {
            _windowsService.DialogWindowController.Closed -= LostConnectionDialogOnClosed;

            if (windowButtonType == WindowButtonType.Positive)
            {
                if (Reconnecting != null)
                {
                    Reconnecting();
                }

                Connect();
            }
            else if (PerformQuit != null)
            {
                PerformQuit();
            }
        }

        private void ProcessEventServiceOnSetupProtocolSucceeded(pProtocolSettings protocolSettings)
        {
            bool connectingToTheOtherServer;
            lock (_lockObject)
            {
                _protocolSet = true;
                _reconnectAttempts = 0;
                connectingToTheOtherServer = _connectingToTheOtherServer;
                _connectingToTheOtherServer = false;
            }

            _setupProtocolSettings.Init(protocolSettings);
            _pingController.Start();

            // With an update available the application asks the player first, and goes on as
            // after a successful connection once the dialog is closed.
            if (protocolSettings.is_update_needed)
            {
                if (UpdateNeeded != null)
                {
                    UpdateNeeded(ClientUpdateUrgency.UpdateAvailable, protocolSettings.market_url);
                }
                return;
            }

            if (ConnectionSuccessful != null)
            {
                ConnectionSuccessful(connectingToTheOtherServer);
            }
        }

        /// <summary>
        /// The server refuses this client's protocol: the client must be updated.
        /// </summary>
        private void ProcessEventServiceOnSetupProtocolFailed(ActionError actionError, string marketUrl)
        {
            SLogger.LogError(SLogger.LogComponents.Network, "Setup protocol failed: " + actionError);

            if (UpdateNeeded != null)
            {
                UpdateNeeded(ClientUpdateUrgency.CriticalUpdateAvailable, marketUrl);
            }
        }

        /// <summary>
        /// While interrupts are processed, a spinner given up on while connecting ends the
        /// connecting; given up on while connected, it means the server did not answer in time,
        /// and the connection is made anew, restoring the session.
        /// </summary>
        private void SpinnerControllerOnInterrupted(WaitingType waitingType)
        {
            bool connecting;
            bool protocolSet;
            lock (_lockObject)
            {
                if (!_processSpinnerInterrupt || _stopped)
                {
                    return;
                }

                connecting = _connecting;
                protocolSet = _protocolSet;
            }

            if (connecting)
            {
                GiveUp();
            }
            else if (protocolSet)
            {
                if (ConnectingInterrupted != null)
                {
                    ConnectingInterrupted(true);
                }

                OnConnectionBroken();
            }
        }

        private void NetworkServiceOnEventReceived(ProtoEvent protoEvent)
        {
            _threadController.AddTask(() => protoEvent.ProcessEvent(_processEventService), protoEvent.EventPriority, protoEvent.TaskType);
        }

        private void NetworkServiceOnActionSent(ProtoAction protoAction)
        {
            if (ActionSent != null)
            {
                ActionSent(protoAction);
            }
        }

        private void NetworkServiceOnConnectionBroken(Exception exception)
        {
            RaiseOnMainThread(OnConnectionBroken);
        }

        /// <summary>
        /// The keep-alive timer found the server silent for too long.
        /// </summary>
        private void PingControllerOnConnectionLost()
        {
            RaiseOnMainThread(OnConnectionBroken);
        }

        /// <summary>
        /// Connection tasks survive the thread queue being cleared on a disconnect.
        /// </summary>
        private void RaiseOnMainThread(Action action)
        {
            _threadController.AddTaskToMainThread(action, false, TaskType.Connection);
        }
    }
}
