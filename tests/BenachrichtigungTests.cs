/*
 * Checks that sending all notifications mails only those that are released and not yet sent, and
 * that it stamps each one it sends. Postfach starts a fake SMTP server and makes it the sending
 * configuration. Each test writes its notifications with the helper below, calls AlleVersenden and
 * then checks the server's received mails and the stored VersendetAm values.
 */
using de.ixvivia.Panda.Objects.Objects;
using netDumbster.smtp;

namespace de.ixvivia.Panda.Tests;

public class BenachrichtigungTests : ModelTest
{
    private static Benachrichtigung Benachrichtigung(string betreff, bool freigegeben, DateTime? versendetAm = null)
    {
        var benachrichtigung = Objects.Objects.Benachrichtigung.NewObject();
        benachrichtigung.EmpfängerEMailAdresse = "max@example.com";
        benachrichtigung.Betreff = betreff;
        benachrichtigung.Nachricht = "Hallo Max,\nein <b>Antrag</b> wurde gestellt.";
        benachrichtigung.ZumVersandFreigegeben = freigegeben;
        benachrichtigung.VersendetAm = versendetAm;
        benachrichtigung.WriteToDatabase();
        return benachrichtigung;
    }

    [Fact]
    public void AlleVersendenMailsReleasedNotificationsOnce()
    {
        using var server = Postfach();
        var freigegeben = Benachrichtigung("Antrag gestellt", true);
        var entwurf = Benachrichtigung("Entwurf", false);
        var versendet = Benachrichtigung("Schon versendet", true, new DateTime(2025, 1, 2));

        // Calling it twice shows that a sent notification is not mailed again. The single mail
        // expected below can only hold if the first run's stamp keeps the second run from
        // resending it.
        Objects.Objects.Benachrichtigung.AlleVersenden();
        Objects.Objects.Benachrichtigung.AlleVersenden();

        var mail = Assert.Single(server.ReceivedEmail);
        Assert.Equal("Antrag gestellt", mail.Headers["Subject"]);
        Assert.Equal("max@example.com", Assert.Single(mail.ToAddresses).Address);
        // The HTML markup in the body reaches the mail as written.
        Assert.Contains("ein <b>Antrag</b> wurde gestellt.", mail.MessageParts[0].BodyData);
        Assert.NotNull(Objects.Objects.Benachrichtigung.ObjectById(freigegeben.Id)!.VersendetAm);
        Assert.Null(Objects.Objects.Benachrichtigung.ObjectById(entwurf.Id)!.VersendetAm);
        // A notification already stamped keeps its own date, so AlleVersenden leaves it alone.
        Assert.Equal(new DateTime(2025, 1, 2), Objects.Objects.Benachrichtigung.ObjectById(versendet.Id)!.VersendetAm);
    }

    [Fact]
    public void AlleVersendenSendsTheOthersPastOneWithoutRecipientAndThenReportsIt()
    {
        using var server = Postfach();
        var ohneEmpfänger = Benachrichtigung("Ohne Empfänger", true);
        // The recipient is cleared after the helper wrote it, so the stored row has none.
        ohneEmpfänger.EmpfängerEMailAdresse = null;
        ohneEmpfänger.WriteToDatabase();
        Benachrichtigung("Antrag gestellt", true);

        // The exception surfaces even though the other notification still gets mailed, as the next
        // assertion shows.
        Assert.Equal("EmpfängerEMailAdresse fehlt", Assert.Throws<Exception>(Objects.Objects.Benachrichtigung.AlleVersenden).Message);

        Assert.Equal("Antrag gestellt", Assert.Single(server.ReceivedEmail).Headers["Subject"]);
    }

    [Fact]
    public void AlleVersendenMailsAMessageWithManyLineBreaksInTheMiddle()
    {
        using var server = Postfach();
        var benachrichtigung = Benachrichtigung("Antrag gestellt", true);
        benachrichtigung.Nachricht = "Hallo Max," + new string('\n', 40) + "Gruß";
        benachrichtigung.WriteToDatabase();

        // Runs on a task with a 10-second limit, so a hang on the 40 line breaks fails the test
        // instead of blocking the run.
        Assert.True(Task.Run(Objects.Objects.Benachrichtigung.AlleVersenden).Wait(TimeSpan.FromSeconds(10)));

        Assert.Single(server.ReceivedEmail);
    }
}
