using de.ixvivia.Charis.Objects;
using de.ixvivia.Panda.AdminClient;
using de.ixvivia.Panda.Objects.Objects;
using netDumbster.smtp;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace de.ixvivia.Panda.Tests;

/// <summary>Each test runs on a fresh database made from the shipped schema.</summary>
public abstract class ModelTest : IDisposable
{
    protected readonly string folder = Directory.CreateTempSubdirectory("panda").FullName;

    protected ModelTest()
    {
        RuntimeSettings.ApplyModelDatabaseSettings(Path.Combine(folder, "Panda.db"));
        RuntimeSettings.UserName = "max";
    }

    /// <summary>The row of the user the tests act as.</summary>
    internal static User Benutzer()
    {
        var user = Object.NewObject<User>();
        user.UserName = RuntimeSettings.UserName;
        user.WriteToDatabase();
        return user;
    }

    /// <summary>A fake SMTP server and the mailbox of the e-mail configuration that points at it.</summary>
    internal static SimpleSmtpServer Postfach()
    {
        var server = SimpleSmtpServer.Start();
        var postfach = EMailPostfach.NewObject();
        postfach.Bezeichnung = "panda@example.com";
        postfach.Servername = "localhost";
        postfach.SmtpPortnummer = server.Configuration.Port;
        postfach.WriteToDatabase();
        var konfiguration = Object.AssureObject<KonfigurationEMailVersand>()!;
        konfiguration.EMailPostfachFürVersand = postfach;
        konfiguration.WriteToDatabase();
        return server;
    }

    /// <summary>The admin client's form of the object.</summary>
    internal static Administration Form(Object obj) => new(obj);

    public void Dispose()
    {
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(folder, true);
    }
}
