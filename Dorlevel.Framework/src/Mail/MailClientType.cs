namespace Dorlevel.Framework.Mail.Common
{
    /// <summary>How the product sends mail.</summary>
    public enum MailClientType
    {
        SmtpMailClient = 0
    }
}
