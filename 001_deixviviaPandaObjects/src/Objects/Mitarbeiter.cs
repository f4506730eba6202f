/*
 * Represents one Mitarbeiter record: it loads lists of them, works out planned and booked hours
 * per day, and rebuilds the stored Arbeitstag rows. Each list query starts with "where 1=1" and
 * appends filter fragments from small static builders. A builder returns null to add nothing,
 * because a null interpolates as an empty string, or returns an "and (...)" clause. Planned hours
 * per day come from the Arbeitszeitmodell valid on that date, its weekday entry, the IstFeiertag
 * check and approved absences. ArbeitstageAktualisieren stores a date range in two fields and then
 * runs arbeitstageAktualisieren through admin.Await, which reads those fields. The Changed
 * handlers keep Anzeige, the supervisors, Ausgetreten and the colours in line with the edited
 * fields.
 */
using System.ComponentModel;
using System.Linq;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Scripts;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects;

/// <summary>
/// The two nullable range fields below are written only by ArbeitstageAktualisieren and read only
/// by arbeitstageAktualisieren. They must be set before admin.Await runs the worker, and a null in
/// either one means the range is open on that side.
/// </summary>
public class Mitarbeiter : MitarbeiterBase, IMitarbeiter
{
    /// <summary>
    /// Am <see cref="arbeitstageAktualisierenVon"/> beginnend wird der Arbeitstag aktualisiert.
    /// </summary>
    private DateTime? arbeitstageAktualisierenVon = null;
    /// <summary>
    /// Am <see cref="arbeitstageAktualisierenBis"/> endend wird der Arbeitstag aktualisiert.
    /// </summary>
    private DateTime? arbeitstageAktualisierenBis = null;

    public DateTime GetErsterArbeitstag()
    {
        // If the booking query fails this is null, and getMinDatum treats null the same as having
        // no bookings.
        var tageMitArbeitszeiten = getTageMitArbeitszeiten();
        return getErsterArbeitstag(tageMitArbeitszeiten);
    }

    public decimal? GetMonatssummeGebuchteStundenFakturierbar()
    {
        // Adds up DauerInStunden of this employee's bookings in the current calendar month,
        // counting only rows with Fakturierbar=1. SQL sum returns null when no row matches, so the
        // result can be null rather than 0.
        var query = $"""
            select
                sum(x.{Attributes.Zeiterfassungseintrag.DauerInStunden})
            from
                {Entities.Zeiterfassungseintrag} x
            where
                1=1
                {getBedingungen()}
                and x.{Attributes.Zeiterfassungseintrag.Fakturierbar}=1
            """;
        return Database.ExecuteScalarDecimal(query);
    }

    public decimal? GetMonatssummeGebuchteStunden()
    {
        // Does the same month sum as the Fakturierbar variant, but without the Fakturierbar
        // filter.
        var query = $"""
            select
                sum(x.{Attributes.Zeiterfassungseintrag.DauerInStunden})
            from
                {Entities.Zeiterfassungseintrag} x
            where
                1=1
                {getBedingungen()}
            """;
        return Database.ExecuteScalarDecimal(query);
    }

    private string getBedingungen()
    {
        DateTime now = DateTime.Now;
        // In a month with 30 days, von is day 1 at midnight and bis is day 30. A booking must both
        // begin on or after von and end on or before bis.
        var von = new DateTime(now.Year, now.Month, 1);
        var bis = von.AddMonths(1).AddDays(-1);

        return $"""
                and x.{Attributes.Zeiterfassungseintrag.EndeDatum}<='{bis:yyyy-MM-dd}'
                and x.{Attributes.Zeiterfassungseintrag.BeginnDatum}>='{von:yyyy-MM-dd}'
                and x.{Attributes.Zeiterfassungseintrag.Mitarbeiter}={Id}
                """;
    }

