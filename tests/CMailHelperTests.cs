/*
 * Tests CMailHelper.SendMail against a local netDumbster SMTP server: a valid send must return
 * true and deliver one message with the given subject and body, and each bad input set must return
 * false with nothing received. Both tests call Send, which varies only port, recipient and SSL
 * flag.
 */
using System.Windows.Forms;
using MailHelper;
using netDumbster.smtp;
using Xunit;
namespace MailHelper.Tests
{
    public class CMailHelperTests
    {
        // Sends through the interface as a caller does; a timer closes the failure box.
        static bool Send(string strPort, string strTo, string strEnableSsl)
        {
            // Each 500 ms tick closes at most one open form; a Windows Forms timer ticks only
            // while a message loop runs.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (sender, e) => { foreach (Form form in Application.OpenForms) { form.Close(); break; } };
            timer.Start();
            IMailManagerInterface mail = new CMailHelper();
            bool sent = mail.SendMail("127.0.0.1", "ann@example.org", "ann", "secret", strPort, strTo, "Hello", "Body text", strEnableSsl);
            timer.Stop();
            return sent;
        }

        [Fact]
        public void SendMailDeliversOneMessage()
        {
            using (SimpleSmtpServer server = SimpleSmtpServer.Start())
            {
                Assert.True(Send(server.Configuration.Port.ToString(), "bob@example.org", "0"));
                Assert.Equal(1, server.ReceivedEmailCount);
                Assert.Equal("Hello", server.ReceivedEmail[0].Subject);
                Assert.Equal("Body text", server.ReceivedEmail[0].MessageParts[0].BodyData);
            }
        }

        [Theory]
        [InlineData("abc", "bob@example.org", "0")]
        [InlineData(null, "", "0")]
        [InlineData(null, "bob@example.org", "1")]
        public void SendMailFailsWithoutDelivery(string strPort, string strTo, string strEnableSsl)
        {
            using (SimpleSmtpServer server = SimpleSmtpServer.Start())
            {
                // A null port means the live server's port, so those rows fail only by the empty
                // recipient or the SSL flag "1".
                Assert.False(Send(strPort ?? server.Configuration.Port.ToString(), strTo, strEnableSsl));
                Assert.Equal(0, server.ReceivedEmailCount);
            }
        }
    }
}
