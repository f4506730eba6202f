/*
 * Tests the absence workflow of the model end to end. xUnit runs the constructor before each test,
 * so every test starts with Max, his supervisor Bea, a user for each, the type Urlaub and Max's
 * weekly working times. Each test saves absences the way the form does and calls one action:
 * request, approve, reject, withdraw, repeat, a bulk action or sending. It then reads the stored
 * absence, its history entries and the notification objects back to check status, acting user and
 * mail text. The acting user is switched through RuntimeSettings.UserName, and the mail tests
 * check what the SMTP server from Postfach received.
 */
using System.Globalization;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Panda.Objects.Objects;
using netDumbster.smtp;
using Model = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>The absence workflow: request, approve, reject, withdraw, repeat, the bulk actions, the computed values and the mail.</summary>
public class AbwesenheitTests : ModelTest
{
    /// <summary>
    /// Max is the default employee of every absence the helper builds. Bea is his
    /// Disziplinarvorgesetzter and gets absences of her own only where a test checks that they are
    /// left out.
    /// </summary>
    private readonly Mitarbeiter max, bea;
    /// <summary>
    /// The only absence type, so every mail text and every Anzeige in these tests reads "Urlaub".
    /// </summary>
    private readonly Abwesenheitsart urlaub;

    /// <summary>Max (user "max") works Mon–Fri 08–12 and 13–17; his supervisor is Bea (user "bea").</summary>
    public AbwesenheitTests()
    {
        // Bea is created first because Max needs her as his supervisor when he is saved.
        bea = Mitarbeiter("Bea", "P2", null);
        max = Mitarbeiter("Max", "P1", bea);
        // Tests that never call AlsBenutzer still expect "max" as the acting user, as the history
        // check in BeantragenSetsStatusWritesHistoryAndNotifiesTheSupervisor shows.
        Benutzer("max", max);
        Benutzer("bea", bea);
        urlaub = Abwesenheitsart.NewObject();
        urlaub.Bezeichnung = "Urlaub";
        urlaub.Typ = Abwesenheitsartstyp.Urlaub;
        urlaub.WriteToDatabase();

        // Eight target hours on each weekday. All the hour counts below rest on this, so a full
        // Monday to Friday week gives 40.
        ArbeitszeitTests.Modell(max, 1, 2, 3, 4, 5);
    }

