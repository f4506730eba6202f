/*
 * Tests for working-time models, their weekday target hours and time slots, target-hour queries,
 * and the daily working-day rows with the hour account. The internal static helpers build the data
 * through the same form actions a user takes, reloading objects between saves. The helpers cover
 * employees, models, holidays, approved vacation and plain bookings. Max() gives an employee who
 * works Monday to Friday, 8 hours a day. Dates are counted from Montag.
 */
using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Tests;

/// <summary>Working-time model (Arbeitszeitmodell, weekdays, time slots) and working days (Arbeitstag); its fixture helpers serve JahresabwesenheitenTests and AbwesenheitTests too.</summary>
public class ArbeitszeitTests : ModelTest
{
    /// <summary>
    /// 3 March 2025 is a Monday, and later dates are offsets from it.
    /// </summary>
    private static readonly DateTime Montag = new(2025, 3, 3);

    /// <summary>
    /// The employee number comes from the Id, so each one is unique. The entry date lies before the
    /// models' start of 2025-01-01.
    /// </summary>
    internal static Mitarbeiter Mitarbeiter(string vorname, string? fremdorganisation = null, DateTime? ausgetretenAm = null)
    {
        var mitarbeiter = Object.NewObject<Mitarbeiter>();
        mitarbeiter.Vorname = vorname;
        mitarbeiter.Nachname = "Muster";
        mitarbeiter.Personalnummer = "P" + mitarbeiter.Id;
        mitarbeiter.Fremdorganisation = fremdorganisation;
        mitarbeiter.EingetretenAm = new DateTime(2024, 1, 1);
        mitarbeiter.AusgetretenAm = ausgetretenAm;
        mitarbeiter.WriteToDatabase();
        return mitarbeiter;
    }

    /// <summary>As a user does it: a model from the employee's list, 08:00–12:00 and 13:00–17:00 on the given weekdays (1 = Monday), each form saved.</summary>
    internal static Arbeitszeitmodell Modell(Mitarbeiter mitarbeiter, params int[] wochentage)
    {
        var form = Form(mitarbeiter);
        Assert.Null(mitarbeiter.ArbeitszeitmodellInArbeitszeitmodelleAnlegen(form));
        var modell = (Arbeitszeitmodell)form.SelectedRow("Arbeitszeitmodelle")!;
        modell.GültigVon = new DateTime(2025, 1, 1);
        modell.WriteToDatabase();
        // Only weekday rows whose Index is in the list get the two slots. The other days keep 0
        // hours.
        foreach (var tag in modell.Wochentagssollarbeitsstunden.Where(x => wochentage.Contains(x.Wochentag.Index!.Value)))
        {
            foreach (var (von, bis) in new[] { (8, 12), (13, 17) })
            {
                var tagForm = Form(tag);
                tag.ZeitabschnittInZeitabschnitteAnlegen(tagForm);
                var abschnitt = Object.ObjectById<Zeitabschnitt>(tagForm.SelectedRow("Zeitabschnitte")!.Id)!;
                abschnitt.Von = TimeSpan.FromHours(von);
                abschnitt.Bis = TimeSpan.FromHours(bis);
                abschnitt.WriteToDatabase();
            }
            // The day row is reloaded and saved after its slots exist, and the model is treated
            // the same way. The returned model is then read back once more.
            Object.ObjectById<Wochentagssollarbeitsstunde>(tag.Id)!.WriteToDatabase();
        }
        modell = Object.ObjectById<Arbeitszeitmodell>(modell.Id)!;
        modell.WriteToDatabase();
        return Object.ObjectById<Arbeitszeitmodell>(modell.Id)!;
    }

    internal static Mitarbeiter Max()
    {
        var max = Mitarbeiter("Max");
        Modell(max, 1, 2, 3, 4, 5);
        // Reloaded so the returned employee includes the model just added.
        return Object.ObjectById<Mitarbeiter>(max.Id)!;
    }

    internal static void Feiertag(DateTime datum)
    {
        var feiertag = Object.NewObject<Feiertag>();
        feiertag.Bezeichnung = "Feiertag";
        feiertag.Datum = datum;
        feiertag.WriteToDatabase();
    }

    /// <summary>An approved absence of a type that lowers the target hours.</summary>
    internal static Abwesenheit Urlaub(Mitarbeiter mitarbeiter, DateTime von, DateTime? bis = null)
    {
        // Creates a new absence type on each call.
        var art = Object.NewObject<Abwesenheitsart>();
        art.Bezeichnung = "Urlaub";
        art.Typ = AbwesenheitsartstypBase.Urlaub;
        art.WriteToDatabase();
        var abwesenheit = Object.NewObject<Abwesenheit>();
        abwesenheit.Mitarbeiter = mitarbeiter;
        abwesenheit.Art = art;
        abwesenheit.VonDatum = von;
        // A null end is used for a one-day absence.
        abwesenheit.BisDatum = bis;
        abwesenheit.Status = AbwesenheitsstatusBase.Genehmigt;
        abwesenheit.WriteToDatabase();
        return abwesenheit;
    }

