namespace Planet.Tools.Timer
{
    /// <summary>
    /// Milliseconds in the common units of time.
    /// </summary>
    public static class TimeSpanConstans
    {
        public const int MsPerSec = 1000;
        public const int MsPerMinute = 60 * MsPerSec;
        public const int MsPerHour = 60 * MsPerMinute;
        public const int MsPerDay = 24 * MsPerHour;
    }
}