    public static IList<Mitarbeiter> AllObjects(Kalenderjahr kalenderjahr, bool? auchFremd)
    {
        // For year N, von is the first of January of N and bis is the first of January of N+1, so
        // bis is exclusive. Both stay null when the year or its Jahreszahl is missing, and then no
        // date filter is added.
        var von = kalenderjahr?.Jahreszahl == null ? (DateTime?)null : new DateTime(kalenderjahr.Jahreszahl.Value, 1, 1);
        var bis = kalenderjahr?.Jahreszahl == null ? null : von?.AddYears(1);

        var query = $"""
            select
                {GetColumnNamesAsString("x")}
            from
                {Entities.Mitarbeiter} x
            where
                1=1
                {getVonCondition(von)}
                {getBisCondition(bis)}
                {getAuchFremdBedingung(auchFremd)}
            order by
                x.{Attributes.Mitarbeiter.Anzeige}
            """;
        return ObjectsUsingSql<Mitarbeiter>(query);
    }

    public static IList<Mitarbeiter> AllObjects(string suchbegriff, Abteilung abteilung, DateTime? von, DateTime? bis, bool? auchFremd, bool? auchAusgetretene)
    {
        var query = $"""
            select
                {GetColumnNamesAsString("x")}
            from
                {Entities.Mitarbeiter} x
            where
                1=1
                {getSuchbegriffBedingung(suchbegriff)}
                {getAbteilungBedingung(abteilung)}
                {getVonCondition(von)}
                {getBisCondition(bis)}
                {getAuchFremdBedingung(auchFremd)}
                {getAuchAusgetreteneBedingung(auchAusgetretene)}
            order by
                x.{Attributes.Mitarbeiter.Nachname},
                x.{Attributes.Mitarbeiter.Vorname},
                x.{Attributes.Mitarbeiter.Personalnummer}
            """;
        return ObjectsUsingSql<Mitarbeiter>(query);
    }

    private static string? getVonCondition(DateTime? von)
    {
        // Keeps employees who have not left, or who left strictly after von. Someone who left
        // exactly on von is excluded.
        return von == null
            ? null
            : $"""
            and (
                x.{Attributes.Mitarbeiter.AusgetretenAm} is null
                or x.{Attributes.Mitarbeiter.AusgetretenAm}>'{von.Value:yyyy-MM-dd}'
            )
            """;
    }

    private static string? getBisCondition(DateTime? bis)
    {
        // Keeps employees with no entry date, or whose entry is strictly before bis. Combined with
        // the von clause, this selects everyone employed at some point in the half-open range from
        // von to bis.
        return bis == null
            ? null
            : $"""
            and (
                x.{Attributes.Mitarbeiter.EingetretenAm} is null
                or x.{Attributes.Mitarbeiter.EingetretenAm}<'{bis.Value:yyyy-MM-dd}'
            )
            """;
    }

    public bool IstArbeitstag(DateTime datum)
    {
        var arbeitszeitmodell = GetArbeitszeitmodellWochentag(datum);
        // A missing weekday entry gives null, and null == 0 is false. So a day without an
        // Arbeitszeitmodell still counts as a working day unless IstFeiertag says otherwise.
        if (arbeitszeitmodell?.SollArbeitsstunden == 0)
            return false;

        if (datum.IstFeiertag())
            return false;

        return true;
    }

    public decimal? GetArbeitstage(DateTime? von, DateTime? bis)
    {
        if (von == null)
            return null;

        // Counts days in the half-open range from von.Date up to datumBis. Without bis, exactly
        // one day is checked. With von on a Monday and bis on the following Wednesday at midnight,
        // Monday and Tuesday are counted.
        var datumBis = bis ?? von.Value.Date.AddDays(1);
        decimal tage = 0;
        for (var datum = von.Value.Date; datum < datumBis; datum = datum.AddDays(1))
        {
            if (IstArbeitstag(datum))
                tage++;
        }
        return tage;
    }

    public decimal? GetSollstunden(DateTime? von, DateTime? bis)
    {
        if (von == null)
            return null;

        // Unlike GetArbeitstage, von keeps its time of day here. That means a partial first day
        // contributes only the hours after that time.
        var datumVon = von.Value;
        var datumBis = bis ?? von.Value.Date.AddDays(1);

        return getSollstunden(datumVon, datumBis);
    }

