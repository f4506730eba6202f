/*
 * Tests time recording: the stopwatch, single time entries and the two lists of entries. The
 * constructor builds a fixed world: user max linked to the employee Max, and ACME's billable
 * Website with billable Entwicklung at 90 EUR an hour. The static helpers store employees,
 * organisations, tasks, activities and entries, and the other tests use them for their own data.
 * The tests check how an entry derives its duration, value, billability and colour from its begin,
 * end, activity and task, how the stopwatch books its running time, and how the lists filter, sum
 * and cap the entries.
 */
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>Stopwatch, time entries and the two lists of time entries.</summary>
public class ZeiterfassungTests : ModelTest
{
    /// <summary>
    /// Set through BenutzerspezifischeKonfiguration, so the stopwatch and the list of the user's
    /// own entries resolve to this employee.
    /// </summary>
    private readonly Mitarbeiter max;
    private readonly Organisation acme;
    private readonly Aktivität website;
    private readonly Tätigkeit entwicklung;

    /// <summary>User max linked to employee Max; ACME's billable Website with billable Entwicklung at 90 EUR.</summary>
    public ZeiterfassungTests()
    {
        // The user must exist before its own configuration object is fetched.
        Benutzer();
        max = Mitarbeiter("Max");
        var konfiguration = Object.OwnObject<BenutzerspezifischeKonfiguration>()!;
        konfiguration.Mitarbeiter = max;
        konfiguration.WriteToDatabase();
        acme = Organisation("ACME");
        entwicklung = Tätigkeit("Entwicklung", true, 90);
        website = Aktivität(acme, "Website", true, null, entwicklung);
    }

    internal static Mitarbeiter Mitarbeiter(string vorname)
    {
        var mitarbeiter = Object.NewObject<Mitarbeiter>();
        mitarbeiter.Vorname = vorname;
        mitarbeiter.WriteToDatabase();
        return mitarbeiter;
    }

    /// <summary>The short form first: the display name follows the name.</summary>
    internal static Organisation Organisation(string name, string? kurzform = null)
    {
        var organisation = Object.NewObject<Organisation>();
        organisation.Kurzform = kurzform;
        organisation.Name = name;
        organisation.WriteToDatabase();
        return organisation;
    }

    internal static Tätigkeit Tätigkeit(string bezeichnung, bool fakturierbar, decimal? stundensatz, bool aktiv = true)
    {
        var tätigkeit = Object.NewObject<Tätigkeit>();
        tätigkeit.Bezeichnung = bezeichnung;
        tätigkeit.Aktiv = aktiv;
        tätigkeit.Fakturierbar = fakturierbar;
        // Passing null leaves the rate to the activity, as
        // ValueUsesTheEntryThenTaskThenActivityRate relies on.
        tätigkeit.StundensatzInEUR = stundensatz;
        tätigkeit.WriteToDatabase();
        return tätigkeit;
    }

    internal static Aktivität Aktivität(Organisation organisation, string bezeichnung, bool fakturierbar, decimal? stundensatz = null, params Tätigkeit[] erlaubt)
    {
        var aktivität = Object.NewObject<Aktivität>();
        aktivität.Organisation = organisation;
        aktivität.Bezeichnung = bezeichnung;
        // Every helper activity is active; only the billable flag and the rate vary.
        aktivität.Aktiv = true;
        aktivität.Fakturierbar = fakturierbar;
        aktivität.AbweichenderStundensatzInEUR = stundensatz;
        aktivität.WriteToDatabase();
        // Each listed task gets its own link row, so an entry may only be booked on these tasks.
        foreach (var tätigkeit in erlaubt)
        {
            var zeile = Object.NewObject<AktivitätTätigkeit>();
            zeile.Aktivität = aktivität;
            zeile.Tätigkeit = tätigkeit;
            zeile.WriteToDatabase();
        }
        return aktivität;
    }

