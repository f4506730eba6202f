/*
 * Each test writes Clockodo rows under the header Kopf into one temp file, runs an import or
 * export through a management form, and checks the stored objects or the written file. Zeile
 * builds a row field by field, and Datei overwrites the file with a fresh header plus those rows.
 * Zuordnen stores the mapping rows that the time-entry import needs to turn Clockodo ids into
 * employees, organisations, activities and tasks. The constructor switches to the German culture
 * and registers code pages. The explicit Dispose undoes this, deletes the temp folder and then
 * runs the base cleanup of the database folder.
 */
using System.Globalization;
using System.Text;
using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>
/// Clockodo CSV imports and the time-entry CSV export. The code reads and writes CSV in the
/// current culture; Clockodo's export is German (`;`, decimal comma), so these tests run as a
/// German-culture user whatever the machine's culture is.
/// </summary>
public class ClockodoTests : ModelTest, IDisposable
{
    /// <summary>
    /// The 26 German column names Clockodo exports; Zeile must produce its fields in exactly this
    /// order.
    /// </summary>
    private const string Kopf = "Id;Mitarbeiter-Id;Projekt-Id;Kunden-Id;Leistungs-Id;Beschreibungs-Id;Stundensatz;Erstellt (UTC);Letzte Änderung (UTC);Uhr gestartet (UTC);Anfangszeit;Endzeit;Zeitkorrektur in Sekunden;Dauer;Mit Stoppuhr;Offline erfasst;Pauschalbetrag;Pauschalleistungs-Id;Menge;Abrechenbar/Abgerechnet;Mitarbeiter;Projekt;Kunde;Leistung;Pauschalleistung;Beschreibung";

    /// <summary>
    /// Field initialisers run before the constructor body, so this captures the caller's culture
    /// before it is switched to de-DE, and Dispose can restore it.
    /// </summary>
    private readonly CultureInfo culture = CultureInfo.CurrentCulture;
    /// <summary>
    /// Each test instance gets its own temp subdirectory. Every Datei call overwrites the same
    /// export.csv inside it.
    /// </summary>
    private readonly string datei = Path.Combine(Directory.CreateTempSubdirectory("clockodo").FullName, "export.csv");

    public ClockodoTests()
    {
        // Without this provider .NET cannot give out code page 1252, which the export test uses to
        // read the exported file.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
    }

    /// <summary>
    /// Reimplements IDisposable explicitly, so a runner disposing through the interface reaches
    /// this method. It then calls the inherited public Dispose to remove the database folder.
    /// </summary>
    void IDisposable.Dispose()
    {
        CultureInfo.CurrentCulture = culture;
        // The directory of datei is the temp subdirectory made for this instance, so deleting it
        // also removes the xdg-open script and its note.
        Directory.Delete(Path.GetDirectoryName(datei)!, true);
        Dispose();
    }

    /// <summary>One Clockodo row, changed at <paramref name="geändert"/>; the names follow the ids.</summary>
    private static string Zeile(int id, int mitarbeiter, int projekt, int kunde, int leistung, string geändert, string beginn = "2024-03-04 08:00:00", string ende = "2024-03-04 10:00:00", string beschreibung = "") =>
        $"{id};{mitarbeiter};{projekt};{kunde};{leistung};;85,00;{geändert};{geändert};;{beginn};{ende};0;0;0;0;;;;1;Mitarbeiter {mitarbeiter};Projekt {projekt};Kunde {kunde};Leistung {leistung};;{beschreibung}";

    /// <summary>
    /// Writes the header followed by the given rows and returns the path, so the call can be passed
    /// straight to an import.
    /// </summary>
    private string Datei(params string[] zeilen)
    {
        File.WriteAllLines(datei, [Kopf, .. zeilen]);
        return datei;
    }

    private static ParameterFürCsvImport Parameter(string pfad)
    {
        var parameter = Object.NewObject<ParameterFürCsvImport>()!;
        parameter.DateipfadZurCSVDatei = pfad;
        return parameter;
    }