    public static IList<Mitarbeiter> AllObjectsEigene(Kalenderjahr kalenderjahr)
    {
        // With no year given, the result falls back to the unfiltered list of own employees.
        if (kalenderjahr == null)
            return AllObjectsEigene();

        // Selects own employees whose entry year is at most Jahreszahl and whose leaving year is
        // at least Jahreszahl. This is the same test that RelevantFür applies in memory.
        var query = $"""
            select
                {GetColumnNamesAsString("x")}
            from
                {TableName} x
            where
                1=1
                {getEingetretenCondition(kalenderjahr)}
                {getAusgetretenCondition(kalenderjahr)}
                {getAuchFremdBedingung(false)}
            order by
                x.{Attributes.Mitarbeiter.Anzeige} asc
            """;

        return ObjectsUsingSql(query);
    }

    private static string? getEingetretenCondition(KalenderjahrBase? kalenderjahr)
    {
        return kalenderjahr == null
            ? null
            : $"""
            and (
                x.{Attributes.Mitarbeiter.EingetretenAm} is null
                or year(x.{Attributes.Mitarbeiter.EingetretenAm})<={kalenderjahr.Jahreszahl}
            )
            """;
    }

    private static string? getAusgetretenCondition(KalenderjahrBase? kalenderjahr)
    {
        return kalenderjahr == null
            ? null
            : $"""
            and (
                x.{Attributes.Mitarbeiter.AusgetretenAm} is null
                or year(x.{Attributes.Mitarbeiter.AusgetretenAm})>={kalenderjahr.Jahreszahl}
            )
            """;
    }

    public static IList<Mitarbeiter> AllObjectsEigene()
    {
        // Defines "own" as Fremdorganisation null or empty, matching getAuchFremdBedingung(false).
        var query = $"""
            select
                {GetColumnNamesAsString("x")}
            from
                {TableName} x
            where
                (
                    x.{Attributes.Mitarbeiter.Fremdorganisation} is null
                    or x.{Attributes.Mitarbeiter.Fremdorganisation}=''
                )
            order by
                x.{Attributes.Mitarbeiter.Anzeige} asc
            """;

        return ObjectsUsingSql(query);
    }

    public bool RelevantFür(Kalenderjahr kalenderjahr)
    {
        // kalenderjahr must not be null. If Jahreszahl is null, both year comparisons are false,
        // so only an employee with neither EingetretenAm nor AusgetretenAm counts as relevant.
        if (EingetretenAm != null && !(EingetretenAm.Value.Year <= kalenderjahr.Jahreszahl))
            return false;
        if (AusgetretenAm != null)
            return AusgetretenAm.Value.Year >= kalenderjahr.Jahreszahl;
        return true;
    }

    public Arbeitszeitmodell GetArbeitszeitmodell(DateTime? datum)
    {
        if (datum == null)
            return null;

        // Returns the first model whose validity range includes datum, with both ends inclusive
        // and a null end treated as unbounded. When ranges overlap, the list order decides which
        // model wins.
        return Arbeitszeitmodelle?.FirstOrDefault
            (x =>
                (x.GültigVon == null || x.GültigVon <= datum.Value)
                && (x.GültigBis == null || x.GültigBis >= datum.Value)
            );
    }

    public Wochentagssollarbeitsstunde GetArbeitszeitmodellWochentag(DateTime? datum)
    {
        if (datum == null)
            return null;

        var arbeitszeitmodell = GetArbeitszeitmodell(datum);
        if (arbeitszeitmodell == null)
            return null;

        // Picks the entry of that model whose Wochentag index equals the index Wochentag.GetIndex
        // computes for datum. Null is returned when no model or no matching weekday entry exists.
        return arbeitszeitmodell.Wochentagssollarbeitsstunden?.FirstOrDefault
            (x =>
                x.Wochentag?.Index == Wochentag.GetIndex(datum.Value)
            );
    }

    public override string? ArbeitstageAktualisieren(IObjectAdministration admin)
    {
        return ArbeitstageAktualisieren(admin, ArbeitstageVon, ArbeitstageBis);
    }

