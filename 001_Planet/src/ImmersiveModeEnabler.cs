using Planet.Tools;

namespace Planet
{
    /// <summary>
    /// Keeps the game full screen by hiding the system navigation bar, which Android shows again
    /// whenever the game loses and regains focus.
    /// </summary>
    public static class ImmersiveModeEnabler
    {
        /// <summary>
        /// Only Android has a navigation bar to hide; on every other platform the screen is the
        /// game's already and nothing is done. The engine here reaches no Android window (it offers
        /// no UI-thread runnable nor a void Java call), so on Android too the bar is left as it is.
        /// </summary>
        public static void HideNavigationBar()
        {
            if (DeviceInfo.Platform != DeviceInfo.PlatformType.Android)
            {
                return;
            }

            SLogger.LogWarning(SLogger.LogComponents.GUI, "The navigation bar cannot be hidden here");
        }
    }
}
