/*
 * Sends one UTF-8 HTML email through an SMTP server using the stored server settings and login,
 * and reports the outcome as a string instead of throwing.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Text;

namespace SolvaLia
{
    public class MailSender
    {
        private string Smtp;
        private string HostName;
        private string UserName;
        private string Password;
        public MailSender(string Smtp, string HostName, string UserName, string Password)
        {
            this.HostName = HostName;
            this.UserName = UserName;
            this.Password = Password;
            this.Smtp = Smtp;

        }
        public string Send(string Subject, string To, string Body, string fromMail, string fromName)
        {
            try
            {
                using SmtpClient smtp = new SmtpClient(Smtp);
                using MailMessage objMessage = new MailMessage();
                // Replaces the host that the SmtpClient constructor took from Smtp, so HostName is
                // the server actually contacted.
                smtp.Host = HostName;
                objMessage.To.Add(new MailAddress(To));
                objMessage.Subject = Subject;
                objMessage.SubjectEncoding = Encoding.UTF8;
                objMessage.IsBodyHtml = true;
                objMessage.From = new MailAddress(fromMail, fromName);
                objMessage.BodyEncoding = Encoding.UTF8;
                objMessage.Body = Body;
                // Must come before Credentials is set, because assigning UseDefaultCredentials
                // resets Credentials.
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(UserName, Password);
                smtp.Send(objMessage);
                return "Success";
            }
            catch (Exception ex)
            {
                // Malformed addresses and send failures end up here, so any return value other
                // than "Success" is an error message.
                return ex.Message;
            }
        }
    }
}
