// Stands in for the web hosts the client names (the ads configuration host, the problem report
// server): an HTTP listener on 127.0.0.1 for the engine stand-in's WWW, which asks
// http://HOST:PORT/<web host>/<path> when PLANET_WEB=HOST:PORT is set.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer
{
    public static class WebStandIn
    {
        public const string AdsHost = "ads.example";
        public const string ProblemReportHost = "problemreports.gameservers.example";

        /// <summary>The ad types the configuration's network serves, and where full-screen ads show.</summary>
        private static readonly string[] AdTypes = { "Banner", "Fullscreen", "Rewarded" };
        private static readonly string[] Locations = { "MainMenu", "Teleport", "Loading" };
        private const string AdsNetwork = "Appodeal";

        /// <summary>
        /// Listens on the port of <paramref name="webHost"/> ("host:port", as PLANET_WEB); null or
        /// empty starts nothing. Returns the listener's prefix.
        /// </summary>
        public static string Start(string webHost)
        {
            if (string.IsNullOrEmpty(webHost))
            {
                return null;
            }
            string prefix = "http://127.0.0.1:" + webHost.Substring(webHost.LastIndexOf(':') + 1) + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true, Name = "web stand-in" }.Start();
            Console.WriteLine("web hosts on {0}", prefix);
            Console.Out.Flush();
            return prefix;
        }

        private static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            int slash = path.IndexOf('/');
            string host = slash < 0 ? path : path.Substring(0, slash);
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            string answer;
            int status = 200;
            switch (host)
            {
                case AdsHost:
                    answer = AdsConfiguration();
                    Console.WriteLine("web: ads configuration for {0}", path.Substring(host.Length));
                    break;
                case ProblemReportHost:
                    var form = HttpUtility.ParseQueryString(body);
                    Console.WriteLine("web: problem report\n  message: {0}\n  email: {1}\n  log: {2}",
                        form["message"], form["email"], (form["log"] ?? string.Empty).Replace("\n", "\n       "));
                    answer = "OK";
                    break;
                default:
                    Console.WriteLine("web: no such host: {0}", host);
                    answer = "no such host";
                    status = 404;
                    break;
            }
            Console.Out.Flush();

            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The ads configuration the client's AdsManager parses: ads on, one service row for each
        /// ad type of the network, the full-screen row shown in every location.
        /// </summary>
        private static string AdsConfiguration()
        {
            var xml = new StringBuilder("<ads enabled=\"true\" bannerPosition=\"Top\" fullscreenCooldown=\"0\" bannerStartFrom=\"0\" fullscreenStartFrom=\"0\">");
            foreach (string type in AdTypes)
            {
                xml.AppendFormat("<service type=\"{0}\"><name>{1}</name><weight>1</weight><id>{2}</id>", type, AdsNetwork, "planet-app-key");
                if (type == "Fullscreen")
                {
                    xml.Append("<locations>").Append(string.Join(",", Array.ConvertAll(Locations, l => l + ":1"))).Append("</locations>");
                }
                xml.Append("</service>");
            }
            return xml.Append("</ads>").ToString();
        }
    }
}
