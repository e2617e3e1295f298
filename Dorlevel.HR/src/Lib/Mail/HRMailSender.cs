using System.Configuration;
using System.IO;
using System.Net.Mail;

namespace Dorlevel.HR.Lib.Mail
{
    /// <summary>
    /// Sends the HR mails through System.Net.Mail. With the MailPickupDirectory setting the mail
    /// is written as an .eml file into that folder (no SMTP server here); otherwise it goes to the
    /// SMTP server of MailSmtpHost. The sender is MailFrom.
    /// </summary>
    public static class HRMailSender
    {
        public static void Send(string to, string subject, string body)
        {
            var folder = ConfigurationManager.AppSettings["MailPickupDirectory"];
            using (var client = new SmtpClient(ConfigurationManager.AppSettings["MailSmtpHost"] ?? "localhost"))
            {
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = Path.GetFullPath(folder);
                }
                using (var message = new MailMessage(ConfigurationManager.AppSettings["MailFrom"] ?? "hr@localhost", to, subject, body))
                    client.Send(message);
            }
        }
    }
}
