using System.Text;

namespace Planet.Tools
{
    /// <summary>
    /// Sends problem reports: the message, the player's e-mail when given, and the lines kept by
    /// <see cref="SLogger.LogToReport"/>. There is no report server here, so the report goes to the
    /// engine log.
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
            SendReportAProblem(message, null);
        }

        /// <summary>
        /// A report the player wrote, with the e-mail to answer to (may be empty).
        /// </summary>
        public static void SendReportAProblem(string message, string email)
        {
            LastReport = BuildReport(message, email);
            UnityEngine.Debug.LogWarning(LastReport);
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
