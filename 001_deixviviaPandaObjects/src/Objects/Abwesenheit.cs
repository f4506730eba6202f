/*
 * Manages employee absence records: filtered database queries, the application workflow and the
 * day and hour figures derived from the entered period. Each workflow action (apply, withdraw,
 * approve, reject) writes a history entry, sets Status and stores an e-mail notification ready for
 * sending. VonDatum/VonUhrzeit and BisDatum/BisUhrzeit are combined into Von and Bis. From those,
 * calendar days, holidays, working days, target hours, hours already covered by other absences and
 * effective working days are recalculated in a fixed order. ExecuteSubsequentTasks then refreshes
 * the display text from those results.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Abwesenheit : AbwesenheitBase, IAbwesenheit
    {
        #region Public Functions

        /// <summary>
        /// Sums EffektiveArbeitstage over the employee's absences whose type and status match and
        /// whose VonDatum lies strictly before the cut-off date; the database sum is null when no
        /// row matches, and GetValueOrDefault turns that into 0.
        /// </summary>
        public static decimal GetSumEffektiveArbeitstage(Mitarbeiter mitarbeiter, Abwesenheitsartstyp abwesenheitsartstyp, Abwesenheitsstatus abwesenheitsstatus, DateTime stichdatum)
        {
            return
                Database.ExecuteScalarDecimal(
$@"select
    sum(x.{Attributes.Abwesenheit.EffektiveArbeitstage})
from
    {TableName} x
    inner join {DatabaseTables.Abwesenheitsart} aa on aa.Id=x.{Attributes.Abwesenheit.Art}
where
    x.{Attributes.Abwesenheit.Mitarbeiter}={mitarbeiter.Id}
    and aa.{Attributes.Abwesenheitsart.Typ}={abwesenheitsartstyp.Id}
    and x.{Attributes.Abwesenheit.Status}={abwesenheitsstatus.Id}
    and x.{Attributes.Abwesenheit.VonDatum}<'{stichdatum:yyyy-MM-dd}'").GetValueOrDefault();
        }

        /// <summary>
        /// Each filter argument is optional: its helper returns null when the argument is null, and
        /// a null interpolates as an empty string, so the "1=1" base lets every present fragment
        /// start with "and". The outer joins to employee and absence type let those fragments refer
        /// to m and aa; results come newest first by CreatedOn.
        /// </summary>
        public static IList<Abwesenheit> AllObjects(Mitarbeiter disziplinarvorgesetzter, string suchbegriff, Mitarbeiter mitarbeiter, Abwesenheitsartstyp abwesenheitsartstyp, Abwesenheitsart abwesenheitsart, Abwesenheitsstatus abwesenheitsstatus, DateTime? von, DateTime? bis, bool? auchFremd, bool? auchAusgetretene)
        {
            return
                ObjectsUsingSql(
$@"select
    {GetColumnNamesAsString("x")}
from
    {TableName} x
    left outer join {DatabaseTables.Mitarbeiter} m on m.Id=x.{Attributes.Abwesenheit.Mitarbeiter}
    left outer join {DatabaseTables.Abwesenheitsart} aa on aa.Id=x.{Attributes.Abwesenheit.Art}
where
    1=1
    {getDisziplinarvorgesetzterCondition(disziplinarvorgesetzter)}
    {getSuchbegriffCondition(suchbegriff)}
    {getMitarbeiterCondition(mitarbeiter)}
    {getAbwesenheitsartstypCondition(abwesenheitsartstyp)}
    {getAbwesenheitsartCondition(abwesenheitsart)}
    {getAbwesenheitsstatusCondition(abwesenheitsstatus)}
    {getVonCondition(von)}
    {getBisCondition(bis)}
    {getAuchFremdBedingung(auchFremd)}
    {getAuchAusgetreteneBedingung(auchAusgetretene)}
order by
    x.{Attributes.Abwesenheit.CreatedOn} desc");
        }

        static private string getDisziplinarvorgesetzterCondition(Mitarbeiter disziplinarvorgesetzter)
        {
            // Filters through the joined employee row, so only absences of employees whose
            // disciplinary superior has this Id are kept.
            return disziplinarvorgesetzter==null ? null : $"and m.{Attributes.Mitarbeiter.Disziplinarvorgesetzter}={disziplinarvorgesetzter.Id}";
        }

        static private string getAbwesenheitsartstypCondition(Abwesenheitsartstyp typ)
        {
            return typ==null ? null : $"and aa.{Attributes.Abwesenheitsart.Typ}={typ.Id}";
        }

        static private string getSuchbegriffCondition(string suchbegriff)
        {
            // The term goes through ToSqlString before it is embedded in the quoted like pattern;
            // if that yields null or empty, no condition is added at all.
            suchbegriff = suchbegriff?.ToSqlString();
            return string.IsNullOrEmpty(suchbegriff) ? null : $"and x.{Attributes.Abwesenheit.Begründung} like '%{suchbegriff}%'";
        }

        static private string getMitarbeiterCondition(Mitarbeiter mitarbeiter)
        {
            return mitarbeiter==null ? null : $"and x.{Attributes.Abwesenheit.Mitarbeiter}={mitarbeiter.Id}";
        }

        static private string getAbwesenheitsartCondition(Abwesenheitsart abwesenheitsart)
        {
            return abwesenheitsart==null ? null : $"and x.{Attributes.Abwesenheit.Art}={abwesenheitsart.Id}";
        }

        static private string getAbwesenheitsstatusCondition(Abwesenheitsstatus abwesenheitsstatus)
        {
            return abwesenheitsstatus==null ? null : $"and x.{Attributes.Abwesenheit.Status}={abwesenheitsstatus.Id}";
        }

        static private string getVonCondition(DateTime? nach)
        {
            // Keeps rows whose Von is null or whose Bis, reduced to a date, is strictly after the
            // given date; time of day in the argument is dropped by the yyyy-MM-dd format.
            return
                nach==null ?
                    null :
                    $@"and (
        x.{Attributes.Abwesenheit.Von} is null
        or convert(date, x.{Attributes.Abwesenheit.Bis})>'{nach.Value:yyyy-MM-dd}'
    )";
        }

        static private string getBisCondition(DateTime? vor)
        {
            // Keeps rows whose Von is null or whose Von date is on or before the given date, so
            // together with getVonCondition a record matches if its period touches the range.
            return
                vor == null ?
                    null :
                    $@"and (
        x.{Attributes.Abwesenheit.Von} is null
        or convert(date, x.{Attributes.Abwesenheit.Von})<='{vor.Value:yyyy-MM-dd}'
    )";
        }

        static private string getAuchFremdBedingung(bool? auchFremd)
        {
            // Unless ValueAsBoolean yields true, only employees with no Fremdorganisation (null or
            // empty string) are kept; rows without a joined employee also pass because the column
            // is null then.
            return
                auchFremd.ValueAsBoolean() ?
                    null :
                    $"and (m.{Attributes.Mitarbeiter.Fremdorganisation} is null or m.{Attributes.Mitarbeiter.Fremdorganisation}='')";
        }

        static private string getAuchAusgetreteneBedingung(bool? auchAusgetretene)
        {
            // Same pattern as above: unless requested, only employees whose Ausgetreten flag is
            // null or 0 are kept.
            return
                auchAusgetretene.ValueAsBoolean() ?
                    null :
                    $"and (m.{Attributes.Mitarbeiter.Ausgetreten} is null or m.{Attributes.Mitarbeiter.Ausgetreten}=0)";
        }

        #endregion

        #region Overrides
        public override void InitializeNewObject()
        {
            base.InitializeNewObject();
            // New absences always start in the not-yet-applied status, which the workflow actions
            // below move on from.
            Status=AbwesenheitsstatusBase.NochNichtBeantragt;
        }

        public override void ExecuteSubsequentTasks()
        {
            // Bis is recalculated before Anzeige, so the display text uses the figures of the
            // final period.
            base.ExecuteSubsequentTasks();
            updateBis();
            updateAnzeige();
        }

        #endregion

        #region Callbacks: automatic

        public void VonChanged(DateTime? previousValue, DateTime? newValue)
        {
            // A changed Von or Bis invalidates every derived count, so both callbacks rerun the
            // whole recalculation chain.
            updateBetroffeneArbeitstageUndSollstunden();
        }
        public void VonDatumChanged(DateTime? previousValue, DateTime? newValue)
        {
            // A change in either start component needs the full Update, since Von feeds Bis
            // whenever BisDatum is empty.
            Update();
        }

        public void VonUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue)
        {
            Update();
        }

        public void BisChanged(DateTime? previousValue, DateTime? newValue)
        {
            updateBetroffeneArbeitstageUndSollstunden();
        }

        public void BisDatumChanged(DateTime? previousValue, DateTime? newValue)
        {
            // End components only affect Bis, so just that value is rebuilt here.
            updateBis();
        }

        public void BisUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue)
        {
            updateBis();
        }

#endregion

        #region Actions

        public void Beantragen()
        {
            // Throws instead of returning a message; the status set by beantragen is persisted by
            // the following WriteToDatabase.
            if (istUnvollständig())
                throw new Exception($"Der Antrag \"{Anzeige}\" ist unvollständig.");

            beantragen(null);
            WriteToDatabase();
        }

        public override string Beantragen(IObjectAdministration admin)
        {
            // Returns a user message when Art or Von is missing; null means the action was run
            // through admin.Await and the administration closed.
            if (istUnvollständig())
                return "Dieser Antrag ist noch nicht vollständig.";

            admin.Await(beantragen);
            admin.Close();
            return null;
        }

        public override string AntragZurücknehmen(IObjectAdministration admin)
        {
            admin.Await(antragZurücknehmen);
            admin.Close();
            return null;
        }

        public override string Wiederholen(IObjectAdministration admin, ParameterFürAbwesenheitWiederholen parameter)
        {
            // props
            if (Von==null)
                return "Von muss angegegben werden.";
            // Checks the same preconditions as wiederholen, but returns messages the caller can
            // show, while wiederholen silently does nothing.
            if (parameter.AbstandInTagen==null)
                return "Abstand in Tagen muss angegeben werden.";
            if (parameter.WiederholenBis==null)
                return "Wiederholen bis muss angegeben werden.";

            admin.Await(wiederholen, parameter);
            // After copies are written, owning list objects, if present, are touched so that they
            // reflect the new records.
            OwnObject<MeineAbwesenheiten>()?.Touch();
            OwnObject<VerwaltungVonAbwesenheiten>()?.Touch();
            return null;
        }

        public void Genehmigen()
        {
            // Non-interactive variant: writes the history entry and notification, then stores this
            // record with its new status.
            genehmigen(null);
            WriteToDatabase();
        }

        public override string Genehmigen(IObjectAdministration admin)
        {
            admin.Await(genehmigen);
            admin.Close();
            return null;
        }

        public override string Ablehnen(IObjectAdministration admin)
        {
            admin.Await(ablehnen);
            admin.Close();
            return null;
        }

        #endregion

        #region Actions/BackgroundWorker

        private void wiederholen(BackgroundWorker worker, object paramObj)
        {
            // param
            if (!(paramObj is ParameterFürAbwesenheitWiederholen parameter))
                return;

            // props
            if (Mitarbeiter==null)
                return;
            if (Von==null)
                return;
            if (parameter.AbstandInTagen==null)
                return;
            if (parameter.WiederholenBis==null)
                return;

            // execute
            var tage = parameter.AbstandInTagen.Value;
            // datum tracks the start of the next copy and is only used to stop the loop; the
            // copies themselves are shifted by their own date fields.
            var datum = Von.Value.AddDays(tage);
            var quelle = this;

            // Example: Von on day 0, AbstandInTagen 7, WiederholenBis on day 20 gives copies
            // starting on days 7 and 14; day 21 exceeds the limit and ends the loop.
            while (datum<=parameter.WiederholenBis.Value)
            {
                var composition = Mitarbeiter.NewComposition<Abwesenheit>(Attributes.Abwesenheit.Mitarbeiter);
                // Each copy is built from the previous copy, not from the original, so shifting by
                // tage each time moves the nth copy n intervals forward.
                composition.DeepCopyFrom(quelle);
                composition.VonDatum=composition.VonDatum==null ? null : composition.VonDatum.Value.AddDays(tage);
                composition.BisDatum=composition.BisDatum==null ? null : composition.BisDatum.Value.AddDays(tage);
                // Users without the Verwaltung privilege get copies reset to not-yet-applied; with
                // it, the copied status is kept.
                if (CurrentUser()?.HasPrivilege(PrivilegeBase.Verwaltung)!=true)
                    composition.Status=AbwesenheitsstatusBase.NochNichtBeantragt;

                composition.WriteToDatabase();

                // The stored copy becomes the source of the next iteration.
                quelle=composition;
                datum=datum.AddDays(tage);
            }
        }

        public override IList<Abwesenheitshistorieneintrag> GetHistorieneinträge()
        {
            return Abwesenheitshistorieneintrag.AllObjects(Id);
        }

        /// <summary>
        /// Gibt alle Abwesenheiten eines Mitarbeiters zurück
        /// </summary>
        public static IList<Abwesenheit> AllObjects(int? mitarbeiterId)
        {
            // A null Id yields null rather than an empty list, so callers must check for null.
            if (mitarbeiterId==null)
                return null;

            return
                ObjectsUsingSql(
$@"select
    {GetColumnNamesAsString("x")}
from
    {TableName} x
where
    x.{Attributes.Abwesenheit.Mitarbeiter}={mitarbeiterId}
order by
    x.{Attributes.Abwesenheit.CreatedOn} desc");
        }

        private void antragZurücknehmen(BackgroundWorker worker)
        {
            // Records the withdrawn status and informs the superior, mirroring beantragen.
            historieneintragAnlegen(AbwesenheitsstatusBase.AntragZurückgenommen);
            zurücknahmebenachrichtigungAnlegen();
        }

        private void zurücknahmebenachrichtigungAnlegen()
        {
            var benachrichtigung = NewObject<Benachrichtigung>();
            // Sent to the employee's disciplinary superior; the null-conditional chain leaves the
            // address null when no superior or employee is set.
            benachrichtigung.EmpfängerEMailAdresse=Mitarbeiter?.Disziplinarvorgesetzter?.EMailAdresse;
            benachrichtigung.Betreff="Antrag zurückgenommen";
            benachrichtigung.Nachricht=
$@"Hallo {Mitarbeiter?.Disziplinarvorgesetzter?.Vorname},

ein Antrag von {Mitarbeiter?.Vorname} ({Art}: {ZeitraumAsString}) wurde zurückgenommen.

Viele Grüße
Panda";
            benachrichtigung.ZumVersandFreigegeben=true;
            benachrichtigung.WriteToDatabase();
        }

        public string ZeitraumAsString
        {
            get
            {
                // Dates are shown as dd.MM.yyyy; without BisDatum only the start date appears,
                // even though Bis itself is filled from Von.
                return BisDatum==null ? $"{VonDatum:dd.MM.yyyy}" : $"{VonDatum:dd.MM.yyyy} bis {BisDatum:dd.MM.yyyy}";
            }
        }

        public string AkteurAsString
        {
            get
            {
                // Uses the current user's first name and falls back to the full name only when
                // FirstName is null.
                return CurrentUser()?.FirstName ?? CurrentUser()?.Fullname;
            }
        }

        private void genehmigen(BackgroundWorker worker)
        {
            historieneintragAnlegen(AbwesenheitsstatusBase.Genehmigt);
            genehmigungsbenachrichtigungAnlegen();
        }

        private void genehmigungsbenachrichtigungAnlegen()
        {
            var benachrichtigung = NewObject<Benachrichtigung>();
            // Approval and rejection notices go to the employee, unlike applications and
            // withdrawals, which go to the superior.
            benachrichtigung.EmpfängerEMailAdresse=Mitarbeiter?.EMailAdresse;
            benachrichtigung.Betreff="Antrag genehmigt";
            benachrichtigung.Nachricht=
$@"Hallo {Mitarbeiter?.Vorname},

{AkteurAsString} hat deinen Antrag ({Art}: {ZeitraumAsString}) genehmigt.

Viele Grüße
Panda";
            benachrichtigung.ZumVersandFreigegeben=true;
            benachrichtigung.WriteToDatabase();
        }

        private void ablehnen(BackgroundWorker worker)
        {
            historieneintragAnlegen(AbwesenheitsstatusBase.Abgelehnt);
            ablehnungsbenachrichtigungAnlegen();
        }

        private void ablehnungsbenachrichtigungAnlegen()
        {
            var benachrichtigung = NewObject<Benachrichtigung>();
            benachrichtigung.EmpfängerEMailAdresse=Mitarbeiter?.EMailAdresse;
            benachrichtigung.Betreff="Antrag abgelehnt";
            benachrichtigung.Nachricht=
$@"Hallo {Mitarbeiter?.Vorname},

{AkteurAsString} hat deinen Antrag ({Art}: {ZeitraumAsString}) abgelehnt.

Viele Grüße
Panda";
            benachrichtigung.ZumVersandFreigegeben=true;
            benachrichtigung.WriteToDatabase();
        }

        private void beantragen(BackgroundWorker worker)
        {
            // Shared by both Beantragen overloads: history entry and status first, then the
            // notification to the superior.
            historieneintragAnlegen(AbwesenheitsstatusBase.Beantragt);
            antragsbenachrichtigungAnlegen();
        }

        private void antragsbenachrichtigungAnlegen()
        {
            var benachrichtigung = NewObject<Benachrichtigung>();
            benachrichtigung.EmpfängerEMailAdresse=Mitarbeiter?.Disziplinarvorgesetzter?.EMailAdresse;
            benachrichtigung.Betreff="Antrag gestellt";
            benachrichtigung.Nachricht=
$@"Hallo {Mitarbeiter?.Disziplinarvorgesetzter?.Vorname},

ein Antrag für {Mitarbeiter?.Vorname} ({Art}: {ZeitraumAsString}) wurde gestellt.

Viele Grüße
Panda";
            benachrichtigung.ZumVersandFreigegeben=true;
            benachrichtigung.WriteToDatabase();
        }

        private bool istUnvollständig()
        {
            // An absence counts as complete once it has a type and a start; end fields are
            // optional because updateBis derives Bis.
            if (Art==null)
                return true;
            if (Von==null)
                return true;

            return false;
        }

        private void historieneintragAnlegen(Abwesenheitsstatus status)
        {
            // The history entry is created as a composition of this absence, linked through its
            // Abwesenheit attribute, and stored at once with the acting user.
            var historieneintrag = NewComposition<Abwesenheitshistorieneintrag>(Attributes.Abwesenheitshistorieneintrag.Abwesenheit);
            historieneintrag.Status=status;
            historieneintrag.Benutzer=ObjectById<User>(CurrentUser()?.Id);
            historieneintrag.WriteToDatabase();

            // Status is changed only on this object in memory; callers decide when it is written.
            Status=status;
        }
        #endregion

        #region Updating

        public void Update()
        {
            // Von and Bis are set in quiet mode, and the derived counts are computed once
            // afterwards; finally ensures quiet mode ends even if setting fails.
            StartQuietMode();
            try
            {
                updateVon();
                updateBis();
            }
            finally
            {
                StopQuietMode();
            }

            updateBetroffeneArbeitstageUndSollstunden();
        }

        void updateBetroffeneArbeitstageUndSollstunden()
        {
            // Order matters: the hour-based steps must run before
            // updateEffektiveAnzahlSollstunden, which subtracts the other-absence hours from the
            // affected hours.
            updateAnzahlKalendertage();
            updateAnzahlFeiertage();
            updateAnzahlBetroffenerArbeitstage();
            updateAnzahlBetroffenerSollstunden();
            updateAnzahlEffektiverSollstundenAndererAbwesenheiten();

            updateEffektiveAnzahlSollstunden();
            updateEffektiveArbeitstage();
        }

        void updateEffektiveArbeitstage()
        {
            // Without both ends no period exists, so the value is cleared rather than left stale.
            if (Von==null || Bis==null)
            {
                EffektiveArbeitstage=null;
                return;
            }

            decimal tage = default;
            var zeitpunkt = Von.Value;
            // Walks the period one calendar day at a time, adding the share of each day's target
            // hours that falls inside the period.
            while (zeitpunkt < Bis)
            {
                var tagesbeginn = zeitpunkt.Date;
                var tagesende = tagesbeginn.AddDays(1);
                // The last day is cut at Bis; earlier days end at the following midnight.
                var ende = new[] {tagesende, Bis!.Value}.Min();
                var sollstundenTag = Mitarbeiter?.GetSollstunden(tagesbeginn, tagesende)??default;
                var sollstundenAnteil = Mitarbeiter?.GetSollstunden(zeitpunkt, ende)??default;

                // Example: a day with 8 target hours where the period covers 4 of them adds 0.5;
                // days with no target hours add nothing, which also avoids dividing by zero.
                tage+=sollstundenTag==decimal.Zero ? decimal.Zero : sollstundenAnteil/sollstundenTag;
                // Moving to the next midnight means every day after the first is counted from its
                // start.
                zeitpunkt=tagesende;
            }

            EffektiveArbeitstage=tage;
        }

        void updateEffektiveAnzahlSollstunden()
        {
            // Stays null unless both inputs are known, so a missing employee or period never shows
            // as zero.
            EffektiveAnzahlSollstunden =
                AnzahlBetroffenerSollstunden==null || AnzahlEffektiverSollstundenAndererAbwesenheiten==null ?
                    (decimal?)null :
                    AnzahlBetroffenerSollstunden.GetValueOrDefault()-AnzahlEffektiverSollstundenAndererAbwesenheiten.GetValueOrDefault();
        }

        private void updateAnzahlEffektiverSollstundenAndererAbwesenheiten()
        {
            AnzahlEffektiverSollstundenAndererAbwesenheiten = getSummeStundenAndererAbwesenheiten(Von, Bis, Mitarbeiter);
        }

        private decimal? getSummeStundenAndererAbwesenheiten(DateTime? von, DateTime? bis, Mitarbeiter mitarbeiter)
        {
            // props
            if (von==null)
                return null;
            if (bis==null)
                return null;
            if (mitarbeiter==null)
                return null;

            // execute
            var result = default(decimal);
            // Looks for other records of the same employee with status Id 2 whose period overlaps
            // this one (starts before our end and ends after our start), ignoring types flagged
            // KeinSollstundenausgleich.
            var andereVonDB =
                ObjectsUsingSql<Abwesenheit>(
$@"select
	{GetColumnNamesAsString("x")}
from
	{DatabaseTables.Abwesenheit} x
	inner join Abwesenheitsart aa on aa.Id=x.Art
	inner join Abwesenheitsstatus aStatus on aStatus.Id=x.Status
where
    x.Id<>{Id}
	and x.{Attributes.Abwesenheit.Mitarbeiter}={mitarbeiter.Id}
	and aStatus.Id=2
	and x.Von<'{bis.Value:yyyy-MM-dd}T{bis.Value:HH:mm:ss}'
	and x.Bis>'{von.Value:yyyy-MM-dd}T{von.Value:HH:mm:ss}'
	and (
		aa.KeinSollstundenausgleich is null
		or aa.KeinSollstundenausgleich=0
	)");
            if (andereVonDB==null)
                return 0;

            foreach (var andere in andereVonDB)
            {
                // Schnittmenge bilden
                var schnittVon = andere.Von==null || von>=andere.Von ? von : andere.Von;
                var schnittBis = andere.Bis==null || bis<=andere.Bis ? bis : andere.Bis;

                // Example: this absence 08:00 to 16:00, another 12:00 to 18:00 on the same day:
                // the intersection 12:00 to 16:00 is counted.
                result+=mitarbeiter.GetSollstunden(schnittVon, schnittBis) ?? 0;
            }

            return result;
        }

        void updateAnzahlBetroffenerSollstunden()
        {
            // Both values stay null when no employee is set.
            AnzahlBetroffenerSollstunden = Mitarbeiter?.GetSollstunden(Von, Bis);
        }

        void updateAnzahlBetroffenerArbeitstage()
        {
            AnzahlBetroffenerArbeitstage = Mitarbeiter?.GetArbeitstage(Von, Bis);
        }

        void updateAnzahlFeiertage()
        {
            if (Von == null)
            {
                AnzahlFeiertage = null;
                return;
            }

            DateTime endDatum;
            // With no end, only the start day is checked; otherwise Bis is an exclusive limit.
            if (Bis == null)
            {
                endDatum = Von.Value.Date.AddDays(1);
            }
            else
            {
                endDatum = Bis.GetValueOrDefault();
            }

            decimal result = 0;

            // Example: Von at 09:00 and Bis at the next midnight (the default from updateBis)
            // checks exactly one date.
            for (var datum = Von.Value.Date; datum < endDatum; datum = datum.AddDays(1))
            {
                if (datum.IstFeiertag())
                    result += 1;
            }

            AnzahlFeiertage = result;
        }

        void updateAnzahlKalendertage()
        {
            var musterarbeitstag = 1;
            // A missing Bis counts as one day; otherwise whole date differences are used, so the
            // default next-midnight Bis also yields 1.
            AnzahlKalendertage =
                Von==null ? null :
                Bis==null ? (decimal?)musterarbeitstag :
                (decimal?)(Bis.Value.Date-Von.Value.Date).Days;
        }

        void updateVon()
        {
            // Without VonDatum there is no start even if a time exists; a missing time means the
            // start of that day, and seconds are dropped.
            Von =
                VonDatum==null && VonUhrzeit==null ? null :
                VonDatum==null ? null :
                VonUhrzeit==null ? VonDatum :
                new DateTime(VonDatum.Value.Year, VonDatum.Value.Month, VonDatum.Value.Day, VonUhrzeit.Value.Hours, VonUhrzeit.Value.Minutes, 0);
        }

        void updateBis()
        {
            // End rules: nothing entered gives the midnight after Von's date; only a time puts it
            // on Von's date; only a date gives the following midnight, making that day fully
            // included; both give the exact time.
            Bis =
                BisDatum==null && BisUhrzeit==null ? Von?.Date.AddDays(1) :
                BisDatum==null ? Von?.Date+BisUhrzeit :
                BisUhrzeit==null ? BisDatum?.AddDays(1) :
                new DateTime(BisDatum.Value.Year, BisDatum.Value.Month, BisDatum.Value.Day, BisUhrzeit.Value.Hours, BisUhrzeit.Value.Minutes, 0);
        }

        void updateAnzeige()
        {
            // Below one effective working day the hours are shown, otherwise days with singular or
            // plural; if EffektiveArbeitstage is null both comparisons are false and the last
            // branch is used.
            Anzeige =
                EffektiveArbeitstage<1 ?
                    $"{EffektiveAnzahlSollstunden:#,##0.#} Stunden {Art}" :
                EffektiveArbeitstage==1 ?
                    $"{EffektiveArbeitstage:#,##0.#} Tag {Art}" :
                $"{EffektiveArbeitstage:#,##0.#} Tage {Art}";
        }

        #endregion
    }
}
