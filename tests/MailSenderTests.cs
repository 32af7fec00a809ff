/*
 * Checks MailSender against a local SMTP test server. One test sends a non-ASCII subject, sender
 * name and HTML body, then parses the captured raw data with MimeKit to compare each field. The
 * other test passes a malformed recipient and expects a non-empty result other than "Success".
 */
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using netDumbster.smtp;
using SolvaLia;
using Xunit;

public class MailSenderTests
{
    [Fact]
    public void SendDeliversUtf8HtmlMailThroughHostName()
    {
        using var server = SimpleSmtpServer.Start(25);
        // The first host name cannot resolve, so a successful delivery shows that the second
        // argument chose the server actually contacted.
        var result = new MailSender("no-such-host.invalid", "localhost", "user", "secret")
            .Send("Grüße", "ana@example.com", "<p>Olá, ñandú €</p>", "bo@example.com", "Bø Çelik");
        Assert.Equal("Success", result);
        var mail = Assert.Single(server.ReceivedEmail);
        Assert.Equal("ana@example.com", Assert.Single(mail.ToAddresses).ToString());
        var message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(mail.Data)));
        Assert.Equal("Bø Çelik", message.From.Mailboxes.Single().Name);
        Assert.Equal("Grüße", message.Subject);
        Assert.Equal("<p>Olá, ñandú €</p>", message.HtmlBody);
    }

    [Fact]
    public void SendReturnsMessageForInvalidAddress()
    {
        var result = new MailSender("localhost", "localhost", "user", "secret")
            .Send("Subject", "not an address", "<p>Body</p>", "bo@example.com", "Bo");
        Assert.NotEqual("Success", result);
        Assert.False(string.IsNullOrEmpty(result));
    }
}