    /// <summary>An entry as a user types it: target first, then begin and end.</summary>
    internal static Zeiterfassungseintrag Eintrag(Mitarbeiter mitarbeiter, Aktivität aktivität, Tätigkeit tätigkeit, string beginn, string ende, string details = "")
    {
        var eintrag = Object.NewObject<Zeiterfassungseintrag>();
        eintrag.Mitarbeiter = mitarbeiter;
        eintrag.Aktivität = aktivität;
        eintrag.Tätigkeit = tätigkeit;
        eintrag.Tätigkeitsdetails = details;
        // The strings use the form 2025-03-05 08:00, and the end is set last so the duration
        // derives from both values.
        eintrag.Beginn = DateTime.Parse(beginn);
        eintrag.Ende = DateTime.Parse(ende);
        eintrag.WriteToDatabase();
        return eintrag;
    }

    /// <summary>The user's stopwatch on Website/Entwicklung, started and running for <paramref name="minuten"/> minutes.</summary>
    private Stoppuhr LaufendeStoppuhr(int minuten)
    {
        var uhr = Object.OwnObject<Stoppuhr>()!;
        uhr.Organisation = acme;
        uhr.Aktivität = website;
        uhr.Tätigkeit = entwicklung;
        uhr.Tätigkeitsdetails = "Login-Seite";
        // Start sets Beginn to the current time, so it is moved back afterwards to give a fixed
        // running time. For example, 90 minutes gives 1.5 hours.
        Assert.Null(uhr.Start(Form(uhr)));
        uhr.Beginn = uhr.Beginn!.Value.AddMinutes(-minuten);
        uhr.WriteToDatabase();
        return uhr;
    }

    private static IList<Zeiterfassungseintrag> Einträge() => Object.AllObjects<Zeiterfassungseintrag>();