    /// <summary>
    /// Finds the time entry by its Clockodo id. The null-forgiving operator assumes the import
    /// created it.
    /// </summary>
    private static Zeiterfassungseintrag Eintrag(int clockodoId) => Object.ObjectByValue<Zeiterfassungseintrag>("ClockodoId", clockodoId)!;

    private static void ZeiterfassungseinträgeImportieren(string pfad)
    {
        var form = Object.NewObject<VerwaltungVonZeiterfassungseinträge>()!;
        // Every import in these tests is expected to return null.
        Assert.Null(form.VonCsvDateiImportieren(Form(form), Parameter(pfad)));
    }

    /// <summary>Maps Clockodo Mitarbeiter 11, Kunde 31, Projekt 21 and Leistung 41 (rate 90 EUR).</summary>
    private static (Mitarbeiter, Organisation, Aktivität, Tätigkeit) Zuordnen()
    {
        // Stores Max Muster, ACME GmbH, the activity Website under ACME and the task Entwicklung.
        // It then stores the four Clockodo mapping rows that tie ids 11, 31, 21 and 41 to them.
        var m = Object.NewObject<Mitarbeiter>()!;
        (m.Vorname, m.Nachname) = ("Max", "Muster");
        m.WriteToDatabase();
        var o = Object.NewObject<Organisation>()!;
        (o.Name, o.Kurzform) = ("ACME GmbH", "ACME");
        o.WriteToDatabase();
        var a = Object.NewObject<Aktivität>()!;
        (a.Bezeichnung, a.Organisation) = ("Website", o);
        a.WriteToDatabase();
        var t = Object.NewObject<Tätigkeit>()!;
        (t.Bezeichnung, t.StundensatzInEUR) = ("Entwicklung", 90m);
        t.WriteToDatabase();
        var cm = Object.NewObject<ClockodoMitarbeiter>()!;
        (cm.ClockodoId, cm.Mitarbeiter) = (11, m);
        cm.WriteToDatabase();
        var ck = Object.NewObject<ClockodoKunde>()!;
        (ck.ClockodoId, ck.Organisation) = (31, o);
        ck.WriteToDatabase();
        var cp = Object.NewObject<ClockodoProjekt>()!;
        (cp.ClockodoId, cp.Aktivität) = (21, a);
        cp.WriteToDatabase();
        var cl = Object.NewObject<ClockodoLeistung>()!;
        (cl.ClockodoId, cl.Tätigkeit) = (41, t);
        cl.WriteToDatabase();
        return (m, o, a, t);
    }

    [Fact]
    public void DateiVerkleinernKeepsTheHeaderAndTheRowsChangedSinceTheNewestImportWithTheirFollowUpLines()
    {
        // The newest imported entry was changed at 25 March 2024, 12:30. Rows are kept or dropped
        // by comparing their change time with this one.
        var importiert = Object.NewObject<Zeiterfassungseintrag>()!;
        importiert.ClockodoLetzteänderungutc = new DateTime(2024, 3, 25, 12, 30, 0);
        importiert.WriteToDatabase();
        // The change time equals the newest import, so this row is kept. Its description opens a
        // quote that the line "Zeilen\"" closes, so that line belongs to the row.
        var gleich = Zeile(2, 11, 21, 31, 41, "2024-03-25 12:30:00", beschreibung: "\"zwei");
        var neuer = Zeile(4, 11, 21, 31, 41, "2024-04-01 09:00:00");
        // The order is: an older row whose quote runs on into "Folgezeile alt\"", the kept row and
        // its follow-up line, a row with an empty change time, an empty line, and a newer row.
        Datei(Zeile(1, 11, 21, 31, 41, "2024-03-04 10:00:00", beschreibung: "\"alt"), "Folgezeile alt\"", gleich, "Zeilen\"", Zeile(3, 11, 21, 31, 41, ""), "", neuer);

        FileHelper.DateiVerkleinern(datei);

        // The older row is dropped together with its follow-up line, and so are the row with no
        // change time and the empty line.
        Assert.Equal([Kopf, gleich, "Zeilen\"", neuer], File.ReadAllLines(datei));
    }

