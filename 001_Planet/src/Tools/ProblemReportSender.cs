using System.Text;
using Planet.Enums;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Sends problem reports to <see cref="Constants.ProblemReportServerUrl"/> as a form (message,
    /// email, log): the message, the player's e-mail when given, and the lines kept by
    /// <see cref="SLogger.LogToReport"/>. The report also goes to the engine log.
    /// </summary>
    public static class ProblemReportSender
    {
        /// <summary>
        /// The last report built, for whoever wants to show or check it.
        /// </summary>
        public static string LastReport { get; private set; }

        /// <summary>
        /// A report the client sends by itself when something went wrong.
        /// </summary>
        public static void SendReportAProblem(string message)
        {
            SendReportAProblem(null, message);
        }

        /// <summary>
        /// A report the player wrote, with the e-mail to answer to (may be empty).
        /// </summary>
        public static void SendReportAProblem(string email, string message)
        {
            LastReport = BuildReport(message, email);
            UnityEngine.Debug.LogWarning(LastReport);
            string form = string.Format("message={0}&email={1}&log={2}", WWW.EscapeURL(message),
                WWW.EscapeURL(email), WWW.EscapeURL(string.Join("\n", SLogger.GetReportLines())));
            new WWW(Constants.ProblemReportServerUrl, Encoding.UTF8.GetBytes(form));
        }

        /// <summary>
        /// Notes a problem without sending a report: the line is kept for the next report.
        /// </summary>
        public static void ReportAProblem(string message)
        {
            SLogger.LogToReport(SLogger.LogComponents.Errors, message);
        }

        private static string BuildReport(string message, string email)
        {
            var builder = new StringBuilder();
            builder.Append("Problem report: ").Append(message);
            if (!string.IsNullOrEmpty(email))
            {
                builder.Append(" (from ").Append(email).Append(')');
            }

            string[] lines = SLogger.GetReportLines();
            for (int i = 0; i < lines.Length; i++)
            {
                builder.Append('\n').Append(lines[i]);
            }

            return builder.ToString();
        }
    }
}
