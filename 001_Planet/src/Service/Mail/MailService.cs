using System;

namespace Planet.Service.Mail
{
    /// <summary>
    /// Hands a mailto link to the platform, which opens a new message in the mail program; the
    /// player sends it.
    /// </summary>
    public class MailService : IMailService
    {
        public void SendMail(string to, string subject, string body)
        {
            string url = string.Format("mailto:{0}?subject={1}&body={2}",
                to,
                Uri.EscapeDataString(subject ?? string.Empty),
                Uri.EscapeDataString(body ?? string.Empty));

            UnityEngine.Application.OpenURL(url);
        }
    }
}
