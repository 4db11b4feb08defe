/*
 * Hosts a GameServer world behind a listener bound to loopback port 0, so the system picks a free
 * port, which tests read from Port. A background thread accepts clients and gives each one a
 * Session over the shared world, run on its own background thread. The session list is locked
 * because the accept thread adds to it while tests count or close sessions. Dispose stops the
 * listener, which ends the accept loop through the exceptions it catches, then closes every
 * recorded session.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;

namespace Planet.Tests
{
    /// <summary>
    /// The server stand-in's world and sessions behind a listener on a free loopback port.
    /// </summary>
    internal sealed class StandInServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly World _world;
        private readonly List<Session> _sessions = new List<Session>();

        public StandInServer(bool survival = false)
        {
            _world = new World(survival);
            _listener.Start();
            Port = ((IPEndPoint) _listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "stand-in server" }.Start();
        }

        public int Port { get; }

        public World World
        {
            get { return _world; }
        }

        public int Accepted
        {
            get { lock (_sessions) return _sessions.Count; }
        }

        public void DropConnections()
        {
            lock (_sessions)
            {
                foreach (Session session in _sessions)
                {
                    session.Close();
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            DropConnections();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    // Blocks until a client connects; once the listener is stopped this throws,
                    // and the catches below end the thread quietly.
                    TcpClient client = _listener.AcceptTcpClient();
                    // Nagle's algorithm is turned off so small messages are sent at once rather
                    // than held for batching.
                    client.NoDelay = true;
                    var session = new Session(_world, client);
                    lock (_sessions)
                    {
                        _sessions.Add(session);
                    }
                    new Thread(session.Run) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