    /// <summary>
    /// Parsing with the invariant culture reads "2025-03-03" the same on any machine.
    /// </summary>
    private static DateTime D(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

    private static Mitarbeiter Mitarbeiter(string vorname, string personalnummer, Mitarbeiter? vorgesetzter)
    {
        var mitarbeiter = Objects.Objects.Mitarbeiter.NewObject();
        mitarbeiter.Vorname = vorname;
        mitarbeiter.Nachname = "Muster";
        mitarbeiter.Personalnummer = personalnummer;
        mitarbeiter.EMailAdresse = vorname.ToLowerInvariant() + "@example.com";
        mitarbeiter.Disziplinarvorgesetzter = vorgesetzter;
        mitarbeiter.WriteToDatabase();
        return mitarbeiter;
    }

    private static User Benutzer(string name, Mitarbeiter mitarbeiter)
    {
        var user = User.NewObject();
        user.UserName = name;
        user.FirstName = mitarbeiter.Vorname;
        user.WriteToDatabase();
        // This configuration ties the user to the employee. It is how a user name set by
        // AlsBenutzer leads to Max or Bea.
        var konfiguration = BenutzerspezifischeKonfiguration.NewObject();
        konfiguration.Owner = user;
        konfiguration.Mitarbeiter = mitarbeiter;
        konfiguration.WriteToDatabase();
        return user;
    }

    /// <summary>An absence saved as the form saves it: employee and type first, then the dates.</summary>
    private Abwesenheit Abwesenheit(string von, string? bis = null, Abwesenheitsstatus? status = null, Mitarbeiter? mitarbeiter = null, bool mitArt = true,
        string? vonUhrzeit = null, string? bisUhrzeit = null)
    {
        var abwesenheit = Objects.Objects.Abwesenheit.NewObject();
        abwesenheit.Mitarbeiter = mitarbeiter ?? max;
        abwesenheit.Art = mitArt ? urlaub : null;
        abwesenheit.VonDatum = D(von);
        abwesenheit.VonUhrzeit = vonUhrzeit == null ? null : TimeSpan.Parse(vonUhrzeit, CultureInfo.InvariantCulture);
        abwesenheit.BisDatum = bis == null ? null : D(bis);
        abwesenheit.BisUhrzeit = bisUhrzeit == null ? null : TimeSpan.Parse(bisUhrzeit, CultureInfo.InvariantCulture);
        // Without a status the absence keeps the model's default, which the tests expect to be
        // NochNichtBeantragt.
        if (status != null) abwesenheit.Status = status;
        // The counts and the Anzeige that the Saving tests check are read back after this single
        // write.
        abwesenheit.WriteToDatabase();
        return abwesenheit;
    }

    /// <summary>
    /// Looks the absence up again by its Id, so assertions go through the lookup rather than the
    /// local variable the action worked on.
    /// </summary>
    private static Abwesenheit Gespeichert(Abwesenheit abwesenheit) => Objects.Objects.Abwesenheit.ObjectById(abwesenheit.Id)!;

    /// <summary>
    /// The argument is the absence's Id, so only that absence's entries are returned.
    /// </summary>
    private static IList<Abwesenheitshistorieneintrag> Historie(Abwesenheit abwesenheit) => Abwesenheitshistorieneintrag.AllObjects(abwesenheit.Id)!;

    /// <summary>
    /// All notifications in the database, whichever absence made them, so counts cover every mail
    /// an action produced.
    /// </summary>
    private static IList<Benachrichtigung> Benachrichtigungen() => Model.AllObjects<Benachrichtigung>();

    /// <summary>
    /// Stays in effect for the rest of the test, so every later action and lookup runs as that
    /// user.
    /// </summary>
    private static void AlsBenutzer(string name) => RuntimeSettings.UserName = name;

    [Fact]
    public void BeantragenSetsStatusWritesHistoryAndNotifiesTheSupervisor()
    {
        // 2025-03-03 is a Monday and 2025-03-07 a Friday.
        var abwesenheit = Abwesenheit("2025-03-03", "2025-03-07");

        // A null result means the action went through. A refusal comes back as a message text
        // instead.
        Assert.Null(abwesenheit.Beantragen(Form(abwesenheit)));

        Assert.Equal(AbwesenheitsstatusBase.Beantragt, Gespeichert(abwesenheit).Status);
        var eintrag = Assert.Single(Historie(abwesenheit));
        Assert.Equal(AbwesenheitsstatusBase.Beantragt, eintrag.Status);
        Assert.Equal("max", eintrag.Benutzer!.UserName);
        var mail = Assert.Single(Benachrichtigungen());
        // The notification is released for sending, which is what lets Versenden and AlleVersenden
        // send it in the mail tests further down.
        Assert.Equal(("bea@example.com", "Antrag gestellt", true), (mail.EmpfängerEMailAdresse, mail.Betreff, mail.ZumVersandFreigegeben));
        // Dates appear in the text as dd.MM.yyyy.
        Assert.Contains("ein Antrag für Max (Urlaub: 03.03.2025 bis 07.03.2025) wurde gestellt.", mail.Nachricht);
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void BeantragenRefusesAnIncompleteRequestAndWritesNothing(bool mitArt, bool mitVon)
    {
        // The first case has no type. The second has a type, but its Von date is removed after the
        // first save.
        var abwesenheit = Abwesenheit("2025-03-03", mitArt: mitArt);
        if (!mitVon)
        {
            abwesenheit.VonDatum = null;
            abwesenheit.WriteToDatabase();
        }

        // Both missing values give this same message.
        Assert.Equal("Dieser Antrag ist noch nicht vollständig.", abwesenheit.Beantragen(Form(abwesenheit)));

        // A refused request leaves the status at its default and writes no history entry and no
        // notification.
        Assert.Equal(AbwesenheitsstatusBase.NochNichtBeantragt, Gespeichert(abwesenheit).Status);
        Assert.Empty(Historie(abwesenheit));
        Assert.Empty(Benachrichtigungen());
    }

    [Theory]
    [InlineData(true, "Genehmigt", "Antrag genehmigt", "Bea hat deinen Antrag (Urlaub: 03.03.2025 bis 07.03.2025) genehmigt.")]
    [InlineData(false, "Abgelehnt", "Antrag abgelehnt", "Bea hat deinen Antrag (Urlaub: 03.03.2025 bis 07.03.2025) abgelehnt.")]
    public void TheSupervisorApprovesOrRejectsAndTheEmployeeIsNotified(bool genehmigen, string status, string betreff, string text)
    {
        // The absence is already requested, so the supervisor can decide on it at once.
        var abwesenheit = Abwesenheit("2025-03-03", "2025-03-07", AbwesenheitsstatusBase.Beantragt);
        AlsBenutzer("bea");

        Assert.Null(genehmigen ? abwesenheit.Genehmigen(Form(abwesenheit)) : abwesenheit.Ablehnen(Form(abwesenheit)));

        // Compared by Name because the inline data gives each status as its display name.
        Assert.Equal(status, Gespeichert(abwesenheit).Status!.Name);
        var eintrag = Assert.Single(Historie(abwesenheit));
        Assert.Equal((status, "bea"), (eintrag.Status!.Name, eintrag.Benutzer!.UserName));
        var mail = Assert.Single(Benachrichtigungen());
        Assert.Equal(("max@example.com", betreff), (mail.EmpfängerEMailAdresse, mail.Betreff));
        Assert.Contains(text, mail.Nachricht);
    }

    [Fact]
    public void AntragZurücknehmenWithdrawsAndNotifiesTheSupervisor()
    {
        // Withdrawing is tested on an approved absence.
        var abwesenheit = Abwesenheit("2025-03-03", "2025-03-07", AbwesenheitsstatusBase.Genehmigt);

        Assert.Null(abwesenheit.AntragZurücknehmen(Form(abwesenheit)));

        Assert.Equal(AbwesenheitsstatusBase.AntragZurückgenommen, Gespeichert(abwesenheit).Status);
        Assert.Equal(AbwesenheitsstatusBase.AntragZurückgenommen, Assert.Single(Historie(abwesenheit)).Status);
        var mail = Assert.Single(Benachrichtigungen());
        Assert.Equal(("bea@example.com", "Antrag zurückgenommen"), (mail.EmpfängerEMailAdresse, mail.Betreff));
        // The withdrawal text says "von Max", while the request text says "für Max".
        Assert.Contains("ein Antrag von Max (Urlaub: 03.03.2025 bis 07.03.2025) wurde zurückgenommen.", mail.Nachricht);
    }

    [Theory]
    [InlineData(false, "Noch nicht beantragt")]
    [InlineData(true, "Beantragt")]
    public void WiederholenCopiesAtTheIntervalUpToTheEndDate(bool verwaltung, string status)
    {
        // If the current user holds the Verwaltung privilege, the copies take over the status
        // Beantragt. Without it they start as "Noch nicht beantragt".
        if (verwaltung)
        {
            var recht = Model.NewObject<UserPrivilege>();
            recht.User = Model.CurrentUser() as User;
            recht.Privilege = PrivilegeBase.Verwaltung;
            recht.WriteToDatabase();
        }
        var abwesenheit = Abwesenheit("2025-03-03", status: AbwesenheitsstatusBase.Beantragt);
        var parameter = ParameterFürAbwesenheitWiederholen.NewObject();
        parameter.AbstandInTagen = 7;
        // From 03-03, every 7 days up to 03-20 gives copies on 03-10 and 03-17. The next date,
        // 03-24, lies past the end, and the original itself is not copied again.
        parameter.WiederholenBis = D("2025-03-20");

        Assert.Null(abwesenheit.Wiederholen(Form(abwesenheit), parameter));

        // Every absence except the original counts as a copy, sorted by Von date so the dates can
        // be compared in order.
        var kopien = Model.AllObjects<Abwesenheit>().Where(x => x.Id != abwesenheit.Id).OrderBy(x => x.VonDatum).ToList();
        Assert.Equal([D("2025-03-10"), D("2025-03-17")], kopien.Select(x => x.VonDatum!.Value));
        // The original has no Bis date, so each copy is a single day ("1 Tag Urlaub") for the same
        // employee.
        Assert.All(kopien, x => Assert.Equal((status, "1 Tag Urlaub", max.Id), (x.Status!.Name, x.Anzeige, x.Mitarbeiter!.Id)));
    }

    [Theory]
    [InlineData(false, 7, "2025-03-20", "Von muss angegegben werden.")]
    [InlineData(true, null, "2025-03-20", "Abstand in Tagen muss angegeben werden.")]
    [InlineData(true, 7, null, "Wiederholen bis muss angegeben werden.")]
    public void WiederholenNamesTheMissingValueAndCopiesNothing(bool mitVon, int? abstand, string? bis, string meldung)
    {
        var abwesenheit = Abwesenheit("2025-03-03");
        if (!mitVon)
        {
            abwesenheit.VonDatum = null;
            abwesenheit.WriteToDatabase();
        }
        var parameter = ParameterFürAbwesenheitWiederholen.NewObject();
        parameter.AbstandInTagen = abstand;
        parameter.WiederholenBis = bis == null ? null : D(bis);

        // The message text must match exactly, typo included.
        Assert.Equal(meldung, abwesenheit.Wiederholen(Form(abwesenheit), parameter));

        // Only the original exists, so a refusal creates no copies at all.
        Assert.Single(Model.AllObjects<Abwesenheit>());
    }

    [Fact]
    public void AlleBeantragenRequestsTheOwnDraftsOnly()
    {
        var entwurf1 = Abwesenheit("2025-03-03");
        var entwurf2 = Abwesenheit("2025-03-10");
        var beantragt = Abwesenheit("2025-03-17", status: AbwesenheitsstatusBase.Beantragt);
        var fremd = Abwesenheit("2025-03-24", mitarbeiter: bea);
        // The list of the current user, Max. It excludes Bea's draft.
        var meine = MeineAbwesenheiten.OwnObject();

        Assert.Null(meine.AlleBeantragen(Form(meine)));

        Assert.All(new[] { entwurf1, entwurf2, beantragt }, x => Assert.Equal(AbwesenheitsstatusBase.Beantragt, Gespeichert(x).Status));
        Assert.Equal(AbwesenheitsstatusBase.NochNichtBeantragt, Gespeichert(fremd).Status);
        Assert.Single(Historie(entwurf1));
        Assert.Single(Historie(entwurf2));
        // The absence that was already requested gets no second history entry and no second mail,
        // so only two "Antrag gestellt" mails exist.
        Assert.Empty(Historie(beantragt));
        Assert.Equal(2, Benachrichtigungen().Count(x => x.Betreff == "Antrag gestellt"));
    }

    [Fact]
    public void AlleBeantragenStopsAtAnIncompleteDraft()
    {
        var vollständig = Abwesenheit("2025-03-03");
        var unvollständig = Abwesenheit("2025-03-10", mitArt: false);
        // The list is newest first, so the incomplete draft comes first.
        unvollständig.CreatedOn = vollständig.CreatedOn!.Value.AddMinutes(1);
        unvollständig.WriteToDatabase();
        var meine = MeineAbwesenheiten.OwnObject();

        Assert.Equal($"Der Antrag \"{Gespeichert(unvollständig).Anzeige}\" ist unvollständig.", meine.AlleBeantragen(Form(meine)));

        // The complete draft comes after the incomplete one in the list, so this shows the action
        // stops at the first incomplete draft instead of skipping it.
        Assert.Equal(AbwesenheitsstatusBase.NochNichtBeantragt, Gespeichert(vollständig).Status);
        Assert.Empty(Historie(vollständig));
        Assert.Empty(Benachrichtigungen());
    }

    [Fact]
    public void VerwaltungAlleGenehmigenApprovesTheRequestedAbsences()
    {
        var beantragt1 = Abwesenheit("2025-03-03", status: AbwesenheitsstatusBase.Beantragt);
        var beantragt2 = Abwesenheit("2025-03-10", status: AbwesenheitsstatusBase.Beantragt);
        var entwurf = Abwesenheit("2025-03-17");
        AlsBenutzer("bea");
        // Runs as Bea. The draft at 03-17 must stay untouched, with no history entry.
        var verwaltung = VerwaltungVonAbwesenheiten.OwnObject();

        Assert.Null(verwaltung.AlleGenehmigen(Form(verwaltung)));

        Assert.Equal(AbwesenheitsstatusBase.Genehmigt, Gespeichert(beantragt1).Status);
        Assert.Equal(AbwesenheitsstatusBase.Genehmigt, Gespeichert(beantragt2).Status);
        Assert.Equal(AbwesenheitsstatusBase.NochNichtBeantragt, Gespeichert(entwurf).Status);
        Assert.Empty(Historie(entwurf));
        // One approval mail to Max for each of the two approved requests.
        Assert.Equal(2, Benachrichtigungen().Count(x => x is { Betreff: "Antrag genehmigt", EmpfängerEMailAdresse: "max@example.com" }));
    }

    [Fact]
    public void MeineAbwesenheitsaufgabenAlleGenehmigenApprovesTheRequestsOfOwnStaff()
    {
        var vonMax = Abwesenheit("2025-03-03", status: AbwesenheitsstatusBase.Beantragt);
        var vonBea = Abwesenheit("2025-03-03", status: AbwesenheitsstatusBase.Beantragt, mitarbeiter: bea);
        AlsBenutzer("bea");
        // Bea's tasks contain only the requests of her staff. Her own request is not one of them,
        // so the count is 1.
        var aufgaben = MeineAufgaben.OwnObject()!.MeineAbwesenheitsaufgaben;
        Assert.Equal(1, aufgaben.AnzahlAufgaben);

        Assert.Null(aufgaben.AlleGenehmigen(Form(aufgaben)));

        Assert.Equal(AbwesenheitsstatusBase.Genehmigt, Gespeichert(vonMax).Status);
        Assert.Equal("bea", Assert.Single(Historie(vonMax)).Benutzer!.UserName);
        Assert.Equal(AbwesenheitsstatusBase.Beantragt, Gespeichert(vonBea).Status);
        Assert.Equal("max@example.com", Assert.Single(Benachrichtigungen()).EmpfängerEMailAdresse);
        // The count is read from a freshly fetched MeineAufgaben and drops to 0 once Max's request
        // is approved.
        Assert.Equal(0, MeineAufgaben.OwnObject()!.MeineAbwesenheitsaufgaben.AnzahlAufgaben);
    }

    /// <summary>
    /// Mar 3–7 (Mon–Fri) gives 5 days, 5 workdays and 40 h. Mar 7–10 spans Friday to Monday: 4
    /// calendar days, but only 2 workdays (16 h). Mar 3–7 with a holiday on Wednesday Mar 5 gives 4
    /// workdays and 32 h. A single Tuesday with no Bis date gives 1 day and 8 h. Mar 4 from 08:00
    /// to 12:00 gives 0 calendar days, 4 h and 0.5 days, shown in hours.
    /// </summary>
    [Theory]
    [InlineData("2025-03-03", "2025-03-07", null, null, null, 5, 0, 5, 40, 5, "5 Tage Urlaub")]
    [InlineData("2025-03-07", "2025-03-10", null, null, null, 4, 0, 2, 16, 2, "2 Tage Urlaub")]
    [InlineData("2025-03-03", "2025-03-07", null, null, "2025-03-05", 5, 1, 4, 32, 4, "4 Tage Urlaub")]
    [InlineData("2025-03-04", null, null, null, null, 1, 0, 1, 8, 1, "1 Tag Urlaub")]
    [InlineData("2025-03-04", "2025-03-04", "08:00", "12:00", null, 0, 0, 1, 4, 0.5, "4 Stunden Urlaub")]
    public void SavingComputesDaysHoursAndAnzeige(string von, string? bis, string? vonUhrzeit, string? bisUhrzeit, string? feiertag,
        int kalendertage, int feiertage, int arbeitstage, int sollstunden, double effektiveTage, string anzeige)
    {
        if (feiertag != null)
        {
            var tag = Feiertag.NewObject();
            tag.Bezeichnung = "Feiertag";
            tag.Datum = D(feiertag);
            tag.WriteToDatabase();
        }
        var gespeichert = Gespeichert(Abwesenheit(von, bis, vonUhrzeit: vonUhrzeit, bisUhrzeit: bisUhrzeit));
        Assert.Equal((decimal?)kalendertage, gespeichert.AnzahlKalendertage);
        Assert.Equal((decimal?)feiertage, gespeichert.AnzahlFeiertage);
        Assert.Equal((decimal?)arbeitstage, gespeichert.AnzahlBetroffenerArbeitstage);
        Assert.Equal((decimal?)sollstunden, gespeichert.AnzahlBetroffenerSollstunden);
        // No other approved absence overlaps here, so the effective hours equal the affected
        // hours.
        Assert.Equal((decimal?)sollstunden, gespeichert.EffektiveAnzahlSollstunden);
        Assert.Equal((decimal?)effektiveTage, gespeichert.EffektiveArbeitstage);
        Assert.Equal(anzeige, gespeichert.Anzeige);
    }

    /// <summary>An approved week inside the period, and an approved morning on its last day, before the end time.</summary>
    [Theory]
    [InlineData("2025-03-03", "2025-03-07", null, null, "2025-03-03", "2025-03-11", null, 56, 40, 16)]
    [InlineData("2025-03-25", "2025-03-25", "08:00", "12:00", "2025-03-24", "2025-03-25", "15:00", 14, 4, 10)]
    public void SavingSubtractsTheHoursOfOtherApprovedAbsencesOnly(string andereVon, string andereBis, string? andereVonUhrzeit, string? andereBisUhrzeit,
        string von, string bis, string? bisUhrzeit, int betroffen, int andere, int effektiv)
    {
        // In the first case, Mar 3–11 has 7 weekdays × 8 = 56 h. The approved week takes 40 h,
        // leaving 16. In the second case, Monday Mar 24 gives 8 h. Tuesday Mar 25 up to 15:00
        // gives 4 h in the morning and 2 h in the afternoon, 14 h in all. The approved morning
        // takes 4 h, leaving 10.
        Abwesenheit(andereVon, andereBis, AbwesenheitsstatusBase.Genehmigt, vonUhrzeit: andereVonUhrzeit, bisUhrzeit: andereBisUhrzeit);
        // Only requested, not approved, so it must not be subtracted. If it were, the first case
        // would end at 0 h instead of 16.
        Abwesenheit("2025-03-10", "2025-03-11", AbwesenheitsstatusBase.Beantragt);

        var abwesenheit = Gespeichert(Abwesenheit(von, bis, bisUhrzeit: bisUhrzeit));

        Assert.Equal((decimal)betroffen, abwesenheit.AnzahlBetroffenerSollstunden);
        Assert.Equal((decimal)andere, abwesenheit.AnzahlEffektiverSollstundenAndererAbwesenheiten);
        Assert.Equal((decimal)effektiv, abwesenheit.EffektiveAnzahlSollstunden);
    }

    [Fact]
    public void VersendenMailsOneNotificationNow()
    {
        // Mails go to this server, whose ReceivedEmail lists what arrived.
        using var server = Postfach();
        var abwesenheit = Abwesenheit("2025-03-03", "2025-03-07");
        // Requesting creates the single notification that is sent below.
        abwesenheit.Beantragen(Form(abwesenheit));
        var benachrichtigung = Assert.Single(Benachrichtigungen());

        Assert.Null(benachrichtigung.Versenden(Form(benachrichtigung)));

        var mail = Assert.Single(server.ReceivedEmail);
        Assert.Equal("Antrag gestellt", mail.Headers["Subject"]);
        Assert.Equal("bea@example.com", Assert.Single(mail.ToAddresses).Address);
        // Read back by Id to check that the send time was stored.
        Assert.NotNull(Benachrichtigung.ObjectById(benachrichtigung.Id)!.VersendetAm);
    }

    [Fact]
    public void VersendenRefusesANotificationThatIsNotReleased()
    {
        using var server = Postfach();
        // ZumVersandFreigegeben is never set here, so the notification is not released.
        var benachrichtigung = Benachrichtigung.NewObject();
        benachrichtigung.EmpfängerEMailAdresse = "max@example.com";
        benachrichtigung.Betreff = "Entwurf";
        benachrichtigung.WriteToDatabase();

        Assert.Equal("Diese Benachrichtigung ist nicht zum Versand freigegeben.", benachrichtigung.Versenden(Form(benachrichtigung)));

        Assert.Empty(server.ReceivedEmail);
        // A refusal sends nothing and leaves VersendetAm empty.
        Assert.Null(Benachrichtigung.ObjectById(benachrichtigung.Id)!.VersendetAm);
    }

    [Fact]
    public void TheServiceMailsTheNotificationThatARequestCreated()
    {
        using var server = Postfach();
        var abwesenheit = Abwesenheit("2025-03-03", "2025-03-07");
        abwesenheit.Beantragen(Form(abwesenheit));

        // The static AlleVersenden sends the notification that Beantragen created, without calling
        // Versenden on it.
        Benachrichtigung.AlleVersenden();

        var mail = Assert.Single(server.ReceivedEmail);
        Assert.Equal(("Antrag gestellt", "bea@example.com"), (mail.Headers["Subject"], Assert.Single(mail.ToAddresses).Address));
        Assert.NotNull(Assert.Single(Benachrichtigungen()).VersendetAm);
    }
}
