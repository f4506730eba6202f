/*
 * Holds the time-tracking entry: SQL queries that load entries, bulk SQL updates that reset the
 * billable flag and colours of stored entries, and per-instance handlers that keep its derived
 * fields in step. The entry keeps the start and end three ways, as a full DateTime (Beginn, Ende)
 * and split into a date and a time of day. The duration is kept as hours, minutes and an "hh:mm"
 * string. Each Changed handler recomputes the other forms from the one that changed. The private
 * updateOngoing flag is shared by these handlers to stop recalculation from running in circles
 * while derived values are written.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using System.Collections.Generic;
using System.Linq;
using System;
using static de.ixvivia.Charis.Tools.StringExtension;
using static de.ixvivia.Panda.Objects.Names.DatabaseTables;
using static de.ixvivia.Panda.Objects.Names.Attributes.Zeiterfassungseintrag;
using IDataReader = System.Data.IDataReader;
using static de.ixvivia.Panda.Objects.Names.Attributes.Aktivität;
using static de.ixvivia.Panda.Objects.Names.Attributes.Tätigkeit;

namespace de.ixvivia.Panda.Objects.Objects;

public class Zeiterfassungseintrag : ZeiterfassungseintragBase, IZeiterfassungseintrag
{
    /// <summary>
    /// Set to true only inside try/finally blocks that write derived fields; every guarded Changed
    /// handler returns at once while it is true, so values written here do not start another
    /// recalculation through them.
    /// </summary>
    private bool updateOngoing;

    /// <summary>
    /// Builds one select over the entry table. Each optional filter returns null when unused, which
    /// interpolates as nothing, and the fixed "1=1" lets every used filter start with "and".
    /// Results are newest first by Beginn, with Id breaking ties.
    /// </summary>
    public static IList<Zeiterfassungseintrag> AllObjects(
        bool? alleAnzeigen,
        int maxEinträge,
        string suchbegriff,
        Mitarbeiter mitarbeiter,
        DateTime? von,
        DateTime? bis,
        Organisation organisation,
        Aktivität aktivität,
        Tätigkeit tätigkeit
    )
        => ObjectsUsingSql<Zeiterfassungseintrag>(
            $"select {getTop(alleAnzeigen, maxEinträge)}" +
            $"\r\n    {GetColumnNamesAsString("x")}" +
            $"\r\nfrom" +
            $"\r\n    {TableName} x" +
            $"\r\nwhere" +
            $"\r\n    1=1" +
            $"\r\n    {getSuchbegriffBedingung(suchbegriff)}" +
            $"\r\n    {getMitarbeiterBedingung(mitarbeiter)}" +
            $"\r\n    {getVonBedingung(von)}" +
            $"\r\n    {getBisBedingung(bis)}" +
            $"\r\n    {getOrganisationBedingung(organisation)}" +
            $"\r\n    {getAktivitätBedingung(aktivität)}" +
            $"\r\n    {getTätigkeitBedingung(tätigkeit)}" +
            $"\r\norder by" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Beginn} desc," +
            $"\r\n    x.Id desc"
        );

    /// <summary>
    /// Compares only the end date, formatted yyyy-MM-dd, so every entry ending on the given day is
    /// included whatever its end time.
    /// </summary>
    private static string getBisBedingung(DateTime? bis)
        => !bis.HasValue ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.EndeDatum}<='{bis.Value:yyyy-MM-dd}'";

    /// <summary>
    /// Compares only the start date, so the whole given day is included.
    /// </summary>
    private static string getVonBedingung(DateTime? von)
        => !von.HasValue ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.BeginnDatum}>='{von.Value:yyyy-MM-dd}'";

    private static string getTätigkeitBedingung(Tätigkeit tätigkeit)
        => tätigkeit == null ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit} = {tätigkeit.Id}";

    private static string getAktivitätBedingung(Aktivität aktivität)
        => aktivität == null ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.Aktivität} = {aktivität.Id}";

    private static string getOrganisationBedingung(Organisation organisation)
        => organisation == null ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.Organisation} = {organisation.Id}";

    private static string getMitarbeiterBedingung(Mitarbeiter mitarbeiter)
        => mitarbeiter == null ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.Mitarbeiter}={mitarbeiter.Id}";

    /// <summary>
    /// Matches the text anywhere in Tätigkeitsdetails; the term goes through ToSqlString before it
    /// is placed between the quotes.
    /// </summary>
    private static string getSuchbegriffBedingung(string suchbegriff)
        => string.IsNullOrWhiteSpace(suchbegriff) ? null : $"and x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeitsdetails} like '%{suchbegriff.ToSqlString()}%'";

    /// <summary>
    /// A null flag counts as false, so a null or false value yields "top maxEinträge" and only true
    /// drops the limit.
    /// </summary>
    private static string getTop(bool? alleAnzeigen, int maxEinträge)
        => alleAnzeigen.GetValueOrDefault() == true ? null : $"top {maxEinträge}";

    /// <summary>
    /// Returns null rather than an empty list when the date or the employee is missing. Otherwise
    /// it returns that employee's entries whose start date equals the given day, oldest first by
    /// Beginn.
    /// </summary>
    public static IList<Zeiterfassungseintrag> AllObjects(DateTime? datum, Mitarbeiter mitarbeiter)
    {
        return !datum.HasValue
            ? null
            : mitarbeiter == null
                ? null
                : ObjectsUsingSql(
                    $"select" +
                    $"\r\n    {GetColumnNamesAsString("x")}" +
                    $"\r\nfrom" +
                    $"\r\n    {TableName} x" +
                    $"\r\nwhere" +
                    $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.BeginnDatum}='{datum.Value:yyyy-MM-dd}'" +
                    $"\r\n    and x.{Names.Attributes.Zeiterfassungseintrag.Mitarbeiter}={mitarbeiter.Id}" +
                    $"\r\norder by" +
                    $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Beginn} asc"
                );
    }

    /// <inheritdoc />
    public void Update()
    {
        // Fakturierbar must be computed first, because the background colour is chosen from it.
        updateFakturierbar();
        updateVordergrundfarbe();
        updateHintergrundfarbe();
    }

    /// <summary>
    /// Resets the stored entries of one Tätigkeit in the database. If the Tätigkeit is billable,
    /// entries whose Aktivität is billable become billable and entries whose Aktivität is null or 0
    /// are cleared. Entries with no Aktivität match neither inner join and are left as they are. If
    /// the Tätigkeit is not billable, all its entries are cleared. This is the same rule that
    /// updateFakturierbar applies to one instance: billable only when both sides are.
    /// </summary>
    public static void UpdateFakurierbar(Tätigkeit tätigkeit)
    {
        if (tätigkeit == null) return;
        if (tätigkeit.Fakturierbar.GetValueOrDefault())
        {
            enableFakturierbarForFakturierbareAktivität(tätigkeit);
            disableFakturierbarForNichtFakturierbareAktivität(tätigkeit);
        }
        else disableFakturierbar(tätigkeit);
    }

    /// <summary>
    /// Mirror of the Tätigkeit overload with the roles swapped: it resets the entries of one
    /// Aktivität, based on the Aktivität's flag and each entry's Tätigkeit.
    /// </summary>
    public static void UpdateFakurierbar(Aktivität aktivität)
    {
        if (aktivität == null) return;
        if (aktivität.Fakturierbar.GetValueOrDefault())
        {
            enableFakturierbarForFakturierbareTätigkeit(aktivität);
            disableFakturierbarForNichtFakturierbareTätigkeit(aktivität);
        }
        else disableFakturierbar(aktivität);
    }

    /// <summary>
    /// The join keeps only entries whose Aktivität has Fakturierbar null or 0. These lose the flag
    /// and both colours, and UpdatedOn is set to the server time.
    /// </summary>
    private static void disableFakturierbarForNichtFakturierbareAktivität(Tätigkeit tätigkeit)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(false)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\n    inner join {Names.DatabaseTables.Aktivität} a" +
            $"\r\n        on a.Id=x.{Names.Attributes.Zeiterfassungseintrag.Aktivität}" +
            $"\r\n            and (a.{Names.Attributes.Aktivität.Fakturierbar} is null or a.{Names.Attributes.Aktivität.Fakturierbar}=0)" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit}={tätigkeit.Id}"
        );

        // After the bulk update, touches the VerwaltungVonZeiterfassungseinträge object if there
        // is one; the same step follows every bulk statement below.
        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    private static void disableFakturierbarForNichtFakturierbareTätigkeit(Aktivität aktivität)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(false)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\n    inner join {Names.DatabaseTables.Tätigkeit} t" +
            $"\r\n        on t.Id=x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit}" +
            $"\r\n            and (t.{Names.Attributes.Tätigkeit.Fakturierbar} is null or t.{Names.Attributes.Tätigkeit.Fakturierbar}=0)" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Aktivität}={aktivität.Id}"
        );

        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    /// <summary>
    /// Only entries whose Aktivität has Fakturierbar=1 are matched. They become billable and get
    /// the Gold background. The colour is set from the billable flag alone, without looking at
    /// Leistungsnachweis.
    /// </summary>
    private static void enableFakturierbarForFakturierbareAktivität(Tätigkeit tätigkeit)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=1," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(true)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\n    inner join {Names.DatabaseTables.Aktivität} a" +
            $"\r\n        on a.Id=x.{Names.Attributes.Zeiterfassungseintrag.Aktivität} and a.{Names.Attributes.Aktivität.Fakturierbar}=1" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit}={tätigkeit.Id}"
        );

        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    private static void enableFakturierbarForFakturierbareTätigkeit(Aktivität aktivität)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=1," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(true)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\n    inner join {Names.DatabaseTables.Tätigkeit} t" +
            $"\r\n        on t.Id=x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit} and t.{Names.Attributes.Tätigkeit.Fakturierbar}=1" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Aktivität}={aktivität.Id}"
        );

        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    /// <summary>
    /// Without a join, this clears the flag and colours of every entry of the Tätigkeit, whatever
    /// its Aktivität says.
    /// </summary>
    private static void disableFakturierbar(Tätigkeit tätigkeit)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(false)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Tätigkeit}={tätigkeit.Id}"
        );

        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    private static void disableFakturierbar(Aktivität aktivität)
    {
        Database.ExecuteNonQuery(
            $"update x" +
            $"\r\nset" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Fakturierbar}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Hintergrundfarbe}={getHintergrundfarbe(false)}," +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" +
            $"\r\nfrom" +
            $"\r\n    {Names.DatabaseTables.Zeiterfassungseintrag} x" +
            $"\r\nwhere" +
            $"\r\n    x.{Names.Attributes.Zeiterfassungseintrag.Aktivität}={aktivität.Id}"
        );

        OwnObject<VerwaltungVonZeiterfassungseinträge>()?.Touch();
    }

    /// <summary>
    /// Returns SQL text for direct interpolation: the quoted literal 'Gold' or the keyword null.
    /// This is the same colour that updateHintergrundfarbe uses for billable entries.
    /// </summary>
    private static string getHintergrundfarbe(bool fakturierbar)
    {
        return fakturierbar ? "'Gold'" : "null";
    }

    /// <summary>
    /// Runs the base tasks first, then touches the linked Aktivität and the
    /// VerwaltungVonZeiterfassungseinträge object; the null checks make either step a no-op when
    /// that object is absent.
    /// </summary>
    public override void ExecuteSubsequentTasks()
    {
        base.ExecuteSubsequentTasks();
        Aktivität?.Touch();
        OwnObject<VerwaltungVonZeiterfassungseinträge>(ObjectAdministration)?.Touch();
    }

    public void OrganisationChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
    {
        UpdateWertInEUR();
    }

    /// <summary>
    /// Organisation is taken from the new Aktivität before the value is recomputed. The rate in
    /// WertInEUR can fall back to the Aktivität's rate.
    /// </summary>
    public void AktivitätChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
    {
        updateOrganisation();
        updateFakturierbar();
        UpdateWertInEUR();
    }

    public void TätigkeitChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
    {
        updateFakturierbar();
        UpdateWertInEUR();
    }

    public void BeginnDatumChanged(DateTime? previousValue, DateTime? newValue)
    {
        if (updateOngoing) return;
        updateBeginn();
    }

    /// <summary>
    /// Drops the fractional seconds from the typed time before it is combined with the date into
    /// Beginn.
    /// </summary>
    public void BeginnUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue)
    {
        if (updateOngoing) return;
        truncateBeginnUhrzeit();
        updateBeginn();
    }

    public void EndeDatumChanged(DateTime? previousValue, DateTime? newValue)
    {
        if (updateOngoing) return;
        updateEnde();
    }

    public void EndeUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue)
    {
        if (updateOngoing) return;
        truncateEndeUhrzeit();
        updateEnde();
    }

    /// <summary>
    /// Splits Beginn back into date and time of day, then recomputes the duration in hours (which
    /// also refreshes DauerAsString) and in minutes.
    /// </summary>
    public void BeginnChanged(DateTime? previousValue, DateTime? newValue)
    {
        if (updateOngoing) return;
        updateBeginnDatum();
        updateBeginnUhrzeit();
        UpdateDauerInStunden();
        UpdateDauerInMinuten();
    }

    public void EndeChanged(DateTime? previousValue, DateTime? newValue)
    {
        if (updateOngoing) return;
        updateEndeDatum();
        updateEndeUhrzeit();
        UpdateDauerInStunden();
        UpdateDauerInMinuten();
    }

    /// <summary>
    /// Keeps Beginn fixed and moves Ende by the new duration, then refreshes the text form, the
    /// minutes and the value.
    /// </summary>
    public void DauerInStundenChanged(decimal? previousValue, decimal? newValue)
    {
        if (updateOngoing) return;
        updateEndeFromDauerInStunden();
        updateDauerAsStringFromDauerInStunden();
        UpdateDauerInMinuten();
        UpdateWertInEUR();
    }

    /// <summary>
    /// This handler has no updateOngoing guard, so it also runs when
    /// updateDauerAsStringFromDauerInStunden writes the string.
    /// </summary>
    public void DauerAsStringChanged(string previousValue, string newValue)
    {
        updateDauerInStundenFromDauerAsString();
    }

    /// <summary>
    /// Example: 90 minutes gives 1.5 hours, Ende becomes Beginn plus 1.5 hours, and DauerAsString
    /// becomes "01:30".
    /// </summary>
    public void DauerInMinutenChanged(decimal? previousValue, decimal? newValue)
    {
        if (updateOngoing) return;
        UpdateDauerInStundenFromMinuten();
        updateEndeFromDauerInStunden();
        updateDauerAsStringFromDauerInStunden();
        UpdateWertInEUR();
    }

    /// <summary>
    /// Null minutes give null hours; the division is decimal, so 45 gives 0.75.
    /// </summary>
    private void UpdateDauerInStundenFromMinuten()
    {
        DauerInStunden = DauerInMinuten / 60;
    }

    public void FakturierbarChanged(bool? previousValue, bool? newValue)
    {
        updateVordergrundfarbe();
        updateHintergrundfarbe();
    }

    public void AbweichenderStundensatzInEURChanged(decimal? previousValue, decimal? newValue)
        => UpdateWertInEUR();

    public override IList<Mitarbeiter> GetMöglicherMitarbeiter()
        => KonfigurationTrack.GetAktiveMitarbeiter();

    /// <summary>
    /// If the current Aktivität is closed, the list comes from GetAlleAktivitäten, otherwise from
    /// GetAktiveAktivitäten; both are filtered by the entry's Organisation.
    /// </summary>
    public override IList<Aktivität> GetMöglicheAktivitäten()
        => Aktivität?.Abgeschlossen == true ? Aktivität.GetAlleAktivitäten(Organisation) : Aktivität.GetAktiveAktivitäten(Organisation);

    public override IList<Tätigkeit> GetMöglicheTätigkeiten()
    {
        // Uses the Tätigkeiten allowed by the Aktivität, or all Tätigkeiten when there is no
        // Aktivität or it has no list. Only those with Aktiv == true are kept, sorted by
        // Bezeichnung.
        var moeglicheTaetigkeiten = Aktivität?.ErlaubteTätigkeiten?.Select(x => x.Tätigkeit) ?? TätigkeitBase.AllObjects();
        return moeglicheTaetigkeiten?.Where(x => x?.Aktiv == true).Cast<Tätigkeit>().OrderBy(x => x.Bezeichnung).ToList();
    }

    /// <summary>
    /// First non-null wins: the entry's own rate, then the Tätigkeit's rate, then the Aktivität's
    /// effective rate.
    /// </summary>
    public override decimal? GetEffektiverStundensatzInEUR()
        => AbweichenderStundensatzInEUR ?? Tätigkeit?.StundensatzInEUR ?? Aktivität?.EffektiverStundensatzInEUR;

    /// <summary>
    /// Null hours give 0 minutes, not null. Example: 1.2575 h × 60 = 75.45, which rounds to 75.
    /// </summary>
    public void UpdateDauerInMinuten()
        => DauerInMinuten = Math.Round((DauerInStunden ?? 0)*60, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Null if either the duration or the effective rate is null.
    /// </summary>
    public void UpdateWertInEUR()
        => WertInEUR = DauerInStunden * EffektiverStundensatzInEUR;

    /// <summary>
    /// A missing Aktivität or Tätigkeit, or a null flag on either, gives false rather than null.
    /// </summary>
    private void updateFakturierbar()
        => Fakturierbar = Aktivität?.Fakturierbar == true && Tätigkeit?.Fakturierbar == true;

    private void updateVordergrundfarbe()
        => Vordergrundfarbe = null;

    /// <summary>
    /// An existing Leistungsnachweis takes precedence: LightGreen, then Gold for billable entries,
    /// otherwise no colour.
    /// </summary>
    private void updateHintergrundfarbe()
        => Hintergrundfarbe = Leistungsnachweis != null ? "LightGreen" : Fakturierbar == true ? "Gold" : null;

    private void truncateBeginnUhrzeit()
        => BeginnUhrzeit = getTruncatedTimeSpan(BeginnUhrzeit);

    private void truncateEndeUhrzeit()
        => EndeUhrzeit = getTruncatedTimeSpan(EndeUhrzeit);

    /// <summary>
    /// Splits the span into hours, minutes and leftover seconds, then rounds the seconds to a whole
    /// number. Example: 3725.6 s gives 1 h, 2 min and 5.6 s, which rounds to 01:02:06. Because the
    /// loops use "&gt;", exactly 3600 s comes out as 0 h, 59 min, 60 s. The TimeSpan constructor
    /// normalises that to one hour.
    /// </summary>
    private static TimeSpan? getTruncatedTimeSpan(TimeSpan? timeSpan)
    {
        if (!timeSpan.HasValue) return null;

        double seconds = timeSpan.Value.TotalSeconds;
        int hours = 0;
        while (seconds > 3600)
        {
            hours++;
            seconds -= 3600;
        }

        int minutes = 0;
        while (seconds > 60)
        {
            minutes++;
            seconds -= 60;
        }

        int roundedSeconds = (int)Math.Round(seconds, 0, MidpointRounding.AwayFromZero);

        return new TimeSpan(hours, minutes, roundedSeconds);
    }

    private string getOrganisationBedingungFürAktivitäten()
    {
        return Organisation == null ? null : $"and x.{Names.Attributes.Aktivität.Organisation} = {Organisation.Id}";
    }

    private void updateOrganisation()
    {
        Organisation = Aktivität?.Organisation;
    }

    private void updateBeginnDatum()
    {
        if (!Beginn.HasValue)
        {
            BeginnDatum = null;
            return;
        }

        updateOngoing = true;
        try { BeginnDatum = Beginn.Value.Date; }
        finally { updateOngoing = false; }
    }

    /// <summary>
    /// The time of day is Beginn minus midnight of BeginnDatum, rounded to whole seconds. Example:
    /// a start at 08:15:30.7 gives 08:15:31.
    /// </summary>
    private void updateBeginnUhrzeit()
    {
        if (!Beginn.HasValue || !BeginnDatum.HasValue)
        {
            BeginnUhrzeit = null;
            return;
        }

        updateOngoing = true;
        try { BeginnUhrzeit = getTruncatedTimeSpan(Beginn.Value - BeginnDatum.Value.Date); }
        finally { updateOngoing = false; }
    }

    private void updateEndeDatum()
    {
        if (!Ende.HasValue)
        {
            EndeDatum = null;
            return;
        }

        updateOngoing = true;
        try { EndeDatum = Ende.Value.Date; }
        finally { updateOngoing = false; }
    }

    private void updateEndeUhrzeit()
    {
        if (!Ende.HasValue || !EndeDatum.HasValue)
        {
            EndeUhrzeit = null;
            return;
        }

        updateOngoing = true;
        try { EndeUhrzeit = getTruncatedTimeSpan(Ende.Value - EndeDatum.Value.Date); }
        finally { updateOngoing = false; }
    }

    /// <summary>
    /// Also writes EndeDatum and EndeUhrzeit directly while the guard is set, so their handlers do
    /// not rebuild Ende from the parts. Example: Beginn at 22:00 plus 3.5 hours gives Ende at 01:30
    /// on the next day, with EndeDatum on that next day.
    /// </summary>
    private void updateEndeFromDauerInStunden()
    {
        if (!Beginn.HasValue || !DauerInStunden.HasValue)
        {
            Ende = null;
            return;
        }

        updateOngoing = true;
        try
        {
            Ende = Beginn.Value.AddHours((double)DauerInStunden.Value);
            EndeDatum = Ende.Value.Date;
            EndeUhrzeit = getTruncatedTimeSpan(Ende.Value - EndeDatum.Value);
        }
        finally { updateOngoing = false; }
    }

    /// <summary>
    /// Rounds to four decimals. Example: 1 h 20 min is 1.33333… h, stored as 1.3333. It then
    /// refreshes DauerAsString from the rounded value.
    /// </summary>
    public void UpdateDauerInStunden()
    {
        if (!Beginn.HasValue || !Ende.HasValue)
        {
            DauerInStunden = null;
            return;
        }

        updateOngoing = true;
        try
        {
            decimal dauerInStunden = (decimal)(Ende.Value - Beginn.Value).TotalHours;
            DauerInStunden = Math.Round(dauerInStunden, 4, MidpointRounding.AwayFromZero);
            updateDauerAsStringFromDauerInStunden();
        }
        finally { updateOngoing = false; }
    }

    /// <summary>
    /// Example: 1.3333 gives 1 hour and 0.3333 × 60 = 19.998, which rounds to 20 minutes, so the
    /// text is "01:20". Both parts are padded to at least two digits.
    /// </summary>
    private void updateDauerAsStringFromDauerInStunden()
    {
        if (!DauerInStunden.HasValue)
        {
            DauerAsString = null;
            return;
        }

        updateOngoing = true;
        try
        {
            decimal dauerInStunden = DauerInStunden.Value;
            int stunden = (int)dauerInStunden;
            decimal minuten = dauerInStunden - stunden;
            int minutenInInteger = (int)Math.Round(60 * minuten, MidpointRounding.AwayFromZero);

            DauerAsString = $@"{stunden:00}:{minutenInInteger:00}";
        }
        finally { updateOngoing = false; }
    }

    /// <summary>
    /// Accepts "h" or "h:m". A blank part counts as 0, so ":45" gives 0.75 hours and the text
    /// "00:45". "2" gives 2 hours and the text "02:00". Parts after the second colon are ignored.
    /// If a part cannot be parsed, the hours become null and the typed text is left unchanged.
    /// </summary>
    private void updateDauerInStundenFromDauerAsString()
    {
        if (string.IsNullOrWhiteSpace(DauerAsString))
        {
            DauerInStunden = null;
            return;
        }

        string[] arr = DauerAsString.Trim().Split(':');

        if (arr.Length == 0)
        {
            DauerInStunden = null;
            return;
        }

        if (arr.Length == 1)
        {
            try
            {
                int arr0 = int.Parse(string.IsNullOrWhiteSpace(arr[0]) ? "0" : arr[0]);
                DauerInStunden = arr0;
                DauerAsString = $"{arr0:00}:00";
            }
            catch (Exception)
            {
                DauerInStunden = null;
            }

            return;
        }

        try
        {
            string arr0 = string.IsNullOrWhiteSpace(arr[0]) ? "0" : arr[0];
            string arr1 = string.IsNullOrWhiteSpace(arr[1]) ? "0" : arr[1];

            int stunden = int.Parse(arr0);
            int minuten = int.Parse(arr1);

            DauerInStunden = stunden + minuten / (decimal)60;
            DauerAsString = $"{stunden:00}:{minuten:00}";
        }
        catch (Exception)
        {
            DauerInStunden = null;
        }
    }

    /// <summary>
    /// Builds Ende from the date and the time of day. Only the Hours, Minutes and Seconds of the
    /// time are used, so any whole-day part of the TimeSpan is dropped.
    /// </summary>
    private void updateEnde()
    {
        if (!EndeDatum.HasValue || !EndeUhrzeit.HasValue)
        {
            Ende = null;
            return;
        }

        Ende = new DateTime(
            EndeDatum.Value.Year,
            EndeDatum.Value.Month,
            EndeDatum.Value.Day,
            EndeUhrzeit.Value.Hours,
            EndeUhrzeit.Value.Minutes,
            EndeUhrzeit.Value.Seconds
        );
    }

    /// <summary>
    /// Same combination as updateEnde, applied to the start; a missing date or time makes Beginn
    /// null.
    /// </summary>
    private void updateBeginn()
    {
        if (!BeginnDatum.HasValue || !BeginnUhrzeit.HasValue)
        {
            Beginn = null;
            return;
        }

        Beginn = new DateTime(
            BeginnDatum.Value.Year,
            BeginnDatum.Value.Month,
            BeginnDatum.Value.Day,
            BeginnUhrzeit.Value.Hours,
            BeginnUhrzeit.Value.Minutes,
            BeginnUhrzeit.Value.Seconds
        );
    }
}
