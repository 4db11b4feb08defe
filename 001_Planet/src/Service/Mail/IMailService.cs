namespace Planet.Service.Mail
{
    /// <summary>
    /// Writes mail through the player's own mail program (parental control messages, support).
    /// </summary>
    public interface IMailService
    {
        void SendMail(string to, string subject, string body);
    }
}
