using System;
using System.Collections.Generic;

namespace Planet.Tools
{
    /// <summary>
    /// Local notifications: each is shown by the system after its delay, even when the game is not
    /// running, unless it is cancelled first. A notification sent again under the same id replaces
    /// the earlier one. This host has no system notifications, so the schedule is only kept here and
    /// logged.
    /// </summary>
    public static class NotificationService
    {
        private static readonly object ScheduleLock = new object();
        private static readonly Dictionary<int, KeyValuePair<DateTime, string>> Scheduled =
            new Dictionary<int, KeyValuePair<DateTime, string>>();

        public static void SendNotification(int id, long delayMs, string message, bool sound, bool vibrate, bool lights)
        {
            DateTime dueTime = DateTime.UtcNow.AddMilliseconds(Math.Max(0L, delayMs));
            lock (ScheduleLock)
            {
                Scheduled[id] = new KeyValuePair<DateTime, string>(dueTime, message);
            }
            SLogger.Log(SLogger.LogComponents.Options, string.Format("Notification {0} scheduled for {1:u}: {2}", id, dueTime, message));
        }

        public static void CancelNotification(int id)
        {
            lock (ScheduleLock)
            {
                Scheduled.Remove(id);
            }
        }
    }
}