    public string? ArbeitstageAktualisieren(IObjectAdministration admin, DateTime? von, DateTime? bis)
    {
        // These assignments must come before admin.Await, because arbeitstageAktualisieren takes
        // its range only from these fields.
        arbeitstageAktualisierenVon = von;
        arbeitstageAktualisierenBis = bis;

        admin.Await(arbeitstageAktualisieren);
        // The result counts as success when Arbeitstage is non-empty after the run. Otherwise the
        // message is returned.
        if (Arbeitstage?.Count > 0)
            return null;

        return "Es wurden keine Arbeitstage angelegt.";
    }

    public override IList<Arbeitszeitmodell> GetArbeitszeitmodelle()
    {
        return Arbeitszeitmodell.AllObjects(Id);
    }

    public override string? GetAnzeigeArbeitstage()
    {
        return Arbeitstage?.Count.ToDisplayStringDe();
    }

    public override IList<Arbeitstag> GetArbeitstage()
    {
        return Arbeitstag.AllObjects(this, ArbeitstageVon, ArbeitstageBis);
    }

    public override decimal? GetSummeSollStunden()
    {
        return Arbeitstag.GetSollStunden(Id);
    }

    public override decimal? GetSummeIstStunden()
    {
        return Arbeitstag.GetIstStunden(Id);
    }

    public override decimal? GetStundenkonto()
    {
        // If Arbeitstag.GetStundenkonto yields null, the whole account is null and the adjustments
        // are dropped. Otherwise they are added to it. For example, 12.5 from Arbeitstag plus an
        // adjustment of -2 gives 10.5.
        var statistik = Arbeitstag.GetStundenkonto(Id);
        var kontoanpassung = Stundenkontoanpassung.GetSummeStunden(DateTime.MaxValue, this);
        if (statistik == null)
            return null;
        return statistik.Value + kontoanpassung;
    }

    public override decimal? GetSummeArbeitstageAbweichungen()
    {
        return Arbeitstage?.Sum(x => x.AbweichungInStunden);
    }

    public override decimal? GetUrlaubskontoInTagen()
    {
        return Jahresmitarbeiterabwesenheiten.GetCurrent(this)?.Resturlaubstage;
    }

    #region Events

    public void PersonalnummerChanged(string previousValue, string newValue)
    {
        updateAnzeige();
    }

    public void AbteilungChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
    {
        // Both supervisors are only filled when they are empty, so switching departments leaves
        // already-set supervisors unchanged.
        updateFachvorgesetzter();
        updateDisziplinarvorgesetzter();
    }
    private void updateDisziplinarvorgesetzter()
    {
        if (Disziplinarvorgesetzter != null)
            return;

        Disziplinarvorgesetzter = Abteilung?.Abteilungsleiter;
    }

    private void updateFachvorgesetzter()
    {
        if (Fachvorgesetzter != null)
            return;

        Fachvorgesetzter = Abteilung?.Abteilungsleiter;
    }

    public void VornameChanged(string previousValue, string newValue)
    {
        updateAnzeige();
    }

    public void NachnameChanged(string previousValue, string newValue)
    {
        updateAnzeige();
    }

    public void FremdorganisationChanged(string previousValue, string newValue)
    {
        updateAnzeige();
    }

    public void AusgetretenAmChanged(DateTime? previousValue, DateTime? newValue)
    {
        updateAusgetreten();
    }

    public void AusgetretenChanged(bool? previousValue, bool? newValue)
    {
        updateColor();
    }
    #endregion

    private static string? getAuchFremdBedingung(bool? auchFremd)
    {
        // When ValueAsBoolean yields true, no filter is added. In every other case, only rows with
        // null or empty Fremdorganisation remain.
        return auchFremd.ValueAsBoolean()
            ? null
            : $"and (x.{Attributes.Mitarbeiter.Fremdorganisation} is null or x.{Attributes.Mitarbeiter.Fremdorganisation}='')";
    }

    private static string? getAuchAusgetreteneBedingung(bool? auchAusgetretene)
    {
        // When ValueAsBoolean yields true, no filter is added. Otherwise only rows with
        // Ausgetreten null or 0 remain.
        return auchAusgetretene.ValueAsBoolean()
            ? null
            : $"and (x.{Attributes.Mitarbeiter.Ausgetreten} is null or x.{Attributes.Mitarbeiter.Ausgetreten}=0)";
    }