    /// <summary>
    /// The entry starts and ends on the same date, and has no activity or task.
    /// </summary>
    private static void Buchung(Mitarbeiter mitarbeiter, DateTime beginn, int stunden)
    {
        var eintrag = Object.NewObject<Zeiterfassungseintrag>();
        eintrag.Mitarbeiter = mitarbeiter;
        eintrag.BeginnDatum = beginn.Date;
        eintrag.BeginnUhrzeit = beginn.TimeOfDay;
        eintrag.EndeDatum = beginn.Date;
        eintrag.EndeUhrzeit = beginn.TimeOfDay + TimeSpan.FromHours(stunden);
        eintrag.WriteToDatabase();
    }

    /// <summary>
    /// Sorted by date so asserts can compare the days position by position.
    /// </summary>
    private static List<Arbeitstag> Arbeitstage(Mitarbeiter mitarbeiter) =>
        Arbeitstag.AllObjects(mitarbeiter.Id).OrderBy(x => x.Datum).ToList();

    /// <summary>
    /// Five days of 8 hours give 40 hours and 30 vacation days. Four days give 32 hours and 30 × 4
    /// / 5 = 24 days, while the standard entitlement stays 30.
    /// </summary>
    [Theory]
    [InlineData(new[] { 1, 2, 3, 4, 5 }, 40, 5, 30)]
    [InlineData(new[] { 1, 2, 3, 4 }, 32, 4, 24)]
    public void ModelComputesTargetHoursFromTheTimeSlots(int[] wochentage, int woche, int arbeitstage, int urlaub)
    {
        var modell = Modell(Mitarbeiter("Max"), wochentage);

        var tage = modell.Wochentagssollarbeitsstunden.OrderBy(x => x.Wochentag.Index).ToList();
        Assert.Equal(7, tage.Count);
        Assert.Equal(Enumerable.Range(1, 7).Select(i => (decimal?)(wochentage.Contains(i) ? 8 : 0)), tage.Select(x => x.SollArbeitsstunden));
        Assert.Equal(woche, modell.Wochensollarbeitsstunden);
        Assert.Equal(arbeitstage, modell.AnzahlArbeitstage);
        Assert.Equal(urlaub, modell.VertraglicherJahresurlaubsanspruch);
        Assert.Equal(30, modell.Standardjahresurlaubsanspruch);
    }

    [Fact]
    public void ReversedTimeSlotHasNoDuration()
    {
        var abschnitt = Object.NewObject<Zeitabschnitt>();
        abschnitt.Von = TimeSpan.FromHours(17);
        abschnitt.Bis = TimeSpan.FromHours(8);
        // A slot that ends before it starts has no duration rather than a negative one, and 17:00
        // to 19:00 gives 2.
        Assert.Null(abschnitt.DauerInStunden);
        abschnitt.Bis = TimeSpan.FromHours(19);
        Assert.Equal(2, abschnitt.DauerInStunden);
    }

    [Fact]
    public void TargetHoursCountOnlyTheOverlapOnWorkingDaysWithoutHolidays()
    {
        var max = Max();
        // This makes Tuesday a holiday.
        Feiertag(Montag.AddDays(1));

        // 10:00 to 14:00 overlaps 10–12 and 13–14, which is 3 hours. A null end counts the whole
        // day, 8 hours. The week up to the next Monday has 4 working days × 8 = 32, with the
        // Tuesday holiday and the weekend excluded.
        Assert.Equal(3, max.GetSollstunden(Montag.AddHours(10), Montag.AddHours(14)));
        Assert.Equal(8, max.GetSollstunden(Montag, null));
        Assert.Equal(0, max.GetSollstunden(Montag.AddDays(1), null));
        Assert.Equal(32, max.GetSollstunden(Montag, Montag.AddDays(7)));
        Assert.Equal(4, max.GetArbeitstage(Montag, Montag.AddDays(7)));
        Assert.False(max.IstArbeitstag(Montag.AddDays(5)));
        Assert.True(max.IstArbeitstag(Montag));
    }

