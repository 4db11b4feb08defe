using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// What the code needs to know about the device it runs on, read from the engine.
    /// </summary>
    public static class DeviceInfo
    {
        public enum PlatformType
        {
            Unknown,
            Android,
            iOS,
            OSX,
            Windows,
            Linux,
            WebGL
        }

        private static readonly Regex ApiLevelPattern = new Regex(@"API-(\d+)");

        public static PlatformType Platform
        {
            get
            {
                switch (UnityEngine.Application.platform)
                {
                    case RuntimePlatform.Android:
                        return PlatformType.Android;
                    case RuntimePlatform.IPhonePlayer:
                        return PlatformType.iOS;
                    case RuntimePlatform.OSXEditor:
                    case RuntimePlatform.OSXPlayer:
                        return PlatformType.OSX;
                    case RuntimePlatform.WindowsEditor:
                    case RuntimePlatform.WindowsPlayer:
                        return PlatformType.Windows;
                    case RuntimePlatform.LinuxEditor:
                    case RuntimePlatform.LinuxPlayer:
                        return PlatformType.Linux;
                    case RuntimePlatform.WebGLPlayer:
                        return PlatformType.WebGL;
                    default:
                        return PlatformType.Unknown;
                }
            }
        }

        /// <summary>
        /// The Android API level, taken from the "API-nn" part of the engine's operating system
        /// text; 0 on every other platform.
        /// </summary>
        public static int ApiLevel
        {
            get
            {
                if (Platform != PlatformType.Android)
                    return 0;

                Match match = ApiLevelPattern.Match(SystemInfo.operatingSystem ?? string.Empty);
                int apiLevel;
                return match.Success && int.TryParse(match.Groups[1].Value, out apiLevel) ? apiLevel : 0;
            }
        }

        /// <summary>
        /// True on Android devices that buy through Google Play; Amazon's devices buy through their
        /// own store, and no other platform uses Google Play.
        /// </summary>
        public static bool IsGooglePlay
        {
            get
            {
                return Platform == PlatformType.Android
                       && !(SystemInfo.deviceModel ?? string.Empty).StartsWith("Amazon", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Height of the on-screen keyboard in UI units; 0 while none is shown. The engine here
        /// shows no on-screen keyboard (and offers no keyboard area to measure), so it is always 0.
        /// </summary>
        public static float KeyboardHeight
        {
            get { return 0f; }
        }
    }
}