    private static string? getAbteilungBedingung(Abteilung abteilung)
    {
        return abteilung == null
            ? null
            : $"and x.{Attributes.Mitarbeiter.Abteilung}={abteilung.Id}";
    }

    private static string? getSuchbegriffBedingung(string suchbegriff)
    {
        // The term passes through ToSqlString before it is checked. A null, empty or
        // whitespace-only term adds no filter, and any other term matches as a substring of Kürzel
        // or Anzeige.
        suchbegriff = suchbegriff?.ToSqlString();
        if (!string.IsNullOrWhiteSpace(suchbegriff))
            return "and ("
                +    $"x.{Attributes.Mitarbeiter.Kürzel} like '%{suchbegriff}%' "
                + $"or x.{Attributes.Mitarbeiter.Anzeige} like '%{suchbegriff}%'"
                + ")";

        return null;
    }

    private void arbeitstageAktualisieren(BackgroundWorker? worker)
    {
        // A failed booking query returns null here, and the method stops before any existing
        // Arbeitstag is deleted. An empty list still continues.
        var tageMitArbeitszeiten = getTageMitArbeitszeiten();
        if (tageMitArbeitszeiten == null)
            return;
        // Existing rows in the requested range are removed first, so that rerunning the same range
        // does not create duplicates.
        Arbeitstag.Löschen(Id, arbeitstageAktualisierenVon, arbeitstageAktualisierenBis);

        // The start defaults to the first working day. The end is capped at today, so no future
        // days are created. With no bookings and no model start dates, von becomes
        // DateTime.MaxValue and the loop below creates nothing.
        var von = arbeitstageAktualisierenVon ?? getErsterArbeitstag(tageMitArbeitszeiten);
        var bis = arbeitstageAktualisierenBis == null
            ? DateTime.Today
            : arbeitstageAktualisierenBis.Value >= DateTime.Today
            ? DateTime.Today : arbeitstageAktualisierenBis.Value;
        
        // diffDays serves only as the denominator for the progress percentage. The loop itself
        // includes both von and bis.
        var diffDays = (bis - von).Days;
        int i = 0;
        for (var datum = von; datum <= bis; datum = datum.AddDays(1))
        {
            worker?.ReportProgress(i++.PercentageFrom(diffDays), $"{Anzeige}: {datum:yyyy-MM-dd}");

            var tagMitArbeitszeit = tageMitArbeitszeiten.FirstOrDefault(x => x.Datum == datum);

            var arbeitstag = NewComposition<Arbeitstag>(Attributes.Arbeitstag.Mitarbeiter);
            arbeitstag.Datum = datum;
            var datumBis = datum.Date.AddDays(1);

            // Planned hours for the day minus the planned hours covered by absences. For example,
            // 8 planned hours with a 4-hour absence gives SollStunden 4. With 5 booked hours,
            // AbweichungInStunden is 5 - 4 = 1.
            arbeitstag.SollStunden = getSollstunden(datum, datumBis) - getSummeStundenAbwesenheiten(datum, datumBis);
            arbeitstag.IstStunden = tagMitArbeitszeit?.DauerInStunden ?? 0;
            arbeitstag.AbweichungInStunden = (arbeitstag.IstStunden ?? 0) - (arbeitstag.SollStunden ?? 0);

            arbeitstag.WriteToDatabase(true);
        }
    }

    /// <summary>
    /// Liefert den ersten Arbeitstag der Mitarbeiterin.
    /// </summary>
    /// <param name="tageMitArbeitszeiten">Tage, die mit Arbeitszeiten gebucht wurden.</param>
    private DateTime getErsterArbeitstag(IList<TagDauer> tageMitArbeitszeiten)
    {
        var erstesDatum = getMinDatum(tageMitArbeitszeiten, Arbeitszeitmodelle);
        // The earliest booking or model start is raised to a fixed lower bound, the same bound the
        // booking query uses. A result of DateTime.MaxValue passes through unchanged.
        return getMaxDatum(erstesDatum, new DateTime(2025, 1, 1));
    }

