// Tests of the start path's device facts: what the client learns of the platform it runs on.
using System;
using Planet.Tools;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    [Collection("Engine")]
    public class StartPathTests : IDisposable
    {
        public StartPathTests() => EngineLoop.Reset();

        public void Dispose() => EngineLoop.Reset();

        [Fact]
        public void DesktopPlayerIsNotGooglePlay()
        {
            Assert.NotEqual(DeviceInfo.PlatformType.Android, DeviceInfo.Platform);
            Assert.False(DeviceInfo.IsGooglePlay);
            Assert.Equal(0, DeviceInfo.ApiLevel);
        }
    }
}