    [Fact]
    public void ArbeitstageAktualisierenCreatesEachDayWithTargetBookedAndDeviation()
    {
        var max = Max();
        Buchung(max, Montag.AddHours(8), 9);
        Urlaub(max, Montag.AddDays(2));
        max.ArbeitstageVon = Montag;
        max.ArbeitstageBis = Montag.AddDays(6);

        Assert.Null(max.ArbeitstageAktualisieren(Form(max)));
        // A second run still yields exactly one row per day.
        Assert.Null(max.ArbeitstageAktualisieren(Form(max)));

        var tage = Arbeitstage(max);
        Assert.Equal(Enumerable.Range(0, 7).Select(i => Montag.AddDays(i)), tage.Select(x => x.Datum!.Value));
        // The vacation lowers Wednesday's target to 0.
        Assert.Equal(new decimal?[] { 8, 8, 0, 8, 8, 0, 0 }, tage.Select(x => x.SollStunden));
        Assert.Equal(new decimal?[] { 9, 0, 0, 0, 0, 0, 0 }, tage.Select(x => x.IstStunden));
        // Each deviation is booked minus target. The account sums to 1 − 8 − 8 − 8 = −23.
        Assert.Equal(new decimal?[] { 1, -8, 0, -8, -8, 0, 0 }, tage.Select(x => x.AbweichungInStunden));
        max = Object.ObjectById<Mitarbeiter>(max.Id)!;
        Assert.Equal(-23, max.Stundenkonto);

        max.StundenkontoanpassungInStundenkontoanpassungenAnlegen(Form(max));
        var anpassung = Object.AllObjects<Stundenkontoanpassung>().Single();
        anpassung.Stunden = 10;
        anpassung.GültigAb = new DateTime(2025, 1, 1);
        anpassung.WriteToDatabase();
        // The adjustment of 10 hours valid from 2025-01-01 lifts the account to −13.
        Assert.Equal(-13, Object.ObjectById<Mitarbeiter>(max.Id)!.Stundenkonto);
    }

    [Fact]
    public void ArbeitstageAktualisierenInTheFutureReportsNoWorkingDays()
    {
        var max = Max();
        max.ArbeitstageVon = DateTime.Today.AddDays(1);
        max.ArbeitstageBis = DateTime.Today.AddDays(7);

        // Days in the future create no rows, and the action returns this message.
        Assert.Equal("Es wurden keine Arbeitstage angelegt.", max.ArbeitstageAktualisieren(Form(max)));
        Assert.Empty(Arbeitstage(max));
    }

    [Fact]
    public void VerwaltungVonArbeitstageSelectsAllowedEmployeesAndUpdatesTheirDays()
    {
        var max = Max();
        var fremd = Mitarbeiter("Xaver", fremdorganisation: "ACME");
        // Yvonne left before March, so no selection ever includes her.
        Mitarbeiter("Yvonne", ausgetretenAm: new DateTime(2024, 6, 30));
        var verwaltung = Object.NewObject<VerwaltungVonArbeitstage>();
        verwaltung.Von = new DateTime(2025, 3, 1);
        verwaltung.Bis = new DateTime(2025, 3, 31);
        verwaltung.WriteToDatabase();
        VerwaltungVonArbeitstage Neu() => Object.ObjectById<VerwaltungVonArbeitstage>(verwaltung.Id)!;

        Assert.Null(verwaltung.AlleMitarbeiterSelektieren(Form(verwaltung)));
        // Selecting a second time adds no duplicates.
        Neu().AlleMitarbeiterSelektieren(Form(verwaltung));
        Assert.Equal(new[] { max.Id }, Neu().Mitarbeiterverweise.Select(x => x.Mitarbeiter.Id));

        verwaltung = Neu();
        verwaltung.AuchFremd = true;
        // AuchFremd also selects Xaver, who works for an outside organisation.
        verwaltung.AlleMitarbeiterSelektieren(Form(verwaltung));
        Assert.Equal(new[] { max.Id, fremd.Id }, Neu().Mitarbeiterverweise.Select(x => x.Mitarbeiter.Id).Order());

        Assert.Null(Neu().ArbeitstageAktualisieren(Form(verwaltung)));
        Assert.Equal(31, Arbeitstage(max).Count);
        // March 2025 has 31 days and 21 weekdays. Xaver has no model, so the sum is Max's 21 × 8 =
        // 168.
        Assert.Equal(21 * 8, Neu().SummeSollStunden);

        Assert.Null(Neu().KeineMitarbeiterSelektieren(Form(verwaltung)));
        Assert.Empty(Neu().Mitarbeiterverweise);
    }

    [Fact]
    public void MeineArbeitstageUpdatesTheDaysOfTheOwnEmployee()
    {
        var max = Max();
        var meine = Object.OwnObject<MeineArbeitstage>()!;
        // Before any user exists there is no own object.
        Assert.Null(meine);

        var user = Benutzer();
        meine = Object.OwnObject<MeineArbeitstage>()!;
        meine.Von = Montag;
        meine.Bis = Montag.AddDays(6);
        Assert.Null(meine.ArbeitstageAktualisieren(Form(meine)));
        // With no configuration linking the user to an employee, the update creates nothing.
        Assert.Empty(Arbeitstage(max));

        var konfiguration = Object.NewObject<BenutzerspezifischeKonfiguration>();
        konfiguration.Owner = user;
        konfiguration.Mitarbeiter = max;
        konfiguration.WriteToDatabase();
        Assert.Null(meine.ArbeitstageAktualisieren(Form(meine)));
        Assert.Equal(7, Arbeitstage(max).Count);
        Assert.Equal(40, meine.SummeSollStunden);
        // There are no bookings, so the account is minus the 40 target hours of the week.
        Assert.Equal(-40, meine.Stundenkonto);
    }
}
