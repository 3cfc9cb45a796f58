/*
 * Declares the single mail-sending contract that CMailHelper implements, with a fixed Guid that
 * gives it a stable COM identity.
 */
using System;
using System.Net.Mail;
using System.Runtime.InteropServices;
namespace MailHelper
{
    [
    Guid("5307B909-ACD5-4637-9A19-DE8D2434561D")
    ]
    public interface IMailManagerInterface
    {
        bool SendMail(string strMailServer, string strFrom, string strUserName, string strPassword, string strPort, string strTo, string strSubject, string strMessage, string strEnableSsl);
    }
}
