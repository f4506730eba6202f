/*
 * Tests for activities: their hour evaluation, proof-of-work documents (Leistungsnachweis), their
 * colours and totals, the activity and task lists, and the master data. Each test books time
 * entries with Eintrag, runs an action with a Form of the object and expects null on success or
 * the exact German message on refusal. It then reloads objects with Gespeichert, so the asserts
 * check what was stored. The fixture comes from the ModelTest helpers and from the static
 * ZeiterfassungTests helpers.
 */
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
using static de.ixvivia.Panda.Tests.ZeiterfassungTests;

namespace de.ixvivia.Panda.Tests;

/// <summary>Activities: evaluation, proof-of-work documents, activity and task upkeep and their lists, master data.</summary>
public class AktivitaetTests : ModelTest
{
    /// <summary>
    /// Set in the constructor. xUnit builds a new instance for each test, so every test starts from
    /// these same objects.
    /// </summary>
    private readonly Mitarbeiter max;
    private readonly Mitarbeiter anna;
    private readonly Organisation acme;
    private readonly Tätigkeit entwicklung;
    private readonly Tätigkeit beratung;
    private readonly Aktivität website;

    /// <summary>User max; employees Max and Anna; ACME's billable Website; billable Entwicklung at 90 EUR, not billable Beratung at 60 EUR.</summary>
    public AktivitaetTests()
    {
        Benutzer();
        max = Mitarbeiter("Max");
        anna = Mitarbeiter("Anna");
        acme = Organisation("ACME GmbH", "ACME");
        // The second and third arguments are the billable flag and the hourly rate in EUR.
        entwicklung = Tätigkeit("Entwicklung", true, 90);
        beratung = Tätigkeit("Beratung", false, 60);
        website = Aktivität(acme, "Website", true);
    }

    /// <summary>
    /// Turns a duration into the end time that ZeiterfassungTests.Eintrag expects. For example,
    /// "2025-03-05 08:00" with 2 hours gives "2025-03-05 10:00", and 0 hours gives an end equal to
    /// the start.
    /// </summary>
    private static Zeiterfassungseintrag Eintrag(Mitarbeiter mitarbeiter, Aktivität aktivität, Tätigkeit tätigkeit, string beginn, double stunden) =>
        ZeiterfassungTests.Eintrag(mitarbeiter, aktivität, tätigkeit, beginn, DateTime.Parse(beginn).AddHours(stunden).ToString("yyyy-MM-dd HH:mm"));

    /// <summary>
    /// Saves the category before the rows that point to it, then links each given task through its
    /// own AktivitätskategorieTätigkeit row. With no tasks it returns a category without rows.
    /// </summary>
    private static Aktivitätskategorie Kategorie(params Tätigkeit[] tätigkeiten)
    {
        var kategorie = Object.NewObject<Aktivitätskategorie>();
        kategorie.WriteToDatabase();
        foreach (var tätigkeit in tätigkeiten)
        {
            var zeile = Object.NewObject<AktivitätskategorieTätigkeit>();
            zeile.Aktivitätskategorie = kategorie;
            zeile.Tätigkeit = tätigkeit;
            zeile.WriteToDatabase();
        }
        return kategorie;
    }

    /// <summary>
    /// Reads the object again by Id, so an assert sees the stored state and not the in-memory
    /// instance. The ! assumes the object still exists.
    /// </summary>
    private static T Gespeichert<T>(T obj) where T : Object => Object.ObjectById<T>(obj.Id)!;

    /// <summary>
    /// Renders the stored evaluation as employee rows, then " | ", then task rows, each as
    /// name:hours:percent in stored order. The "0.#" format prints 3 as "3" and 62.5 as "62.5".
    /// </summary>
    private static string Auswertung(Aktivität aktivität) =>
        string.Join(" ", Gespeichert(aktivität).Mitarbeiterstunden.Select(x => $"{x.Mitarbeiter.Vorname}:{x.Stunden:0.#}:{x.AnteilInProzent:0.#}")) + " | " +
        string.Join(" ", Gespeichert(aktivität).Tätigkeitsstunden.Select(x => $"{x.Tätigkeit.Bezeichnung}:{x.Stunden:0.#}:{x.AnteilInProzent:0.#}"));

