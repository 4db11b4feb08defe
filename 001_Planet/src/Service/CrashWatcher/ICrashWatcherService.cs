namespace Planet.Service.CrashWatcher
{
    /// <summary>
    /// Tells whether the last session ended in a crash; after one, the chunk look radius is
    /// lowered by one and the rate-us prompt is held back.
    /// </summary>
    public interface ICrashWatcherService
    {
        bool CrashedLastTime { get; }

        bool DontShowRateUs { get; }

        /// <summary>
        /// The look radius after the crash lowered it.
        /// </summary>
        int FinalLookRadius { get; }

        /// <summary>
        /// The look radius before the crash lowered it.
        /// </summary>
        int StartLookRadius { get; }

        void ResetCrashFlag();
    }
}
