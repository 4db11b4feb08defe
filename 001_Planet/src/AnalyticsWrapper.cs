using System.Collections.Generic;
using System.Linq;
using UnityEngine.Analytics;

namespace Planet
{
    /// <summary>
    /// The client's one entry to analytics: every event goes through the engine's analytics.
    /// </summary>
    public static class AnalyticsWrapper
    {
        public static void StartSession()
        {
            LogEvent("SessionStarted");
        }

        public static void LogEvent(string eventName)
        {
            Analytics.CustomEvent(eventName, null);
        }

        public static void LogEventWithParameters(string eventName, Dictionary<string, string> parameters)
        {
            Analytics.CustomEvent(eventName, parameters.ToDictionary(p => p.Key, p => (object) p.Value));
        }
    }
}
