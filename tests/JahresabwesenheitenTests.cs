/*
 * Checks the yearly leave accounts, the holiday list and the migration task that recomputes
 * absences. Employees, leave and holidays come from the ArbeitszeitTests helpers. Konto builds an
 * account, runs Aktualisieren through a form and reloads the stored row, so assertions read saved
 * values. Ausgabe captures console output, which shows whether MitarbeiterAnzeigen opened a form.
 */
using de.ixvivia.Panda.AdminClient;
using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>Yearly leave accounts, holidays and the data-migration task.</summary>
public class JahresabwesenheitenTests : ModelTest
{
    /// <summary>
    /// 3 March 2025 is a Monday. Adding 4 days gives Friday 7 March, so the leave covers five
    /// weekdays.
    /// </summary>
    private static readonly DateTime Montag = new(2025, 3, 3);

    private static Kalenderjahr Jahr(int jahreszahl)
    {
        var jahr = Object.NewObject<Kalenderjahr>();
        jahr.Jahreszahl = jahreszahl;
        jahr.Anzeige = jahreszahl.ToString();
        jahr.WriteToDatabase();
        return jahr;
    }

    /// <summary>Max with 30 days a year, 2 days' adjustment from 1 June 2025 and 5 approved days' leave on 3–7 March 2025.</summary>
    private static Mitarbeiter MaxMitUrlaub()
    {
        var max = ArbeitszeitTests.Max();
        var form = Form(max);
        // The adjustment is created through the form, then read back from the row the form
        // selects.
        max.UrlaubsanspruchsanpassungInUrlaubsanspruchsanpassungenAnlegen(form);
        var anpassung = Object.ObjectById<Urlaubsanspruchsanpassung>(form.SelectedRow("Urlaubsanspruchsanpassungen")!.Id)!;
        anpassung.Tage = 2;
        // Valid from 1 June 2025, so it counts in 2025. In 2026 the sum of adjustments is 0.
        anpassung.GültigAb = new DateTime(2025, 6, 1);
        anpassung.WriteToDatabase();
        ArbeitszeitTests.Urlaub(max, Montag, Montag.AddDays(4));
        return max;
    }

    /// <summary>
    /// Aktualisieren must return null. The account is reloaded by id so the tests see what was
    /// saved, not the in-memory object.
    /// </summary>
    private static Jahresmitarbeiterabwesenheiten Konto(Kalenderjahr? jahr, Mitarbeiter? mitarbeiter)
    {
        var konto = Object.NewObject<Jahresmitarbeiterabwesenheiten>();
        konto.Kalenderjahr = jahr;
        konto.Mitarbeiter = mitarbeiter;
        var form = Form(konto);
        Assert.Null(konto.Aktualisieren(form));
        form.Close();
        return Object.ObjectById<Jahresmitarbeiterabwesenheiten>(konto.Id)!;
    }

    /// <summary>
    /// Console.Out is restored in finally, so a failing action cannot leave the console redirected
    /// for later tests.
    /// </summary>
    private static string Ausgabe(Action action)
    {
        var console = Console.Out;
        var ausgabe = new StringWriter();
        Console.SetOut(ausgabe);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return ausgabe.ToString();
    }

    [Fact]
    public void AktualisierenComputesEntitlementApprovedAndRemainingLeaveDays()
    {
        var max = MaxMitUrlaub();

        var konto = Konto(Jahr(2025), max);

        Assert.Equal(30, konto.VertraglicherUrlaubsanspruchInTagen);
        Assert.Equal(2, konto.SummeUrlaubsanpassungenInTagen);
        Assert.Equal(0, konto.ResturlaubDesVorjahresInTagen);
        // 30 contractual days + 2 adjustment days + 0 carried over = 32, and 32 − 5 approved days
        // = 27 remaining.
        Assert.Equal(32, konto.UrlaubsanspruchInTagen);
        Assert.Equal(5, konto.GenehmigteUrlaubstage);
        Assert.Equal(27, konto.Resturlaubstage);
        Assert.Equal("Max Muster (P1) (2025)", konto.Anzeige);
    }

    [Fact]
    public void CarriedOverLeaveIsTheAccumulatedEntitlementWithAdjustmentsLessLeaveTaken()
    {
        var max = MaxMitUrlaub();

        var konto = Konto(Jahr(2026), max);

        // The 2025 remainder carries into 2026: 30 + 2 − 5 = 27.
        Assert.Equal(30 + 2 - 5, konto.ResturlaubDesVorjahresInTagen);
        Assert.Equal(0, konto.SummeUrlaubsanpassungenInTagen);
        // 30 new days + 27 carried over = 57. The 2025 leave does not count against 2026.
        Assert.Equal(30 + 27, konto.UrlaubsanspruchInTagen);
        Assert.Equal(0, konto.GenehmigteUrlaubstage);
    }

    [Fact]
    public void WithoutYearTheAccountStaysEmptyAndWithoutEmployeeNothingOpens()
    {
        var max = MaxMitUrlaub();

        // Without a calendar year, all leave figures stay null.
        var konto = Konto(null, max);
        Assert.Null(konto.UrlaubsanspruchInTagen);
        Assert.Null(konto.VertraglicherUrlaubsanspruchInTagen);
        Assert.Null(konto.Resturlaubstage);

        // With an employee, MitarbeiterAnzeigen prints the opened employee form to the console.
        // Without one it prints nothing.
        Assert.Contains("Form [Personal] Mitarbeiter:", Ausgabe(() => Assert.Null(konto.MitarbeiterAnzeigen(Form(konto)))));
        var ohneMitarbeiter = Konto(Jahr(2025), null);
        Assert.Empty(Ausgabe(() => Assert.Null(ohneMitarbeiter.MitarbeiterAnzeigen(Form(ohneMitarbeiter)))));
    }

