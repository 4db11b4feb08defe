using UnityEngine;

namespace Planet
{
    /// <summary>
    /// Settings that follow the platform the client runs on.
    /// </summary>
    public static class PlatformDependentConstants
    {
        /// <summary>
        /// True on the platforms that have a store to buy coins from: those for which
        /// ActionFactory.CreatePurchaseAction builds a purchase action (Google Play or Amazon on
        /// Android and the desktop editors, the App Store on iOS and the macOS player). Elsewhere
        /// the store entries are shown disabled.
        /// </summary>
        public static bool StoreEnabled
        {
            get
            {
                switch (UnityEngine.Application.platform)
                {
                    case RuntimePlatform.Android:
                    case RuntimePlatform.OSXEditor:
                    case RuntimePlatform.WindowsEditor:
                    case RuntimePlatform.IPhonePlayer:
                    case RuntimePlatform.OSXPlayer:
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
