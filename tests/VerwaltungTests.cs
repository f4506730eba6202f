/*
 * Tests the generic administration views and the admin client's file round trips. The list buttons
 * create, move, open and delete department rows, and the order and deletions are checked against
 * freshly loaded objects. The column-configuration, employee and user views narrow their lists
 * from their filter properties. The language configuration derives its active languages and
 * suffixes from its references. XML and CSV exports are written to disk and imported back over
 * objects changed in between, and a copy of an activity is checked for its own identity and its
 * own allowed-task rows.
 */
using de.ixvivia.Panda.AdminClient;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>The generic list buttons, column configurations, master-data filters, and the admin client's XML, CSV and copy.</summary>
public class VerwaltungTests : ModelTest
{
    public VerwaltungTests()
    {
        // xUnit creates a new instance for each test, so this base-class set-up runs before every
        // test.
        Benutzer();
    }

    /// <summary>
    /// Joins names in list order, so the assertions below check the order as well as the members.
    /// </summary>
    private static string Namen(IEnumerable<Abteilung> abteilungen) => string.Join(",", abteilungen.Select(x => x.Name));

    /// <summary>Website with Entwicklung allowed.</summary>
    private static Aktivität Website()
    {
        // The activity is written before Erlauben runs, so the link row points to a stored
        // activity.
        var aktivität = Object.NewObject<Aktivität>();
        aktivität.Bezeichnung = "Website";
        aktivität.BudgetInStunden = 10;
        aktivität.WriteToDatabase();
        Erlauben(aktivität, "Entwicklung");
        return aktivität;
    }

    private static void Erlauben(Aktivität aktivität, string tätigkeit)
    {
        // Each call creates a new Tätigkeit, even when the name repeats, and links it through an
        // AktivitätTätigkeit row.
        var zeile = Object.NewObject<AktivitätTätigkeit>();
        zeile.Aktivität = aktivität;
        zeile.Tätigkeit = Object.NewObject<Tätigkeit>();
        zeile.Tätigkeit.Bezeichnung = tätigkeit;
        zeile.Tätigkeit.WriteToDatabase();
        zeile.WriteToDatabase();
    }

    [Fact]
    public void ListButtonsAddOpenMoveAndDeleteRowsAndTheOrderIsKept()
    {
        var verwaltung = Object.OwnObject<VerwaltungVonAbteilungen>()!;
        var form = Form(verwaltung);
        foreach (var name in new[] { "A", "B", "C" })
        {
            // Anlegen selects the new row, so SelectedRow returns it and it can be named.
            Assert.Null(verwaltung.AbteilungInAbteilungenAnlegen(form));
            var zeile = (Abteilung)form.SelectedRow("Abteilungen")!;
            zeile.Name = name;
            zeile.WriteToDatabase();
        }
        // No row has been selected since C was created, so C moves up: A,B,C becomes A,C,B.
        Assert.Null(verwaltung.AbteilungAusAbteilungenNachOben(form));
        form.Select("Abteilungen=" + Object.ObjectByValue<Abteilung>("Name", "A")!.Id);
        // A moves down: A,C,B becomes C,A,B.
        Assert.Null(verwaltung.AbteilungAusAbteilungenNachUnten(form));
        Assert.Null(verwaltung.AbteilungAusAbteilungenÖffnen(form));
        // The view is loaded again so the order is checked as stored, not only in memory.
        Assert.Equal("C,A,B", Namen(Object.OwnObject<VerwaltungVonAbteilungen>()!.Abteilungen));

        // A is still the selected row, so Löschen removes it.
        Assert.Null(verwaltung.AbteilungAusAbteilungenLöschen(form));

        Assert.Equal("C,B", Namen(verwaltung.Abteilungen));
        // Deleting the row also removes the Abteilung object itself.
        Assert.Null(Object.ObjectByValue<Abteilung>("Name", "A"));
    }