    [Theory]
    [InlineData("Kunden", "31 Kunde 31, 32 Kunde 32")]
    [InlineData("Projekte", "21 Projekt 21, 22 Projekt 22")]
    [InlineData("Mitarbeiter", "11 Mitarbeiter 11, 12 Mitarbeiter 12")]
    [InlineData("Leistungen", "41 Leistung 41, 42 Leistung 42")]
    public void StammdatenImportCreatesOneRowPerNewClockodoIdAndNothingOnASecondRun(string liste, string erwartet)
    {
        // Rows changed before 2024 are left out of a first import (no time entry imported yet).
        string[] zeilen = [Zeile(1, 11, 21, 31, 41, "2024-03-04 10:00:00"), Zeile(2, 11, 21, 31, 41, "2024-03-05 10:00:00"),
                           Zeile(3, 12, 22, 32, 42, "2024-03-06 10:00:00"), Zeile(4, 13, 23, 33, 43, "2023-12-01 09:00:00")];
        // Picks the management form that matches the list name and returns its rows as sorted "id
        // name" pairs.
        string Importieren(string pfad)
        {
            Object form = liste switch
            {
                "Kunden" => Object.NewObject<VerwaltungVonClockodoKunden>()!,
                "Projekte" => Object.NewObject<VerwaltungVonClockodoProjekte>()!,
                "Mitarbeiter" => Object.NewObject<VerwaltungVonClockodoMitarbeiter>()!,
                _ => Object.NewObject<VerwaltungVonClockodoLeistungen>()!
            };
            // Goes through dynamic because the four forms share the method name but the code names
            // no common type that declares it.
            Assert.Null(((dynamic)form).VonCsvDateiImportieren(Form(form), Parameter(pfad)));
            // Reads the list property by name, for example "ClockodoKunden" for "Kunden".
            var rows = (IEnumerable<dynamic>)form.GetType().GetProperty("Clockodo" + liste)!.GetValue(form)!;
            // Sorted, so the order the import stores rows in does not matter. Kunden, for example,
            // gives "31 Kunde 31, 32 Kunde 32".
            return string.Join(", ", rows.Select(x => $"{x.ClockodoId} {x.Name}").Order());
        }

        // Rows 1 and 2 carry the same ids, yet only one row per id appears. In the second run, the
        // Replace calls match " 11;" with its leading space, so only the name fields such as
        // "Mitarbeiter 11;" become "Mitarbeiter 11 neu;" while the id columns stay as they are.
        Assert.Equal(erwartet, Importieren(Datei(zeilen)));
        // A second run, even with a name changed in Clockodo, leaves the rows as they are.
        Assert.Equal(erwartet, Importieren(Datei([.. zeilen.Select(x => x.Replace(" 11;", " 11 neu;").Replace(" 21;", " 21 neu;").Replace(" 31;", " 31 neu;").Replace(" 41;", " 41 neu;"))])));
    }

