using System;
using System.Diagnostics;
using PlanetHost;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The program's start as the host runs it: the client's own composition root against the
    /// server stand-in on loopback.
    /// </summary>
    [Collection("Engine")]
    public class StartTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();

        public void Dispose()
        {
            EngineLoop.Quit();
            _server.Dispose();
            EngineLoop.Reset();
        }

        [Fact]
        public void FirstStartSignsUpAGuestAndShowsTheMainMenu()
        {
            PlayerPrefs.DeleteAll();
            HostSession.Start("127.0.0.1:" + _server.Port);

            Assert.True(RunUntil(() => HostSession.Find("UI Root/MainMenu/MainMenu") != null), HostSession.Dump());
        }

        private static bool RunUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(20))
                {
                    return false;
                }
                EngineLoop.Frame(1f / 30f);
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }
    }
}