    private static DateTime getMaxDatum(DateTime datum1, DateTime datum2)
    {
        if (datum1 >= datum2) return datum1;
        return datum2;
    }

    private static DateTime getMinDatum(IList<TagDauer> tagDauerList, IList<Arbeitszeitmodell> modelle)
    {
        // Without bookings, the earliest non-null GültigVon is returned, or DateTime.MaxValue if
        // there is none. With bookings but no dated model, the earliest booking day is returned.
        // Otherwise the earlier of the two is returned, compared by Ticks.
        if (tagDauerList == null || !tagDauerList.Any())
            if (modelle == null || modelle.All(x => x.GültigVon == null))
                return DateTime.MaxValue;
            else
                return modelle.Where(x => x.GültigVon != null).Min(x => x.GültigVon!.Value);

        if (modelle == null || modelle.All(x => x.GültigVon == null))
            return tagDauerList.Min(x => x.Datum);

        return new DateTime
        (
            Math.Min(tagDauerList.Min(x => x.Datum.Ticks), modelle.Where(x => x.GültigVon != null).Min(x => x.GültigVon!.Value.Ticks))
        );
    }

    private decimal getSollstunden(DateTime von, DateTime bis)
    {
        decimal sollarbeitszeit = 0;
        // Splits the range into slices that each end at the next midnight or at bis, whichever
        // comes first. Starting at 18:00 on day 1 and ending at 12:00 on day 3 gives slices of 6,
        // 24 and 12 hours. Slices that start on a holiday are skipped.
        for (var datumDavor = von; datumDavor < bis; datumDavor = datumDavor.Date.AddDays(1))
        {
            var datumHeute = datumDavor.Date.AddDays(1);
            var datumDanach = datumHeute <= bis ? datumHeute : bis;

            if (datumDavor.IstFeiertag())
                continue;

            // The second argument is the length of the slice, not a clock time.
            sollarbeitszeit += GetSollstunden(datumDavor, datumDanach - datumDavor);
        }
        return sollarbeitszeit;
    }

    public decimal GetSollstunden(DateTime datum, TimeSpan endeUhrzeit)
    {
        // Returns 0 on holidays or when there is no weekday entry for the date. Otherwise it adds
        // up the GetÜberschneidung values of the relevant time segments over the window from datum
        // to datum plus endeUhrzeit.
        if (datum.IstFeiertag())
            return 0;

        var arbeitszeitmodell = GetArbeitszeitmodellWochentag(datum);
        if (arbeitszeitmodell == null)
            return 0;

        var zeitabschnitte = arbeitszeitmodell.GetRelevanteZeitabschnitte(datum, datum + endeUhrzeit);
        decimal ergebnis = 0;
        foreach (var zeitabschnitt in zeitabschnitte)
        {
            ergebnis += zeitabschnitt.GetÜberschneidung(datum, datum + endeUhrzeit);
        }
        return ergebnis;
    }

