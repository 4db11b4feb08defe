using System;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Service.Network
{
    /// <summary>
    /// The socket to the game server: actions go out in the order they are sent, and every event
    /// read from the server is raised on the receiving thread.
    /// </summary>
    public interface INetworkService
    {
        /// <summary>
        /// Raised on the receiving thread for every event read from the server.
        /// </summary>
        event Action<ProtoEvent> EventReceived;

        /// <summary>
        /// Raised on the sending thread once an action has been written to the socket.
        /// </summary>
        event Action<ProtoAction> ActionSent;

        /// <summary>
        /// Raised once per opened connection when reading or writing fails or the server closes it;
        /// not raised for a connection closed through Close or CloseWhenSent.
        /// </summary>
        event Action<Exception> ConnectionBroken;

        bool IsOpen { get; }

        /// <summary>
        /// Connects, waiting at most Constants.ConnectTimeout; throws when the connection cannot be
        /// made. An open connection is closed first.
        /// </summary>
        void Open(string host, int port);

        /// <summary>
        /// Queues the action for sending; it is dropped when no connection is open.
        /// </summary>
        void SendAction(ProtoAction protoAction);

        void Close();

        /// <summary>
        /// Closes the connection once every action queued so far has been sent.
        /// </summary>
        void CloseWhenSent();
    }
}