    [Fact]
    public void StopBooksTheRunningTimeAndResetsTheStopwatch()
    {
        var uhr = LaufendeStoppuhr(90);
        // The stopwatch takes its employee from the user's configuration.
        Assert.Equal(max.Id, uhr.Mitarbeiter.Id);

        Assert.Null(uhr.Stop(Form(uhr)));

        var eintrag = Assert.Single(Einträge());
        Assert.Equal((max.Id, acme.Id, website.Id, entwicklung.Id, "Login-Seite"),
                     (eintrag.Mitarbeiter.Id, eintrag.Organisation.Id, eintrag.Aktivität.Id, eintrag.Tätigkeit.Id, eintrag.Tätigkeitsdetails));
        // The entry ends at the moment of Stop, give or take five seconds.
        Assert.InRange(eintrag.Ende!.Value, DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));
        Assert.Equal(eintrag.Beginn!.Value.Date, eintrag.BeginnDatum);
        // 90 minutes at 90 EUR an hour gives 1.5 hours and 135 EUR, and a billable entry shows
        // Gold.
        Assert.Equal((1.5m, "01:30", 90m, 135m, true, "Gold"),
                     (eintrag.DauerInStunden, eintrag.DauerAsString, eintrag.DauerInMinuten, eintrag.WertInEUR, eintrag.Fakturierbar, eintrag.Hintergrundfarbe));
        // After booking, the stopwatch is not running and has no begin and no displayed duration.
        Assert.Equal((false, null, null), (uhr.Gestartet, uhr.Beginn, uhr.DauerAnzeige));
    }

    [Fact]
    public void StopUndStartBooksTheOldTargetAndRunsOnTheNewOne()
    {
        var intern = Organisation("Intern");
        var beratung = Tätigkeit("Beratung", false, 60);
        var verwaltung = Aktivität(intern, "Verwaltung", false, null, beratung);
        var uhr = LaufendeStoppuhr(30);
        var parameter = Object.NewObject<ParameterFürStopUndStart>();
        // Preparing the parameter copies the stopwatch's current organisation, activity and task.
        Assert.True(uhr.StopUndStart_PrepareParameter(Form(uhr), parameter));
        Assert.Equal((acme.Id, website.Id, entwicklung.Id), (parameter.Organisation.Id, parameter.Aktivität.Id, parameter.Tätigkeit.Id));
        parameter.Organisation = intern;
        // Changing the organisation clears the activity, because the old activity belongs to ACME.
        Assert.Null(parameter.Aktivität);
        parameter.Aktivität = verwaltung;
        parameter.Tätigkeit = beratung;
        parameter.Tätigkeitsdetails = "Rechnungen";
        var vorher = DateTime.Now.AddSeconds(-1);

        Assert.Null(uhr.StopUndStart(Form(uhr), parameter));

        var eintrag = Assert.Single(Einträge());
        // The booked entry keeps the old target and its 30 minutes.
        Assert.Equal((website.Id, entwicklung.Id, "Login-Seite", 0.5m), (eintrag.Aktivität.Id, eintrag.Tätigkeit.Id, eintrag.Tätigkeitsdetails, eintrag.DauerInStunden));
        Assert.Equal((true, intern.Id, verwaltung.Id, beratung.Id, "Rechnungen"),
                     (uhr.Gestartet, uhr.Organisation.Id, uhr.Aktivität.Id, uhr.Tätigkeit.Id, uhr.Tätigkeitsdetails));
        // The stopwatch restarts at the time of the switch, not at its old begin.
        Assert.True(uhr.Beginn >= vorher);
    }

    [Fact]
    public void VerwerfenBooksNothing()
    {
        var uhr = LaufendeStoppuhr(20);

        Assert.Null(uhr.Verwerfen(Form(uhr)));
        // The reset state is stored, and the check reloads the stopwatch to confirm it.
        uhr.WriteToDatabase();

        Assert.Empty(Einträge());
        var gespeichert = Object.OwnObject<Stoppuhr>()!;
        Assert.Equal((false, null), (gespeichert.Gestartet, gespeichert.Beginn));
    }

    [Theory]
    [InlineData("2025-03-05 08:00", "2025-03-05 09:30", 1.5, "01:30", 90)]
    [InlineData("2025-03-05 08:00", "2025-03-05 09:20", 1.3333, "01:20", 80)]
    [InlineData("2025-03-05 22:00", "2025-03-06 01:15", 3.25, "03:15", 195)]
    public void DurationFollowsBeginAndEnd(string beginn, string ende, double stunden, string text, int minuten)
    {
        var eintrag = Eintrag(max, website, entwicklung, beginn, ende);

        var gespeichert = Object.ObjectById<Zeiterfassungseintrag>(eintrag.Id)!;
        Assert.Equal(DateTime.Parse(ende), gespeichert.Ende);
        // 80 minutes are 1.3333 hours, so the comparison uses four decimal places.
        Assert.Equal(stunden, (double)gespeichert.DauerInStunden!.Value, 4);
        Assert.Equal((text, (decimal)minuten), (gespeichert.DauerAsString, gespeichert.DauerInMinuten));
        // For the entry from 22:00 to 01:15, 195 minutes, the end date is the next day.
        Assert.Equal(DateTime.Parse(ende).Date, gespeichert.EndeDatum);
        // 90 EUR an hour is 1.5 EUR a minute, so 80 minutes give 120 EUR.
        Assert.Equal(minuten * 1.5, (double)gespeichert.WertInEUR!.Value, 2);
    }

    [Theory]
    [InlineData("DauerAsString", "2:15", 2.25, "02:15", "10:15")]
    [InlineData("DauerAsString", "3", 3, "03:00", "11:00")]
    [InlineData("DauerInMinuten", "45", 0.75, "00:45", "08:45")]
    public void EditingTheDurationMovesTheEnd(string feld, string wert, double stunden, string text, string ende)
    {
        var eintrag = Eintrag(max, website, entwicklung, "2025-03-05 08:00", "2025-03-05 09:00");

        if (feld == "DauerAsString") eintrag.DauerAsString = wert;
        else eintrag.DauerInMinuten = decimal.Parse(wert);

        // The begin stays at 08:00 and the end moves. The text 2:15 is read as hours and minutes,
        // 2.25 hours; a bare 3 is read as 3 hours; 45 in DauerInMinuten is 0.75 hours. The value
        // is the hours times 90.
        Assert.Equal(((decimal)stunden, text, DateTime.Parse("2025-03-05 " + ende), (decimal)stunden * 90),
                     (eintrag.DauerInStunden, eintrag.DauerAsString, eintrag.Ende, eintrag.WertInEUR));
    }

    [Theory]
    [InlineData(true, true, true, "Gold")]
    [InlineData(true, false, false, null)]
    [InlineData(false, true, false, null)]
    public void BillableOnlyWhenActivityAndTaskAre(bool aktivitätFakturierbar, bool tätigkeitFakturierbar, bool fakturierbar, string? farbe)
    {
        var tätigkeit = Tätigkeit("T", tätigkeitFakturierbar, 90);
        var aktivität = Aktivität(acme, "A", aktivitätFakturierbar, null, tätigkeit);

        var eintrag = Eintrag(max, aktivität, tätigkeit, "2025-03-05 08:00", "2025-03-05 09:00");

        // Billable only if both the activity and the task are, and Gold only then; the foreground
        // colour stays null in every case.
        Assert.Equal((fakturierbar, farbe, (string?)null), (eintrag.Fakturierbar, eintrag.Hintergrundfarbe, eintrag.Vordergrundfarbe));
    }

    [Theory]
    [InlineData(80, 90, null, 135)]
    [InlineData(80, null, null, 120)]
    [InlineData(80, 90, 100, 150)]
    public void ValueUsesTheEntryThenTaskThenActivityRate(int aktivitätSatz, int? tätigkeitSatz, int? eigenerSatz, int wert)
    {
        var tätigkeit = Tätigkeit("T", true, tätigkeitSatz);
        var aktivität = Aktivität(acme, "A", true, aktivitätSatz, tätigkeit);

        var eintrag = Eintrag(max, aktivität, tätigkeit, "2025-03-05 08:00", "2025-03-05 09:30");
        eintrag.AbweichenderStundensatzInEUR = eigenerSatz;

        // The entry is 1.5 hours long. The task rate of 90 beats the activity's 80 (135 EUR); with
        // no task rate the activity's 80 applies (120 EUR); the entry's own 100 beats both (150
        // EUR).
        Assert.Equal((decimal)wert, eintrag.WertInEUR);
    }

    [Fact]
    public void SavingAnEntryTouchesTheActivityTotals()
    {
        var eintrag = Eintrag(max, website, entwicklung, "2025-03-05 08:00", "2025-03-05 09:00");
        var aktivität = eintrag.Aktivität;
        // The activity already counts the one stored hour.
        Assert.Equal(1m, aktivität.GebuchteStunden);

        eintrag.DauerAsString = "2:30";
        eintrag.WriteToDatabase();

        // The same activity object reflects the new 2.5 hours once the entry is written.
        Assert.Equal(2.5m, aktivität.GebuchteStunden);
    }

    [Fact]
    public void MeineZeiterfassungseinträgeShowsTheUsersEntriesAndTheirShares()
    {
        var intern = Tätigkeit("Intern", false, 60);
        var anna = Mitarbeiter("Anna");
        // Max books 2 billable hours on Entwicklung and 1 non-billable hour on Intern at 60 EUR;
        // Anna's 3 hours must not be counted.
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", "2025-03-05 10:00");
        Eintrag(max, website, intern, "2025-03-05 10:00", "2025-03-05 11:00");
        Eintrag(anna, website, entwicklung, "2025-03-05 08:00", "2025-03-05 11:00");

        var meine = Object.OwnObject<MeineZeiterfassungseinträge>()!;

        Assert.All(meine.Zeiterfassungseinträge, x => Assert.Equal(max.Id, x.Mitarbeiter.Id));
        // The value is 2 times 90 plus 1 times 60, which gives 240 EUR.
        Assert.Equal((2, 3m, 2m, 1m, 240m), (meine.Zeiterfassungseinträge.Count, meine.SummeStunden, meine.SummeFakturierbareStunden, meine.SummeNichtFakturierbareStunden, meine.SummeWert));
        // 2 of 3 hours are billable, so the share is 66.67 percent.
        Assert.Equal(66.67, (double)meine.AnteilFakturierbareStunden!.Value, 2);
    }

    [Fact]
    public void AnlegenInMeineZeiterfassungseinträgeCreatesAnEntryForTheUser()
    {
        var meine = Object.OwnObject<MeineZeiterfassungseinträge>()!;

        Assert.Null(meine.ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(Form(meine)));

        // The new entry is assigned to the user's employee without any input.
        Assert.Equal(max.Id, Assert.Single(Einträge()).Mitarbeiter.Id);
    }

    [Theory]
    [InlineData("", "a b c d e")]
    [InlineData("Suchbegriff", "b")]
    [InlineData("Mitarbeiter", "e")]
    [InlineData("Zeitraum", "b c")]
    [InlineData("Organisation", "d")]
    [InlineData("Aktivität", "c")]
    [InlineData("Tätigkeit", "c d")]
    public void VerwaltungFiltersTheEntries(string filter, string erwartet)
    {
        var anna = Mitarbeiter("Anna");
        var beratung = Tätigkeit("Beratung", false, 60);
        var schulung = Aktivität(acme, "Schulung", true, null, entwicklung, beratung);
        var intern = Organisation("Intern");
        var verwaltung = Aktivität(intern, "Verwaltung", false, null, beratung);
        // Every entry's details end in a single letter, so each entry is identified by that
        // letter.
        Eintrag(max, website, entwicklung, "2025-03-04 08:00", "2025-03-04 09:00", "a");
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", "2025-03-05 09:00", "Workshop b");
        Eintrag(max, schulung, beratung, "2025-03-06 08:00", "2025-03-06 09:00", "c");
        Eintrag(max, verwaltung, beratung, "2025-03-07 08:00", "2025-03-07 09:00", "d");
        Eintrag(anna, website, entwicklung, "2025-03-08 08:00", "2025-03-08 09:00", "e");
        var liste = Object.OwnObject<VerwaltungVonZeiterfassungseinträge>()!;
        // Lifts the limit on the number of entries shown, so only the filter decides the result.
        liste.AlleAnzeigen = true;

        switch (filter)
        {
            // shop matches the middle of the word Workshop in the details.
            case "Suchbegriff": liste.Suchbegriff = "shop"; break;
            case "Mitarbeiter": liste.Mitarbeiter = anna; break;
            // The entry at 08:00 on the 6th is included, so the end date counts as a whole day.
            case "Zeitraum": (liste.DatumVon, liste.DatumBis) = (new DateTime(2025, 3, 5), new DateTime(2025, 3, 6)); break;
            case "Organisation": liste.Organisation = intern; break;
            case "Aktivität": liste.Aktivität = schulung; break;
            case "Tätigkeit": liste.Tätigkeit = beratung; break;
        }

        // Sorted by the last word, so the check does not depend on the order of the list.
        Assert.Equal(erwartet, string.Join(" ", liste.Zeiterfassungseinträge.Select(x => x.Tätigkeitsdetails.Split(' ').Last()).Order()));
    }

    [Fact]
    public void VerwaltungShowsFiftyEntriesUnlessAllAreWanted()
    {
        for (var i = 0; i < 51; i++)
            Eintrag(max, website, entwicklung, $"2025-03-05 08:{i:00}", $"2025-03-05 08:{i:00}");
        var liste = Object.OwnObject<VerwaltungVonZeiterfassungseinträge>()!;

        // Without AlleAnzeigen the list stops at 50 entries.
        Assert.Equal(50, liste.Zeiterfassungseinträge.Count);
        liste.AlleAnzeigen = true;
        Assert.Equal(51, liste.Zeiterfassungseinträge.Count);
    }

    [Fact]
    public void LeistungsnachweisErstellenLinksTheEntriesAndStoresItsPdf()
    {
        var erster = Eintrag(max, website, entwicklung, "2025-03-03 08:00", "2025-03-03 09:30");
        Eintrag(max, website, entwicklung, "2025-03-04 08:00", "2025-03-04 10:00");

        Assert.Null(website.LeistungsnachweisErstellen(Form(website)));

        var nachweis = Assert.Single(Object.AllObjects<Leistungsnachweis>());
        // 1.5 and 2 hours give a total of 3.5 hours.
        Assert.Equal((3.5m, "Leistungsnachweis für \"Website\""), (nachweis.GesamtdauerInStunden, nachweis.Titel));
        Assert.Equal(nachweis.Id, Object.ObjectById<Zeiterfassungseintrag>(erster.Id)!.Leistungsnachweis.Id);
        // The stored document starts with the PDF header bytes.
        Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(nachweis.Dokument.Content!, 0, 4));
    }
}
