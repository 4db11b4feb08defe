namespace Planet.Controller.Network
{
    using System;
    using Enums;
    using Service.Network;

    /// <summary>
    /// Manages the server connection, reconnecting and its lifecycle events.
    /// </summary>
    public interface IConnectionService
    {
        /// <summary>
        /// Raised when a connection attempt is cut off, passing a flag.
        /// </summary>
        event Action<bool> ConnectingInterrupted;

        event Action<bool> ConnectionSuccessful;

        /// <summary>
        /// Set from the app's focus state, which the connection logic uses.
        /// </summary>
        bool GameWithFocus { get; set; }

        /// <summary>
        ///     Gets the is connected.
        /// </summary>
        /// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
        bool IsConnected { get; }

        /// <summary>
        ///     Occurs when network error happened
        /// </summary>
        event Action NetworkErrorHappened;

        event Action PerformQuit;

        event Action Reconnecting;

        /// <summary>
        /// Event occures when user should be suggested to update the client application
        /// </summary>
        event Action<ClientUpdateUrgency, string> UpdateNeeded;

        /// <summary>
        /// Pass true when stopping in order to connect to another server.
        /// </summary>
        void Stop(bool connectingToTheOtherServer = false);

        void Connect();

        void Disconnect();

        /// <summary>
        /// Disconnects gracefully, as opposed to the immediate Disconnect.
        /// </summary>
        void GracefulDisconnect();

        /// <summary>
        /// Tells the service whether to act on the spinner being interrupted.
        /// </summary>
        void ProcessSpinnerInterrupt(bool process = true);

        event Action ConnectionLostDialogShown;
        /// <summary>
        /// Raised for each action sent to the server.
        /// </summary>
        event Action<ProtoAction> ActionSent;

        /// <summary>
        /// Report user input so keep-alive handling sees the player as active.
        /// </summary>
        void UserActivity();
        event Action Disconnected;
    }
}
