using System;
using MailHelper;
namespace Example
{
    class Program
    {
        // Arguments: server from user password port to subject message enableSsl
        static void Main(string[] args)
        {
            IMailManagerInterface mail = new CMailHelper();
            Console.WriteLine(mail.SendMail(args[0], args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8]));
        }
    }
}