    [Fact]
    public void AuswertungAktualisierenGivesHoursAndSharesLargestFirst()
    {
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 2);
        Eintrag(max, website, beratung, "2025-03-05 10:00", 1);
        Eintrag(anna, website, entwicklung, "2025-03-05 08:00", 1);

        Assert.Null(website.AuswertungAktualisieren(Form(website)));

        // Max has 2 + 1 = 3 of 4 hours, which is 75%, and Anna has 1, which is 25%. Entwicklung
        // has 2 + 1 = 3 and Beratung has 1.
        Assert.Equal("Max:3:75 Anna:1:25 | Entwicklung:3:75 Beratung:1:25", Auswertung(website));
    }

    [Fact]
    public void AuswertungAktualisierenReplacesItsRowsWithSharesOfTheEntries()
    {
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 3);
        Eintrag(anna, website, beratung, "2025-03-05 08:00", 1);
        website.AuswertungAktualisieren(Form(website));
        // This entry is added after a first evaluation. The second run must replace the earlier
        // rows rather than add to them.
        Eintrag(anna, website, beratung, "2025-03-06 08:00", 4);

        Assert.Null(website.AuswertungAktualisieren(Form(website)));

        // Anna now has 1 + 4 = 5 of 8 hours, which is 62.5%, and Max has 3, which is 37.5%. All of
        // Anna's hours are Beratung, so the task rows match.
        Assert.Equal("Anna:5:62.5 Max:3:37.5 | Beratung:5:62.5 Entwicklung:3:37.5", Auswertung(website));
    }

    [Fact]
    public void LeistungsnachweisErstellenRefusesAnIncompleteEntryAndCreatesNothing()
    {
        var vollständig = Eintrag(max, website, entwicklung, "2025-03-05 08:00", 2);
        // As a user leaves it: begun, and its end cleared while it had no length yet.
        var offen = Eintrag(anna, website, entwicklung, "2025-03-06 08:00", 0);
        // The 0-hour entry has its end cleared and saved; the next line checks that null was
        // stored.
        offen.Ende = null;
        offen.WriteToDatabase();
        Assert.Null(Gespeichert(offen).Ende);

        Assert.Equal("Leistungsnachweis kann nicht erstellt werden:\nMindestens ein Zeiterfassungseintrag ist unvollständig.",
                     website.LeistungsnachweisErstellen(Form(website)));

        // The refusal is all or nothing: no document exists, and the complete entry stays unlinked
        // and Gold.
        Assert.Empty(Object.AllObjects<Leistungsnachweis>());
        Assert.Equal((null, "Gold"), (Gespeichert(vollständig).Leistungsnachweis, Gespeichert(vollständig).Hintergrundfarbe));
    }

    [Fact]
    public void ASecondLeistungsnachweisTakesOnlyTheEntriesNotYetInOne()
    {
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 2);
        website.LeistungsnachweisErstellen(Form(website));
        Eintrag(anna, website, entwicklung, "2025-03-06 08:00", 1);
        // The first document took Max's 2 hours, so only Anna's later hour is still unbilled.
        Assert.Equal(1m, Gespeichert(website).NichtFakturierteStunden);

        var geladen = Gespeichert(website);
        Assert.Null(geladen.LeistungsnachweisErstellen(Form(geladen)));

        // The two documents total 2 and 1 hours. They are sorted as text to give "1 2", and
        // afterwards nothing is left unbilled.
        Assert.Equal("1 2", string.Join(" ", Object.AllObjects<Leistungsnachweis>().Select(x => $"{x.GesamtdauerInStunden:0.#}").Order()));
        Assert.Equal(0m, Gespeichert(website).NichtFakturierteStunden);
    }

    [Fact]
    public void DeletingALeistungsnachweisUnlinksAndRecoloursItsEntries()
    {
        var eintrag = Eintrag(max, website, entwicklung, "2025-03-05 08:00", 2);
        website.LeistungsnachweisErstellen(Form(website));
        var nachweis = Assert.Single(Object.AllObjects<Leistungsnachweis>());
        // Linking an entry to a document turns it LightGreen.
        Assert.Equal("LightGreen", Gespeichert(eintrag).Hintergrundfarbe);
        var form = Form(website);
        // The form row is chosen as "Leistungsnachweise=<Id>" before the delete action runs on it.
        form.Select($"Leistungsnachweise={nachweis.Id}");

        Assert.Null(website.LeistungsnachweisAusLeistungsnachweiseLöschen(form));

        Assert.Empty(Object.AllObjects<Leistungsnachweis>());
        Assert.Equal((null, "Gold"), (Gespeichert(eintrag).Leistungsnachweis, Gespeichert(eintrag).Hintergrundfarbe));
    }

    [Theory]
    [InlineData("", "Schulung Website")]
    [InlineData("Organisation", "Schulung")]
    [InlineData("Aktivität", "Website")]
    public void VerwaltungVonLeistungsnachweiseFiltersByOrganisationAndActivity(string filter, string erwartet)
    {
        var intern = Organisation("Intern");
        // Schulung is not billable, yet it still gets its own document. So with no filter both
        // documents appear.
        var schulung = Aktivität(intern, "Schulung", false);
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 1);
        Eintrag(max, schulung, beratung, "2025-03-05 10:00", 1);
        website.LeistungsnachweisErstellen(Form(website));
        schulung.LeistungsnachweisErstellen(Form(schulung));
        var liste = Object.OwnObject<VerwaltungVonLeistungsnachweise>()!;

        if (filter == "Organisation") liste.Organisation = intern;
        if (filter == "Aktivität") liste.Aktivität = website;

        // Names are sorted, so only the filter and not the list order is tested.
        Assert.Equal(erwartet, string.Join(" ", liste.Leistungsnachweise.Select(x => x.Aktivität.Bezeichnung).Order()));
    }

    [Fact]
    public void ActivityShowsItsNameColoursByStateAndTotalsItsEntries()
    {
        website.BudgetInStunden = 10;
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 2);
        Eintrag(max, website, beratung, "2025-03-05 10:00", 1);

        Assert.Equal(("ACME - Website", "Gold"), (website.Anzeige, website.Hintergrundfarbe));
        // 3 of 10 budget hours is 30%, leaving 7. The value is 2 × 90 + 1 × 60 = 240, so the
        // non-billable Beratung hour still counts at its rate.
        Assert.Equal((3m, 30m, 7m, 240m), (website.GebuchteStunden, website.GebuchteStundenInProzent, website.ÜbrigeStunden, website.WertInEUR));
        // These setters change the coupled flag and the colour at once, with no save. Closing an
        // activity makes it inactive, setting it active reopens it, and an inactive one is
        // LightGray.
        website.Abgeschlossen = true;
        Assert.Equal((false, "LightGreen"), (website.Aktiv, website.Hintergrundfarbe));
        website.Aktiv = true;
        Assert.Equal((false, "Gold"), (website.Abgeschlossen, website.Hintergrundfarbe));
        website.Aktiv = false;
        Assert.Equal("LightGray", website.Hintergrundfarbe);
    }

    [Fact]
    public void KategorieReplacesTheAllowedTasksWithItsActiveOnes()
    {
        var projekt = Kategorie(beratung);
        // The fourth argument false makes "Alt" inactive.
        var entwicklungsprojekt = Kategorie(entwicklung, Tätigkeit("Alt", true, null, false));
        website.Kategorie = projekt;
        website.WriteToDatabase();

        // Changing the category of the saved activity replaces its allowed tasks. Beratung from
        // the first category goes away, and the inactive "Alt" is left out.
        website.Kategorie = entwicklungsprojekt;
        website.WriteToDatabase();

        // Tätigkeit is written in full here because the bare name would resolve to the fixture
        // method.
        Assert.Equal("Entwicklung", string.Join(" ", Objects.Objects.Tätigkeit.Get(Gespeichert(website)).Select(x => x.Bezeichnung)));
    }

    [Fact]
    public void BillableFlagsOfActivityAndTaskAreCarriedToTheirEntries()
    {
        var entwickelt = Eintrag(max, website, entwicklung, "2025-03-05 08:00", 1);
        var beraten = Eintrag(max, website, beratung, "2025-03-05 09:00", 1);
        // Prints each entry's flag, where null prints as False, and its colour. An entry without a
        // colour leaves a double space.
        string Farben() => $"{Gespeichert(entwickelt).Fakturierbar == true} {Gespeichert(entwickelt).Hintergrundfarbe} / {Gespeichert(beraten).Fakturierbar == true} {Gespeichert(beraten).Hintergrundfarbe}";

        website.Fakturierbar = false;
        website.WriteToDatabase();
        // A non-billable activity clears the flag and colour of every entry.
        Assert.Equal("False  / False ", Farben());

        website.Fakturierbar = true;
        website.WriteToDatabase();
        // Only the entry whose task is billable becomes billable and Gold.
        Assert.Equal("True Gold / False ", Farben());

        beratung.Fakturierbar = true;
        beratung.WriteToDatabase();
        Assert.Equal(("True Gold / True Gold", "Gold"), (Farben(), beratung.Hintergrundfarbe));
    }

    /// <summary>
    /// Website, Schulung and Alt belong to ACME and Verwaltung to Intern. Alt is closed, and so
    /// also inactive, while Ruhend is only inactive. The expected strings are not sorted, so they
    /// also check that ACME's activities come before Intern's.
    /// </summary>
    [Theory]
    [InlineData("", "Schulung Website Verwaltung")]
    [InlineData("Fakturierbar", "Website")]
    [InlineData("NichtFakturierbar", "Schulung Verwaltung")]
    [InlineData("Suchbegriff", "Website")]
    [InlineData("Organisation", "Verwaltung")]
    [InlineData("AuchAbgeschlossenen", "Alt Schulung Website Verwaltung")]
    [InlineData("AuchInaktive", "Alt Ruhend Schulung Website Verwaltung")]
    public void VerwaltungVonAktivitätenFiltersAndSortsByOrganisation(string filter, string erwartet)
    {
        var intern = Organisation("Intern");
        Aktivität(intern, "Verwaltung", false);
        Aktivität(acme, "Schulung", false);
        var alt = Aktivität(acme, "Alt", true);
        alt.Abgeschlossen = true;
        alt.WriteToDatabase();
        var ruhend = Aktivität(acme, "Ruhend", true);
        ruhend.Aktiv = false;
        ruhend.WriteToDatabase();
        var liste = Object.OwnObject<VerwaltungVonAktivitäten>()!;

        switch (filter)
        {
            case "Fakturierbar": liste.NichtFakturierbar = false; break;
            case "NichtFakturierbar": liste.Fakturierbar = false; break;
            case "Suchbegriff": liste.Suchbegriff = "site"; break;
            case "Organisation": liste.Organisation = intern; break;
            case "AuchAbgeschlossenen": liste.AuchAbgeschlossenen = true; break;
            // AuchInaktive also shows Alt, because closing Alt made it inactive.
            case "AuchInaktive": liste.AuchInaktive = true; break;
        }

        Assert.Equal(erwartet, string.Join(" ", liste.Aktivitäten.Select(x => x.Bezeichnung)));
    }

    [Fact]
    public void AnlegenInVerwaltungVonAktivitätenTakesTheListsOrganisation()
    {
        var liste = Object.OwnObject<VerwaltungVonAktivitäten>()!;
        liste.Organisation = acme;
        liste.WriteToDatabase();
        var form = Form(liste);

        Assert.Null(liste.AktivitätInAktivitätenAnlegen(form));

        // The new row from the create action takes the list's saved organisation.
        Assert.Equal(acme.Id, ((Aktivität)form.SelectedRow("Aktivitäten")!).Organisation.Id);
    }

    [Theory]
    [InlineData("", "Beratung Entwicklung")]
    [InlineData("Fakturierbar", "Entwicklung")]
    [InlineData("NichtFakturierbar", "Beratung")]
    [InlineData("Suchbegriff", "Entwicklung")]
    [InlineData("Kategorie", "Entwicklung")]
    [InlineData("AuchInaktive", "Alt Beratung Entwicklung")]
    public void VerwaltungVonTätigkeitenFiltersTheTasks(string filter, string erwartet)
    {
        // "Alt" is neither billable nor active.
        var kategorie = Kategorie(entwicklung, Tätigkeit("Alt", false, null, false));
        var liste = Object.OwnObject<VerwaltungVonTätigkeiten>()!;
        (liste.Fakturierbar, liste.NichtFakturierbar) = (true, true);

        switch (filter)
        {
            case "Fakturierbar": liste.NichtFakturierbar = false; break;
            case "NichtFakturierbar": liste.Fakturierbar = false; break;
            case "Suchbegriff": liste.Suchbegriff = "wick"; break;
            case "Kategorie": liste.VerwendetInAktivitätskategorie = kategorie; break;
            case "AuchInaktive": liste.AuchInaktive = true; break;
        }

        // Alt appears only with AuchInaktive, even under the category filter.
        Assert.Equal(erwartet, string.Join(" ", liste.Tätigkeiten.Select(x => x.Bezeichnung).Order()));
    }

    [Fact]
    public void DeletingAnActivityOrTaskInUseIsRefused()
    {
        // This entry puts both Website and Entwicklung in use, while Frei has no entries.
        Eintrag(max, website, entwicklung, "2025-03-05 08:00", 1);
        var frei = Aktivität(acme, "Frei", false);
        var aktivitäten = Object.OwnObject<VerwaltungVonAktivitäten>()!;
        var tätigkeiten = Object.OwnObject<VerwaltungVonTätigkeiten>()!;
        (tätigkeiten.Fakturierbar, tätigkeiten.NichtFakturierbar) = (true, true);
        var (aktivitätenForm, tätigkeitenForm) = (Form(aktivitäten), Form(tätigkeiten));
        aktivitätenForm.Select($"Aktivitäten={website.Id}");
        tätigkeitenForm.Select($"Tätigkeiten={entwicklung.Id}");

        Assert.Equal("Diese Aktivität kann nicht gelöscht werden, da sie bereits verwendet wird.", aktivitäten.AktivitätAusAktivitätenLöschen(aktivitätenForm));
        Assert.Equal("Diese Tätigkeit kann nicht gelöscht werden, da sie bereits verwendet wird.", tätigkeiten.TätigkeitAusTätigkeitenLöschen(tätigkeitenForm));
        aktivitätenForm.Select($"Aktivitäten={frei.Id}");
        Assert.Null(aktivitäten.AktivitätAusAktivitätenLöschen(aktivitätenForm));

        // Only the unused Frei was deleted, and Entwicklung is still stored.
        Assert.Equal("Website", Assert.Single(Object.AllObjects<Aktivität>()).Bezeichnung);
        Assert.NotNull(Gespeichert(entwicklung));
    }

    [Fact]
    public void MasterDataShowTheirDisplayNamesAndTheDefaultRate()
    {
        var konfiguration = Object.OwnObject<KonfigurationTrack>()!;
        // 80 EUR is the default rate, which ACME and, through ACME, Website take. Intern's own 60
        // EUR replaces it.
        konfiguration.StundensatzInEUR = 80;
        konfiguration.WriteToDatabase();
        var intern = Organisation("Intern");
        intern.AbweichenderStundensatzInEUR = 60;
        intern.WriteToDatabase();
        var kunde = Object.NewObject<Kunde>();
        kunde.Organisation = acme;
        kunde.Name = "Muster";
        kunde.Debitor = "4711";
        kunde.WriteToDatabase();

        Assert.Equal(("ACME", 80m, 80m), (Gespeichert(acme).Anzeige, Gespeichert(acme).EffektiverStundensatzInEUR, Gespeichert(website).EffektiverStundensatzInEUR));
        Assert.Equal(("Intern", 60m), (Gespeichert(intern).Anzeige, Gespeichert(intern).EffektiverStundensatzInEUR));
        // A customer shows its name with its debtor number, takes its organisation's short form,
        // and its name cannot be edited.
        Assert.Equal(("Muster (4711)", "ACME", false), (Gespeichert(kunde).Anzeige, Gespeichert(kunde).Kurzform, Gespeichert(kunde).NameBearbeitbar));
    }
}