    [Fact]
    public void ZeiterfassungseinträgeImportCreatesOneEntryPerMappedRow()
    {
        var (m, o, a, t) = Zuordnen();

        // Row 1002's description is quoted, holds a semicolon and runs on into the line
        // "Agenda\"". Row 1003 has an empty end time.
        ZeiterfassungseinträgeImportieren(Datei(
            Zeile(1001, 11, 21, 31, 41, "2024-03-04 10:00:00", "2024-03-04 08:00:00", "2024-03-04 10:00:00", "Login-Seite"),
            Zeile(1002, 11, 21, 31, 41, "2024-03-25 12:30:00", "2024-03-25 11:00:00", "2024-03-25 12:30:00", "\"Workshop; Teil 1"), "Agenda\"",
            Zeile(1003, 11, 21, 31, 41, "2024-03-26 09:00:00", "2024-03-26 09:00:00", "")));

        // Three entries: the continuation line "Agenda\"" does not become an entry of its own.
        Assert.Equal(3, Object.AllObjects<Zeiterfassungseintrag>().Count);
        var eintrag = Eintrag(1001);
        Assert.Equal((m.Id, o.Id, a.Id, t.Id), (eintrag.Mitarbeiter?.Id, eintrag.Organisation?.Id, eintrag.Aktivität?.Id, eintrag.Tätigkeit?.Id));
        // 08:00 to 10:00 is 2 hours or 120 minutes, and 2 × 90 EUR gives 180.
        Assert.Equal((new DateTime(2024, 3, 4, 8, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), 2m, 120m, 180m, "Login-Seite"),
            (eintrag.Beginn, eintrag.Ende, eintrag.DauerInStunden, eintrag.DauerInMinuten, eintrag.WertInEUR, eintrag.Tätigkeitsdetails));
        // 11:00 to 12:30 is 1.5 hours or 90 minutes. The semicolon inside the quotes is kept as
        // text, and the two physical lines are joined with Environment.NewLine.
        Assert.Equal((1.5m, 90m, "Workshop; Teil 1" + Environment.NewLine + "Agenda", new DateTime(2024, 3, 25, 12, 30, 0)),
            (Eintrag(1002).DauerInStunden, Eintrag(1002).DauerInMinuten, Eintrag(1002).Tätigkeitsdetails, Eintrag(1002).ClockodoLetzteänderungutc));
        // A row without an end time is still running: it ends now (the entry keeps whole minutes).
        Assert.InRange(Eintrag(1003).Ende!.Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
    }

    [Fact]
    public void ZeiterfassungseinträgeReImportUpdatesTheEntryInsteadOfDoublingIt()
    {
        Zuordnen();
        ZeiterfassungseinträgeImportieren(Datei(
            Zeile(1001, 11, 21, 31, 41, "2024-03-04 10:00:00"),
            Zeile(1002, 11, 21, 31, 41, "2024-03-25 12:30:00", "2024-03-25 11:00:00", "2024-03-25 12:30:00", "Workshop")));
        // The database id is kept, so the second import can be shown to update this entry rather
        // than replace it.
        var id = Eintrag(1002).Id;

        // Same Clockodo id 1002 with a later change time, a new end of 13:00 and a new
        // description.
        ZeiterfassungseinträgeImportieren(Datei(
            Zeile(1001, 11, 21, 31, 41, "2024-03-04 10:00:00"),
            Zeile(1002, 11, 21, 31, 41, "2024-03-26 08:00:00", "2024-03-25 11:00:00", "2024-03-25 13:00:00", "Workshop, länger")));

        // Still two entries, not four: a Clockodo id that is already stored is updated.
        Assert.Equal(2, Object.AllObjects<Zeiterfassungseintrag>().Count);
        var eintrag = Eintrag(1002);
        // 11:00 to 13:00 now gives 2 hours, and the database id is unchanged.
        Assert.Equal((id, 2m, "Workshop, länger", new DateTime(2024, 3, 26, 8, 0, 0)), (eintrag.Id, eintrag.DauerInStunden, eintrag.Tätigkeitsdetails, eintrag.ClockodoLetzteänderungutc));
    }

    [Fact]
    public void ZeiterfassungseinträgeImportSkipsRowsThatAreNotMapped()
    {
        var (_, _, a, _) = Zuordnen();
        // Projekt 22 is mapped, but to no activity.
        var ohneAktivität = Object.NewObject<ClockodoProjekt>()!;
        ohneAktivität.ClockodoId = 22;
        ohneAktivität.WriteToDatabase();
        // Leistung 42 carries the activity a. Row 6, whose Projekt 22 has no activity, takes its
        // activity from here.
        var leistungMitAktivität = Object.NewObject<ClockodoLeistung>()!;
        (leistungMitAktivität.ClockodoId, leistungMitAktivität.Tätigkeit, leistungMitAktivität.Aktivität) = (42, Object.AllObjects<Tätigkeit>()[0], a);
        leistungMitAktivität.WriteToDatabase();

        // For row 5, Zeile yields a text starting "5;". Slicing off those two characters and
        // prefixing ";" leaves the Id field empty.
        ZeiterfassungseinträgeImportieren(Datei(
            Zeile(1, 12, 21, 31, 41, "2024-03-04 10:00:00"), // Mitarbeiter not mapped
            Zeile(2, 11, 21, 32, 41, "2024-03-04 10:00:00"), // Kunde not mapped
            Zeile(3, 11, 21, 31, 43, "2024-03-04 10:00:00"), // Leistung not mapped
            Zeile(4, 11, 22, 31, 41, "2024-03-04 10:00:00"), // neither Projekt nor Leistung has an Aktivität
            ";" + Zeile(5, 11, 21, 31, 41, "2024-03-04 10:00:00")[2..], // no Id
            Zeile(6, 11, 22, 31, 42, "2024-03-04 10:00:00"))); // the Leistung's Aktivität stands in

        var eintrag = Assert.Single(Object.AllObjects<Zeiterfassungseintrag>());
        // Only row 6 is imported, and it gets the Leistung's activity.
        Assert.Equal((6, a.Id), (eintrag.ClockodoId, eintrag.Aktivität?.Id));
    }

    [Fact]
    public void AlsCsvDateiExportierenWritesTheListToATempFileAndAsksTheDesktopToOpenIt()
    {
        Zuordnen();
        // Here the quotes enclose the whole description, so the semicolon inside stays part of the
        // field.
        ZeiterfassungseinträgeImportieren(Datei(Zeile(1002, 11, 21, 31, 41, "2024-03-25 12:30:00", "2024-03-25 11:00:00", "2024-03-25 12:30:00", "\"Workshop; Teil 1\"")));
        var form = Object.NewObject<VerwaltungVonZeiterfassungseinträge>()!;
        form.AlleAnzeigen = true;
        // The desktop's opener, xdg-open, stands in here and notes the file it is asked to open.
        var ordner = Path.GetDirectoryName(datei)!;
        var geöffnet = Path.Combine(ordner, "geöffnet");
        // The script writes the path to a ".neu" file and only then renames it. The polling below
        // therefore never reads a half-written note.
        File.WriteAllText(Path.Combine(ordner, "xdg-open"), $"#!/bin/sh\necho \"$1\" > '{geöffnet}.neu' && mv '{geöffnet}.neu' '{geöffnet}'\n");
        // The script must be executable for the PATH lookup to run it.
        File.SetUnixFileMode(Path.Combine(ordner, "xdg-open"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var path = Environment.GetEnvironmentVariable("PATH");
        // The folder is put first on PATH, so this script is found before any xdg-open installed
        // on the system.
        Environment.SetEnvironmentVariable("PATH", ordner + Path.PathSeparator + path);
        try
        {
            Assert.Null(form.AlsCsvDateiExportieren(Form(form)));
        }
        finally
        {
            // PATH is restored in finally even if the export throws.
            Environment.SetEnvironmentVariable("PATH", path);
        }

        // Waits up to 50 × 100 ms, about 5 seconds, because the script may finish after the export
        // call has returned.
        for (var i = 0; i < 50 && !File.Exists(geöffnet); i++) Thread.Sleep(100);
        var export = File.ReadAllText(geöffnet).Trim();
        // The directory is compared with a separator appended, because Path.GetTempPath ends with
        // one.
        Assert.Equal((Path.GetTempPath(), true), (Path.GetDirectoryName(export) + Path.DirectorySeparatorChar, Path.GetFileName(export).StartsWith("Track_")));
        // Read as code page 1252. This needs the provider registered in the constructor.
        var zeilen = File.ReadAllLines(export, Encoding.GetEncoding(1252));
        File.Delete(export);
        // In de-DE, 1.5 hours is written "1,5" and the times as "25.03.2024 11:00:00". The
        // description keeps its quotes because it contains the separator.
        Assert.Equal(["Mitarbeiter;Organisation;Aktivität;Tätigkeit;Tätigkeitsdetails;Jahr;Monat;Tag;Datum;Start;Ende;DauerInStunden;DauerInMinuten",
                      "Max Muster;ACME;Website;Entwicklung;\"Workshop; Teil 1\";2024;3;25;2024-03-25;25.03.2024 11:00:00;25.03.2024 12:30:00;1,5;90"],
            zeilen);
    }
}