    [Fact]
    public void VerwaltungUpdatesAndSavesTheAccountsOfOwnStaff()
    {
        var max = MaxMitUrlaub();
        // Xaver belongs to another organisation, and Yvonne left on 30 June 2024. The test expects
        // neither to get an account.
        ArbeitszeitTests.Mitarbeiter("Xaver", fremdorganisation: "ACME");
        ArbeitszeitTests.Mitarbeiter("Yvonne", ausgetretenAm: new DateTime(2024, 6, 30));
        var verwaltung = Object.NewObject<VerwaltungVonJahresmitarbeiterabwesenheiten>();
        // Without a calendar year, no account is created.
        Assert.Null(verwaltung.Aktualisieren(Form(verwaltung)));
        Assert.Empty(Object.AllObjects<Jahresmitarbeiterabwesenheiten>());

        verwaltung.Kalenderjahr = Jahr(2025);
        Assert.Null(verwaltung.Aktualisieren(Form(verwaltung)));
        // A second run updates Max's account and does not add another.
        Assert.Null(verwaltung.Aktualisieren(Form(verwaltung)));

        var konto = Assert.Single(Object.AllObjects<Jahresmitarbeiterabwesenheiten>());
        Assert.Equal(max.Id, konto.Mitarbeiter.Id);
        Assert.Equal("Max Muster (P1) (2025)", konto.Anzeige);
        Assert.Equal(32, konto.UrlaubsanspruchInTagen);
        Assert.Equal(27, konto.Resturlaubstage);
    }

    [Fact]
    public void HolidaysAreCreatedInTheYearFilteredAndRecognisedOnTheirDate()
    {
        var verwaltung = Object.NewObject<VerwaltungVonFeiertage>();
        verwaltung.Jahr = 2025;
        verwaltung.WriteToDatabase();
        foreach (var (bezeichnung, datum) in new[] { ("Karfreitag", new DateTime(2025, 4, 18)), ("Tag der Arbeit", new DateTime(2025, 5, 1)), ("Neujahr", new DateTime(2026, 1, 1)) })
        {
            var form = Form(verwaltung);
            Assert.Null(verwaltung.FeiertagInFeiertageAnlegen(form));
            var feiertag = Object.ObjectById<Feiertag>(form.SelectedRow("Feiertage")!.Id)!;
            // A newly created holiday starts on 1 January of the management form's year.
            Assert.Equal(new DateTime(2025, 1, 1), feiertag.Datum);
            feiertag.Bezeichnung = bezeichnung;
            feiertag.Datum = datum;
            feiertag.WriteToDatabase();
        }

        verwaltung = Object.ObjectById<VerwaltungVonFeiertage>(verwaltung.Id)!;
        // Neujahr 2026 lies outside 2025 and is left out of the list.
        Assert.Equal(new[] { "Karfreitag (18.04.2025)", "Tag der Arbeit (01.05.2025)" }, verwaltung.Feiertage.Select(x => x.Anzeige));
        // The search term "frei" matches only "Karfreitag".
        verwaltung.Suchbegriff = "frei";
        Assert.Equal("Karfreitag (18.04.2025)", Assert.Single(verwaltung.Feiertage).Anzeige);
        // The time of day is ignored: 15:00 on Good Friday still counts as a holiday.
        Assert.True(new DateTime(2025, 4, 18, 15, 0, 0).IstFeiertag());
        Assert.Equal("Karfreitag", new DateTime(2025, 4, 18).GetFeiertag()?.Bezeichnung);
        Assert.False(new DateTime(2025, 4, 19).IstFeiertag());
        Assert.Null(new DateTime(2025, 4, 19).GetFeiertag());
    }

    [Fact]
    public void MigrationRecomputesEveryAbsenceAndRecordsTheRun()
    {
        var max = ArbeitszeitTests.Max();
        var urlaub = ArbeitszeitTests.Urlaub(max, Montag, Montag.AddDays(4));
        Assert.Equal("5 Tage Urlaub", Object.ObjectById<Abwesenheit>(urlaub.Id)!.Anzeige);
        // The holiday falls on Wednesday 5 March, inside the five days' leave.
        ArbeitszeitTests.Feiertag(Montag.AddDays(2));

        // The task is run by name and returns 0.
        Assert.Equal(0, Program.RunTask("AbwesenheitenAktualisieren"));

        urlaub = Object.ObjectById<Abwesenheit>(urlaub.Id)!;
        // 5 days − 1 holiday = 4 working days. The 32 target hours equal 4 × 8.
        Assert.Equal(1, urlaub.AnzahlFeiertage);
        Assert.Equal(4, urlaub.EffektiveArbeitstage);
        Assert.Equal(32, urlaub.EffektiveAnzahlSollstunden);
        Assert.Equal("4 Tage Urlaub", urlaub.Anzeige);
        var ausführung = Assert.Single(Object.AllObjects<DataMigrationTaskExecution>());
        Assert.Equal(DataMigrationTask.AbwesenheitenAktualisieren.Id, ausführung.DataMigrationTask?.Id);
        Assert.Equal(DataMigrationTask.AbwesenheitenAktualisieren.Loid, ausführung.DataMigrationTaskRef?.Loid);
        Assert.NotNull(ausführung.ExecutionStartedOn);
        Assert.True(ausführung.ExecutionFinishedOn >= ausführung.ExecutionStartedOn);

        // An unknown task name throws ArgumentException, and the next assertion shows that no
        // further execution is recorded.
        Assert.Throws<ArgumentException>(() => Program.RunTask("Unbekannt"));
        Assert.Single(Object.AllObjects<DataMigrationTaskExecution>());
    }
}