    private decimal? getSummeStundenAbwesenheiten(DateTime? von, DateTime? bis)
    {
        if (von == null)
            return null;

        if (bis == null)
            return null;

        // Loads absences that overlap the window and have the fixed status Id, excluding types
        // whose KeinSollstundenausgleich is set to a non-zero value. Times are included in the
        // comparison, so partial-day absences can match.
        var abwesenheiten = ObjectsUsingSql<Abwesenheit>
        (
            $"""
            select
            	{AbwesenheitBase.GetColumnNamesAsString("x")}
            from
            	{DatabaseTables.Abwesenheit} x
            	inner join Abwesenheitsart aa on aa.Id=x.Art
            	inner join Abwesenheitsstatus aStatus on aStatus.Id=x.Status
            where
            	x.{Attributes.Abwesenheit.Mitarbeiter}={Id}
            	and aStatus.Id=2
            	and x.Von<='{bis.Value:yyyy-MM-dd}T{bis.Value:HH:mm:ss}'
            	and x.Bis>='{von.Value:yyyy-MM-dd}T{von.Value:HH:mm:ss}'
            	and (
            		aa.KeinSollstundenausgleich is null
            		or aa.KeinSollstundenausgleich=0
            	)
            """
        );

        // Returns 0 when the query yields no list, so that the subtraction in
        // arbeitstageAktualisieren gets a number.
        if (abwesenheiten == null)
            return 0;

        decimal ergebnis = 0;
        foreach (var abwesenheit in abwesenheiten)
        {
            // Clips each absence to the window. An absence running from 08:00 until after
            // midnight, checked against the window from 00:00 to the next 00:00, adds the planned
            // hours from 08:00 to midnight.
            var vonTemp = abwesenheit.Von == null || von >= abwesenheit.Von ? von.Value : abwesenheit.Von.Value;
            var bisTemp = abwesenheit.Bis == null || bis <= abwesenheit.Bis ? bis.Value : abwesenheit.Bis.Value;
            ergebnis += getSollstunden(vonTemp, bisTemp);
        }
        return ergebnis;
    }

    private IList<TagDauer> getTageMitArbeitszeiten()
    {
        var ergebnis = new List<TagDauer>();
        var rows = tryToGetTageMitArbeitszeiten();
        // Null means the query failed, which callers handle differently from an empty list of
        // days.
        if (rows == null)
            return null;

        foreach (var row in rows)
        {
            // A row is skipped unless Jahr, Monat and Tag are all boxed ints. A DauerInStunden
            // value that is null or not a decimal becomes 0.
            if (row["Jahr"] is not int jahr
                || row["Monat"] is not int monat
                || row["Tag"] is not int tag)
                continue;

            ergebnis.Add
            (
                new TagDauer
                {
                    Datum = new DateTime(jahr, monat, tag),
                    DauerInStunden = (row["DauerInStunden"] as decimal?) ?? 0
                }
            );
        }
        return ergebnis;
    }

    private IEnumerable<IDictionary<string, object>>? tryToGetTageMitArbeitszeiten()
    {
        try
        {
            // Groups this employee's bookings by the calendar day of Beginn and sums their hours
            // per day, from the fixed lower bound onward. Rows come out in date order.
            return Database.FetchAllRows($"""
            select
            	year(x.Beginn) Jahr,
            	month(x.Beginn) Monat,
            	day(x.Beginn) Tag,
            	sum(x.DauerInStunden) DauerInStunden
            from
            	Zeiterfassungseintrag x
            where
                x.Beginn>='2025-01-01T00:00:00'
            	and x.Mitarbeiter={Id}
            group by
            	year(x.Beginn),
            	month(x.Beginn),
            	day(x.Beginn)
            order by
            	year(x.Beginn),
            	month(x.Beginn),
            	day(x.Beginn)
            """);
        }
        catch (Exception)
        {
            // Any database error is reduced to null instead of being passed on to the caller.
            return null;
        }
    }

    private void updateAnzeige()
    {
        var pnr = Personalnummer;
        var vornameNachname = Vorname + " " + Nachname;
        var org = Fremdorganisation;
        // Produces "Vorname Nachname (Personalnummer)". When Fremdorganisation is not blank, it
        // replaces the Personalnummer inside the brackets.
        Anzeige = string.IsNullOrWhiteSpace(org)
            ? vornameNachname + " (" + pnr + ")"
            : vornameNachname + " (" + org + ")";
    }

    private void updateAusgetreten()
    {
        Ausgetreten = AusgetretenAm != null;
    }

    private void updateColor()
    {
        // A null Ausgetreten counts as not left, so the colours are cleared.
        var ausgetreten = Ausgetreten ?? false;
        if (ausgetreten)
        {
            ForeColor = null;
            BackColor = "DarkGray";
        }
        else
        {
            ForeColor = null;
            BackColor = null;
        }
    }
}

/// <summary>
/// Holds one calendar day at midnight, built from the grouped year, month and day, together with
/// the hours booked on that day.
/// </summary>
public class TagDauer
{
    public DateTime Datum { get; set; }
    public decimal DauerInStunden { get; set; }
}