    [Fact]
    public void ColumnConfigurationsAreFilteredByUserEntityAndViewAndDeletedAsFiltered()
    {
        // There are two configurations for the entity Aktivität and two for the user max, and only
        // one matches max, Aktivität and Liste.
        foreach (var (benutzer, entität, ansicht) in new[] { ("max", "Aktivität", "Liste"), ("max", "Mitarbeiter", "Liste"), ("erika", "Aktivität", "Kompakt") })
        {
            var konfiguration = Object.NewObject<ColumnConfiguration>();
            (konfiguration.UserName, konfiguration.EntityNameOfTableView, konfiguration.TableViewName) = (benutzer, entität, ansicht);
            konfiguration.WriteToDatabase();
        }
        var verwaltung = Object.OwnObject<VerwaltungVonSpaltenkonfigurationen>()!;
        verwaltung.EntityNameOfTableView = "Aktivität";

        // With only the entity set, both users and both views of Aktivität are offered, sorted by
        // name.
        Assert.Equal(["erika", "max"], verwaltung.AllowedUserNames!);
        Assert.Equal(["Kompakt", "Liste"], verwaltung.AllowedTableViewNames!);
        Assert.Equal(2, verwaltung.ColumnConfigurations!.Count);
        verwaltung.UserName = "max";
        // The entity choices follow the user alone and include Mitarbeiter, while the view choices
        // narrow to Liste.
        Assert.Equal(["Aktivität", "Mitarbeiter"], verwaltung.AllowedEntityNames!);
        Assert.Equal(["Liste"], verwaltung.AllowedTableViewNames!);
        Assert.Equal("1 Eintrag", verwaltung.UserMessage);

        // Only the one configuration matching all three filters is deleted; the other two stay.
        Assert.Null(verwaltung.DeleteAllColumnConfigurationEntries(Form(verwaltung)));

        Assert.Equal(["max", "erika"], Object.AllObjects<ColumnConfiguration>().Select(x => x.UserName));
    }

    [Theory]
    [InlineData("", null, false, false, "Muster")]
    [InlineData("", null, true, false, "Extern,Muster")]
    [InlineData("", null, false, true, "Alt,Muster")]
    [InlineData("", "Vertrieb", true, true, "Alt")]
    [InlineData("pe", null, true, false, "Extern")]
    public void VerwaltungVonMitarbeiterSelectsBySearchTermDepartmentExternalAndLeft(string suchbegriff, string? abteilung, bool auchFremd, bool auchAusgetretene, string erwartet)
    {
        var vertrieb = Object.NewObject<Abteilung>();
        vertrieb.Name = "Vertrieb";
        vertrieb.WriteToDatabase();
        // Muster is internal and active, Extern belongs to another organisation, and Alt has left
        // and is the only one in Vertrieb.
        foreach (var (nachname, kürzel, fremd, ausgetreten) in new[] { ("Muster", "EM", "", false), ("Extern", "PE", "ACME", false), ("Alt", "OA", "", true) })
        {
            var mitarbeiter = Object.NewObject<Mitarbeiter>();
            (mitarbeiter.Vorname, mitarbeiter.Nachname, mitarbeiter.Kürzel, mitarbeiter.Fremdorganisation, mitarbeiter.Ausgetreten) = ("X", nachname, kürzel, fremd, ausgetreten);
            mitarbeiter.Abteilung = ausgetreten ? vertrieb : null;
            mitarbeiter.WriteToDatabase();
        }
        var verwaltung = Object.OwnObject<VerwaltungVonMitarbeiter>()!;
        (verwaltung.Suchbegriff, verwaltung.AuchFremd, verwaltung.AuchAusgetretene) = (suchbegriff, auchFremd, auchAusgetretene);
        verwaltung.Abteilung = abteilung == null ? null : vertrieb;

        // The search term pe matches no name but does match Extern's Kürzel PE, so the search
        // ignores case and looks at the Kürzel too.
        Assert.Equal(erwartet, string.Join(",", verwaltung.Mitarbeiter.Select(x => x.Nachname)));
    }

    [Fact]
    public void UserSearchMatchesFirstLastOrUserName()
    {
        var erika = Object.NewObject<User>();
        (erika.UserName, erika.FirstName, erika.LastName) = ("em", "Erika", "Muster");
        erika.WriteToDatabase();
        var verwaltung = Object.OwnObject<VerwaltungVonBenutzerCore>()!;

        // ust matches only the last name Muster, not the user name em.
        verwaltung.Suchbegriff = "ust";

        Assert.Equal("em", Assert.Single(verwaltung.Benutzer).UserName);
        Assert.Equal("1 Eintrag", verwaltung.Anzeige);
    }

