// Stands in for the game's server: listener and one reading loop per connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const int DefaultPort = 5055;

        /// <summary>Usage: GameServer [port] [creative|survival]. Port 0 picks a free one.</summary>
        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer [port] [creative|survival]");
                return 2;
            }
            bool survival = args.Length > 1 && args[1].Equals("survival", StringComparison.OrdinalIgnoreCase);

            var world = new World(survival);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("listening on 127.0.0.1:{0}", port);
            Console.Out.Flush();
            // PLANET_WEB=127.0.0.1:PORT also answers the client's web hosts on that port.
            WebStandIn.Start(Environment.GetEnvironmentVariable("PLANET_WEB"));

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new Session(world, client);
                new Thread(session.Run) { IsBackground = true, Name = "session " + session.Id }.Start();
            }
        }
    }
}
