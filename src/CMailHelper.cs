/*
 * Sends one email over SMTP, with every setting, including port and SSL flag, passed as a string.
 * It returns true once Send completes, and any exception shows a message box and returns false.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace MailHelper
{
    [
    Guid("3B515E51-0860-48ae-B49C-05DF356CDF4B")
  ]
    public class CMailHelper : IMailManagerInterface
    {
        public bool SendMail(string strMailServer, string strFrom, string strUserName, string strPassword, string strPort, string strTo, string strSubject, string strMessage, string strEnableSsl)
        {
            try
            {
                using SmtpClient client = new SmtpClient(strMailServer);
                // A non-numeric port such as "abc" throws here and ends in the catch.
                client.Port = Convert.ToInt32(strPort);
                // Only the exact string "1" turns SSL on; "true" or " 1" leave it off.
                if (strEnableSsl == "1") //Set to 1 to enable Ssl, otherwise set to 0
                {
                    client.EnableSsl = true;
                }
                else
                {
                    client.EnableSsl = false;
                }
                client.Timeout = 100000; //100 seconds
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(strUserName, strPassword);
                using MailMessage mailMessage = new MailMessage();
                // To.Add accepts a comma-separated list of addresses, so strTo may name several
                // recipients.
                mailMessage.To.Add(strTo);
                mailMessage.From = new MailAddress(strFrom);
                mailMessage.Subject = strSubject;
                mailMessage.Body = strMessage;
                client.Send(mailMessage);
                return true;
            }
            catch (Exception ex)
            {
                // The modal box blocks the calling thread until it is dismissed.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