    [Fact]
    public void ActiveLanguagesAreTheReferencedOnesAndOnlyTheBaseLanguageHasNoSuffix()
    {
        var deutsch = Object.ObjectByValue<Language>("IsoCode", "de")!;
        var konfiguration = Object.AssureObject<LanguageConfiguration>()!;
        konfiguration.BaseLanguage = deutsch;
        konfiguration.WriteToDatabase();
        foreach (var sprache in new[] { deutsch, Object.ObjectByValue<Language>("IsoCode", "en")! })
        {
            // Each AddObjectFor call adds one LanguageReference to the Languages list of the
            // configuration.
            var verweis = (LanguageReference)konfiguration.AddObjectFor("Languages")!;
            verweis.Language = sprache;
            verweis.WriteToDatabase();
        }

        Assert.Equal(["de", "en"], Object.ObjectById<LanguageConfiguration>(konfiguration.Id)!.ActiveLanguages.Select(x => x.IsoCode));
        Assert.Null(deutsch.IsoCodeSuffix);
        // Every language except the base language gets an underscore followed by its ISO code as
        // its suffix.
        Assert.Equal("_en", Object.ObjectByValue<Language>("IsoCode", "en")!.IsoCodeSuffix);
    }

    [Fact]
    public void XmlImportRestoresTheExportedValuesAndAllowedTasks()
    {
        var website = Website();
        var datei = Path.Combine(folder, "website.xml");
        // The file records the name Website and the single allowed task Entwicklung.
        Program.ExportXml(website, datei);
        website.Bezeichnung = "Geändert";
        website.WriteToDatabase();
        Erlauben(website, "Test");

        // Import returns the restored objects; the object keeps its Id rather than getting a new
        // one.
        var importiert = (Aktivität)Assert.Single(Program.Import(typeof(Aktivität), datei));

        Assert.Equal((website.Id, "Website", 10m), (importiert.Id, importiert.Bezeichnung, importiert.BudgetInStunden));
        // The allowed task Test added after the export is gone, so import replaces the child rows
        // instead of merging with them.
        Assert.Equal("Entwicklung", Assert.Single(Object.ObjectById<Aktivität>(website.Id)!.ErlaubteTätigkeiten).Tätigkeit.Bezeichnung);
    }

    [Fact]
    public void CsvImportOfTheTransferShapesFindsRowsAndReferencesByLoid()
    {
        var leiter = Object.NewObject<Mitarbeiter>();
        leiter.Nachname = "Muster";
        leiter.WriteToDatabase();
        var vertrieb = Object.NewObject<Abteilung>();
        (vertrieb.Name, vertrieb.Abteilungsleiter) = ("Vertrieb", leiter);
        vertrieb.WriteToDatabase();
        var datei = Path.Combine(folder, "abteilungen.csv");
        // Exports every Abteilung, here only Vertrieb, including its reference to the leader.
        Program.ExportCsv(typeof(Abteilung), datei);
        vertrieb.Name = "Geändert";
        vertrieb.Abteilungsleiter = null;
        vertrieb.WriteToDatabase();

        var importiert = (Abteilung)Assert.Single(Program.Import(typeof(Abteilung), datei));

        // The leader reference is restored to the same employee after it was set to null.
        Assert.Equal((vertrieb.Id, "Vertrieb", leiter.Id), (importiert.Id, importiert.Name, importiert.Abteilungsleiter?.Id));
    }

    [Fact]
    public void CopyMakesANewActivityWithItsOwnAllowedTasks()
    {
        var website = Website();

        var kopie = (Aktivität)Program.Copy(website);

        // The copy gets both a new Id and a new Loid.
        Assert.NotEqual((website.Id, website.Loid), (kopie.Id, kopie.Loid));
        Assert.Equal(("Website", 10m), (kopie.Bezeichnung, kopie.BudgetInStunden));
        var erlaubt = Assert.Single(Object.ObjectById<Aktivität>(kopie.Id)!.ErlaubteTätigkeiten);
        Assert.Equal("Entwicklung", erlaubt.Tätigkeit.Bezeichnung);
        // The original keeps exactly one allowed task, so the copy's row is a separate object.
        Assert.Single(Object.ObjectById<Aktivität>(website.Id)!.ErlaubteTätigkeiten);
    }
}
