/*
 * Each Open builds a Connection that owns one TcpClient, a background read thread and an
 * ActionQueueService that writes actions on its own thread; the service keeps only the current one
 * in _connection, guarded by _lockObject. SendAction, Close and CloseWhenSent act on whatever
 * connection is current, and the two close methods detach it first. Failures from either thread
 * reach OnBroken, which reports a connection only if it can still detach it, so a replaced or
 * deliberately closed connection never raises ConnectionBroken.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using _ActionQueueService;
using Planet.Enums;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Event;
using Planet.Tools;

namespace Planet.Service.Network
{
    /// <summary>
    /// A TCP connection to the game server. Actions go out through the connection's action queue;
    /// a reading thread parses the server's frames into events and raises EventReceived for each.
    /// The timeouts are Constants.ConnectTimeout, SendTimeout and ReceiveTimeout.
    /// </summary>
    public class NetworkService : INetworkService
    {
        private readonly IProtoEventParser _protoEventParser;
        private readonly object _lockObject = new object();
        private Connection _connection;
        private int _lastConnectionId;

        public NetworkService(IProtoEventParser protoEventParser)
        {
            _protoEventParser = protoEventParser;
        }

        public event Action<ProtoEvent> EventReceived;

        public event Action<ProtoAction> ActionSent;

        public event Action<Exception> ConnectionBroken;

        public bool IsOpen
        {
            get
            {
                lock (_lockObject)
                {
                    return _connection != null;
                }
            }
        }

        public void Open(string host, int port)
        {
            // Detaches and closes any current connection before the new one exists, so the old
            // one's threads can no longer report.
            Close();

            var client = new TcpClient { NoDelay = true };
            try
            {
                // Wait returns false when the timeout passes first; the TimeoutException thrown
                // then is caught by the bare catch below, which closes the socket and rethrows it.
                if (!client.ConnectAsync(host, port).Wait(Constants.ConnectTimeout))
                {
                    throw new TimeoutException(string.Format("Connecting to {0}:{1} timed out", host, port));
                }
            }
            catch (AggregateException e)
            {
                client.Close();
                // Wait wraps the socket error in an AggregateException; the inner exception is
                // thrown instead so callers see the socket error itself.
                throw e.InnerException ?? e;
            }
            catch
            {
                client.Close();
                throw;
            }

            client.SendTimeout = Constants.SendTimeout;
            client.ReceiveTimeout = Constants.ReceiveTimeout;

            Connection connection;
            lock (_lockObject)
            {
                // Made current before its threads start, so a failure they report finds it current
                // in TakeConnection.
                connection = new Connection(this, client, ++_lastConnectionId);
                _connection = connection;
            }

            SLogger.Log(SLogger.LogComponents.Network, string.Format("Connected to {0}:{1}", host, port));
            connection.Start();
        }

        public void SendAction(ProtoAction protoAction)
        {
            Connection connection;
            lock (_lockObject)
            {
                connection = _connection;
            }

            // An Enqueue that returns false is treated like a missing connection: the action is
            // logged and dropped.
            if (connection == null || !connection.Queue.Enqueue(protoAction))
            {
                SLogger.LogWarning(SLogger.LogComponents.Network, "Not connected, the action is dropped: " + protoAction);
            }
        }

        public void Close()
        {
            Connection connection = TakeConnection(null);
            if (connection != null)
            {
                connection.Close();
            }
        }

        public void CloseWhenSent()
        {
            // Detached at once, so IsOpen turns false and later SendAction calls drop their
            // actions, while the queue keeps sending what it already holds and then closes the
            // connection through Finished.
            Connection connection = TakeConnection(null);
            if (connection != null)
            {
                connection.CloseWhenSent();
            }
        }

        /// <summary>
        /// Detaches the current connection, or only the given one when it is still current, so
        /// nothing reports for it any more.
        /// </summary>
        private Connection TakeConnection(Connection only)
        {
            lock (_lockObject)
            {
                Connection connection = _connection;
                // Example: Open replaces connection 1 with 2; when connection 1's read thread then
                // fails, only is 1 and current is 2, so null is returned and nothing is reported.
                if (connection == null || (only != null && only != connection))
                {
                    return null;
                }

                _connection = null;
                return connection;
            }
        }

        private void OnBroken(Connection connection, Exception exception)
        {
            if (TakeConnection(connection) == null)
            {
                return;
            }

            // Closing here stops both threads of the broken connection; Close returns at once when
            // it has already run.
            connection.Close();
            SLogger.LogWarning(SLogger.LogComponents.Network, "Connection broken: " + exception.Message);

            if (ConnectionBroken != null)
            {
                ConnectionBroken(exception);
            }
        }

        /// <summary>
        /// Runs on the read thread, so EventReceived handlers are called there.
        /// </summary>
        private void OnEventReceived(Connection connection, ProtoEvent protoEvent)
        {
            if (protoEvent.Logging)
            {
                SLogger.Log(SLogger.LogComponents.Network, "Received: " + protoEvent);
            }

            if (EventReceived != null)
            {
                EventReceived(protoEvent);
            }
        }

        private void OnActionSent(ProtoAction protoAction)
        {
            if (ActionSent != null)
            {
                ActionSent(protoAction);
            }
        }

        /// <summary>
        /// One opened socket with its reading thread and action queue.
        /// </summary>
        private class Connection
        {
            private readonly NetworkService _owner;
            private readonly TcpClient _client;
            private readonly NetworkStream _stream;
            private readonly Thread _readThread;
            /// <summary>
            /// volatile because Close runs on other threads while the read thread checks this flag
            /// in its loop.
            /// </summary>
            private volatile bool _closed;

            public Connection(NetworkService owner, TcpClient client, int id)
            {
                _owner = owner;
                _client = client;
                _stream = client.GetStream();
                _readThread = new Thread(ReadLoop) { IsBackground = true, Name = "Planet network read " + id };

                Queue = new ActionQueueService(_stream, "Planet network write " + id);
                Queue.ActionSent += _owner.OnActionSent;
                // The lambda captures this connection so OnBroken can tell whether it is still
                // current.
                Queue.SendFailed += exception => _owner.OnBroken(this, exception);
                // Once Finish has sent everything queued, Finished closes this connection.
                Queue.Finished += Close;
            }

            public ActionQueueService Queue { get; private set; }

            public void Start()
            {
                Queue.Start();
                _readThread.Start();
            }

            public void CloseWhenSent()
            {
                Queue.Finish();
            }

            public void Close()
            {
                if (_closed)
                {
                    return;
                }

                _closed = true;
                // Closing the client also closes its stream, which ends a Parse blocked in
                // ReadLoop with an exception that is ignored because _closed is already set.
                Queue.Stop();
                _client.Close();
            }

            private void ReadLoop()
            {
                try
                {
                    while (!_closed)
                    {
                        ProtoEvent protoEvent = _owner._protoEventParser.Parse(_stream);
                        // An event parsed after Close is dropped, and a null from the parser is
                        // skipped.
                        if (protoEvent != null && !_closed)
                        {
                            _owner.OnEventReceived(this, protoEvent);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (!_closed)
                    {
                        _owner.OnBroken(this, e);
                    }
                }
            }
        }
    }
}
