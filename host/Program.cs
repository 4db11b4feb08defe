// The host: the engine's part of the start, in place of the scene that would have started the
// client. It runs frames at 30 a second and reads the player's input as typed lines.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

namespace PlanetHost
{
    public static class Program
    {
        private const float FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            var session = HostSession.Start(Environment.GetEnvironmentVariable("PLANET_SERVER"));
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.Add("quit");
            }) { IsBackground = true }.Start();

            while (!EngineLoop.QuitRequested)
            {
                string line;
                while (lines.TryTake(out line))
                {
                    Console.Out.Write(session.Execute(line));
                    if (EngineLoop.QuitRequested)
                    {
                        break;
                    }
                }
                EngineLoop.Frame(FrameTime);
                Thread.Sleep((int) (FrameTime * 1000));
            }
            return 0;
        }
    }
}
