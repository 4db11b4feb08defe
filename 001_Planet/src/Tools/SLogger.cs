using System;
using System.Collections.Generic;
using System.Text;

namespace Planet.Tools
{
    /// <summary>
    /// The client's logger: each line names the part of the game it comes from and goes to the
    /// engine log. Lines given to <see cref="LogToReport"/> are also kept for the next problem report.
    /// </summary>
    public static class SLogger
    {
        public enum LogComponents
        {
            Default,
            Ads,
            Blocks,
            Effects,
            Errors,
            Events,
            Friendship,
            GUI,
            IO,
            Map,
            Messages,
            Network,
            Options,
            Protocol,
            Store,
            Teleport,
            Warnings
        }

        /// <summary>
        /// How many report lines are kept; older lines are dropped first.
        /// </summary>
        public const int MaxReportLines = 100;

        private static readonly object ReportLock = new object();
        private static readonly Queue<string> ReportLines = new Queue<string>();

        public static void Log(params object[] message)
        {
            Log(LogComponents.Default, message);
        }

        public static void Log(LogComponents component, params object[] message)
        {
            UnityEngine.Debug.Log(Format(component, message));
        }

        public static void LogWarning(params object[] message)
        {
            LogWarning(LogComponents.Warnings, message);
        }

        public static void LogWarning(LogComponents component, params object[] message)
        {
            UnityEngine.Debug.LogWarning(Format(component, message));
        }

        public static void LogError(params object[] message)
        {
            LogError(LogComponents.Errors, message);
        }

        public static void LogError(LogComponents component, params object[] message)
        {
            UnityEngine.Debug.LogError(Format(component, message));
        }

        public static void LogException(Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }

        public static void LogException(LogComponents component, Exception exception)
        {
            UnityEngine.Debug.LogError(Format(component, new object[] { exception.GetType().Name, ": ", exception.Message }));
            UnityEngine.Debug.LogException(exception);
        }

        /// <summary>
        /// Logs the line and keeps it for the next problem report.
        /// </summary>
        public static void LogToReport(LogComponents component, params object[] message)
        {
            string line = Format(component, message);
            lock (ReportLock)
            {
                ReportLines.Enqueue(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                while (ReportLines.Count > MaxReportLines)
                {
                    ReportLines.Dequeue();
                }
            }

            UnityEngine.Debug.Log(line);
        }

        /// <summary>
        /// The kept report lines, oldest first.
        /// </summary>
        public static string[] GetReportLines()
        {
            lock (ReportLock)
            {
                return ReportLines.ToArray();
            }
        }

        private static string Format(LogComponents component, object[] message)
        {
            var builder = new StringBuilder();
            builder.Append('[').Append(component).Append("] ");
            if (message != null)
            {
                for (int i = 0; i < message.Length; i++)
                {
                    builder.Append(message[i]);
                }
            }

            return builder.ToString();
        }
    }
}
