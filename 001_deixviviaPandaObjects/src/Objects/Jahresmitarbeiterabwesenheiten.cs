/*
 * Computes and stores one employee's yearly leave figures for one calendar year, and offers
 * queries that load these records by year and employee. Aktualisieren runs four update steps in a
 * fixed order: contractual entitlement, adjustments and carry-over each fill a field, and the last
 * step adds those fields into the total entitlement. Each of these values is rounded to half days.
 * The contractual entitlement is prorated day by day from the working-time model valid on each
 * date. Approved, sick and other absence days are summed from the employee's absences that lie
 * wholly inside the year, and the remaining leave is the total entitlement minus approved leave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Jahresmitarbeiterabwesenheiten verwaltet die Abwesenheiten des Mitarbeiters im aktuellen Kalenderjahr.
    /// </summary>
    public class Jahresmitarbeiterabwesenheiten : JahresmitarbeiterabwesenheitenBase, IJahresmitarbeiterabwesenheiten
    {
        /// <summary>
        /// Runs the base tasks first, then rebuilds the display text from the employee and the
        /// year.
        /// </summary>
        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();

            updateAnzeige();
        }

        /// <summary>
        /// Liefert zum aktuellen Mitarbeiter die Informationen über die Abwesenheiten im aktuellen Jahr zurück.
        /// </summary>
        /// <param name="mitarbeiter">Abwesenheiten des Mitarbeiters.</param>
        /// <returns>Jahresmitarbeiterabwesenheiten des Mitarbeiters.</returns>
        public static Jahresmitarbeiterabwesenheiten GetCurrent(Mitarbeiter mitarbeiter)
        {
            if (mitarbeiter is null) return null;

            // Looks up the year row for today's year; if none exists, no record can be matched and
            // null is returned.
            var kalenderjahr = Kalenderjahr.GetCurrent();
            if (kalenderjahr != null)
            {
                return Get(kalenderjahr, mitarbeiter);
            }

            return null;
        }

        /// <summary>
        /// Liefert die Informationen über die Abwesenheiten des Mitarbeiters in dem angegebene Kalenderjahr zurück.
        /// </summary>
        /// <param name="kalenderjahr">Tabelleneintrag in der Tabelle Kalenderjahre.</param>
        /// <param name="mitarbeiter">Abwesenheiten des Mitarbeiters.</param>
        /// <returns>Jahresmitarbeiterabwesenheiten</returns>
        public static Jahresmitarbeiterabwesenheiten Get(Kalenderjahr kalenderjahr, Mitarbeiter mitarbeiter)
        {
            if (kalenderjahr is null) return null;
            if (mitarbeiter is null) return null;

            // Both ids are written straight into the SQL text; top 1 limits the result to one row
            // if several records share the same year and employee.
            string statement = "select top 1" + Environment.NewLine + "    " + GetColumnNamesAsString("x");
            statement += Environment.NewLine + "from" + Environment.NewLine + "    " + TableName + " x" + Environment.NewLine + "where" + Environment.NewLine + "    x." + Attributes.Jahresmitarbeiterabwesenheiten.Kalenderjahr + "=" + kalenderjahr.Id + Environment.NewLine + "    and x." + Attributes.Jahresmitarbeiterabwesenheiten.Mitarbeiter + "=" + mitarbeiter.Id;

            var result = ObjectUsingSql<Jahresmitarbeiterabwesenheiten>(statement);
            return result;
        }

        /// <summary>
        /// Liefert die Anzahl der bewilligten Urlaubstage im Stichdatum.
        /// </summary>
        /// <param name="stichdatum">Das Datum für die Berechnung der Anzahl der bewilligten Urlaubstage.</param>
        /// <returns>Anzahl der bewilligten Urlaubstage im Stichdatum.</returns>
        public decimal GetGenehmigteUrlaubstage(DateTime stichdatum)
        {
            // Unlike the parameterless override, which sums the employee's loaded absences within
            // the calendar year, this asks Abwesenheit for the approved leave days of the employee
            // for the given reference date.
            if (Mitarbeiter is null) return 0;

            return Abwesenheit.GetSumEffektiveArbeitstage(
                Mitarbeiter,
                AbwesenheitsartstypBase.Urlaub,
                AbwesenheitsstatusBase.Genehmigt,
                stichdatum);
        }

        /// <summary>
        /// Liefert die Eigenschaften des ersten Eintrags anhand der angegebenen Selektionsregeln.
        /// </summary>
        /// <param name="kalenderjahr">Kalenderjahr</param>
        /// <param name="mitarbeiter">Mitarbeiter</param>
        /// <returns>Eigenschaften des ersten Eintrags anhand der angegebenen Selektionsregeln.</returns>
        public static Jahresmitarbeiterabwesenheiten OneObject(Kalenderjahr kalenderjahr, Mitarbeiter mitarbeiter)
        {
            if (kalenderjahr is null) return null;
            if (mitarbeiter is null) return null;

            string statement;

            statement = "select" + Environment.NewLine + "    " + GetColumnNamesAsString("x");
            // The where clause starts with 1=1 so that each helper can add its own clause starting
            // with and; a helper that returns null adds nothing, because concatenating null in C#
            // yields an empty string.
            statement += Environment.NewLine + "from" + Environment.NewLine + "    " + TableName + " x" + Environment.NewLine + "where" + Environment.NewLine + "    1=1" + Environment.NewLine + "    " + getKalenderjahrCondition(kalenderjahr) + Environment.NewLine + "    " + getMitarbeiterCondition(mitarbeiter);

            var result = ObjectUsingSql<Jahresmitarbeiterabwesenheiten>(statement);
            return result;
        }

        /// <summary>
        /// Liefert die Collection der Jahresmitarbeiterabwesenheiten  anhand der angegebenen Selektionsregeln.
        /// </summary>
        /// <param name="kalenderjahr">Kalenderjahr</param>
        /// <param name="mitarbeiter">Mitarbeiter</param>
        /// <param name="auchFremd">Auch Mitarbeiter bereits ausgetretener Fremdfirmen.</param>
        /// <param name="auchAusgetretene">Auch ausgetretene Mitarbeiter.</param>
        /// <returns>Collection der Jahresmitarbeiterabwesenheiten anhand der angegebenen Selektionsregeln.</returns>
        public static IList<Jahresmitarbeiterabwesenheiten> AllObjects(Kalenderjahr kalenderjahr, Mitarbeiter mitarbeiter, bool? auchFremd, bool? auchAusgetretene)
        {
            string statement;

            statement = "select" + Environment.NewLine + "    " + GetColumnNamesAsString("x");
            // The left outer join to the employee table is needed for the foreign-company and
            // departed filters and for sorting by the employee's display name; with a null year or
            // employee, those filters drop out and records of every year or employee qualify.
            statement += Environment.NewLine + "from" + Environment.NewLine + "    " + Jahresmitarbeiterabwesenheiten.TableName + " x" + Environment.NewLine + "    left outer join " + DatabaseTables.Mitarbeiter + " m on m.Id=x." + de.ixvivia.Panda.Objects.Names.Attributes.Jahresmitarbeiterabwesenheiten.Mitarbeiter + Environment.NewLine + "where" + Environment.NewLine + "    1=1" + Environment.NewLine + "    " + getKalenderjahrCondition(kalenderjahr) + Environment.NewLine + "    " + getMitarbeiterCondition(mitarbeiter) + Environment.NewLine + "    " + getAuchFremdBedingung(auchFremd) + Environment.NewLine + "    " + getAuchAusgetreteneBedingung(auchAusgetretene) + Environment.NewLine + "order by" + Environment.NewLine + "    m." + de.ixvivia.Panda.Objects.Names.Attributes.Mitarbeiter.Anzeige + " asc";

            return ObjectsUsingSql(statement, null);
        }

        private static string getAuchFremdBedingung(bool? auchFremd)
        {
            // Unless auchFremd reads as true via ValueAsBoolean, rows whose employee has a
            // non-empty Fremdorganisation are excluded, so null or empty counts as own staff;
            // returning null adds no condition.
            if (!auchFremd.ValueAsBoolean())
            {
                return "and (m." + de.ixvivia.Panda.Objects.Names.Attributes.Mitarbeiter.Fremdorganisation + " is null or m." + de.ixvivia.Panda.Objects.Names.Attributes.Mitarbeiter.Fremdorganisation + "='')";
            }
            return null;
        }

        private static string getAuchAusgetreteneBedingung(bool? auchAusgetretene)
        {
            // Same pattern: unless the flag reads as true, only employees with Ausgetreten null or
            // 0 remain.
            if (!auchAusgetretene.ValueAsBoolean())
            {
                return "and (m." + de.ixvivia.Panda.Objects.Names.Attributes.Mitarbeiter.Ausgetreten + " is null or m." + de.ixvivia.Panda.Objects.Names.Attributes.Mitarbeiter.Ausgetreten + "=0)";
            }
            return null;
        }

        /// <summary>
        /// Returns a clause on the year id, or null so that the query is not filtered by year.
        /// </summary>
        private static string getKalenderjahrCondition(Kalenderjahr kalenderjahr)
        {
            if (kalenderjahr != null)
            {
                return "and x." + de.ixvivia.Panda.Objects.Names.Attributes.Jahresmitarbeiterabwesenheiten.Kalenderjahr + "=" + kalenderjahr.Id;
            }
            return null;
        }

        private static string getMitarbeiterCondition(MitarbeiterBase mitarbeiter)
        {
            if (mitarbeiter != null)
            {
                return "and x." + de.ixvivia.Panda.Objects.Names.Attributes.Jahresmitarbeiterabwesenheiten.Mitarbeiter + "=" + mitarbeiter.Id;
            }
            return null;
        }

        /// <summary>
        /// Hands the BackgroundWorker overload of Aktualisieren to the Await of admin; admin must
        /// also implement IAwaiter, or the cast throws InvalidCastException. Always returns null.
        /// </summary>
        public override string Aktualisieren(IObjectAdministration admin)
        {
            ((IAwaiter)admin).Await(new VoidBackgroundWorkerMethod(Aktualisieren));
            return null;
        }

        /// <summary>
        /// Opens the employee in the personnel view; without an employee nothing is shown.
        /// </summary>
        public override string MitarbeiterAnzeigen(IObjectAdministration admin)
        {
            if (Mitarbeiter is null) return null;

            admin.ShowObject(Mitarbeiter, FormViews.Mitarbeiter.PersonalMitarbeiter, null, null);
            return null;
        }

        public override IList<Mitarbeiter> GetErlaubteMitarbeiter()
        {
            return Mitarbeiter.AllObjectsEigene(Kalenderjahr);
        }

        public override Decimal? GetStundenkonto()
        {
            return Mitarbeiter?.Stundenkonto;
        }

        /// <summary>
        /// Nullable subtraction: if either the total entitlement or the approved days are null, the
        /// result is null. Example: 35.5 days entitled minus 12 approved gives 23.5.
        /// </summary>
        public override decimal? GetResturlaubstage()
        {
            return UrlaubsanspruchInTagen - GenehmigteUrlaubstage;
        }

        /// <summary>
        /// Counts only approved vacation absences of this year, read from the employee's loaded
        /// absences.
        /// </summary>
        public override decimal? GetGenehmigteUrlaubstage()
        {
            return getSummeTage(AbwesenheitsartstypBase.Urlaub);
        }

        public override decimal? GetKrankheitstage()
        {
            return getSummeTage(AbwesenheitsartstypBase.Krankheit);
        }

        public override decimal? GetSonstigeAbwesenheitstage()
        {
            return getSummeTage(AbwesenheitsartstypBase.Sonstige);
        }

        /// <summary>
        /// The order is required: updateUrlaubsanspruchInTagen adds the three values set by the
        /// steps before it, so running it earlier would total stale or null fields. Progress is
        /// reported only once, at 0 percent, and only when a worker is given.
        /// </summary>
        public void Aktualisieren(System.ComponentModel.BackgroundWorker worker = null)
        {
            worker?.ReportProgress(
                0,
                "Urlaubsanspruch in Tagen");
            updateVertraglicherUrlaubsanspruchInTagen();
            updateSummeUrlaubsanpassungenInTagen();
            updateResturlaubDesVorjahresInTagen();
            updateUrlaubsanspruchInTagen();
        }

        /// <summary>
        /// Ermittelt den Urlaubsrestanspruch übers letzte Jahr in Tagen.
        /// </summary>
        private void updateResturlaubDesVorjahresInTagen()
        {
            // Cleared first so that an early return below leaves null instead of a stale value.
            ResturlaubDesVorjahresInTagen = null;

            if (Kalenderjahr is not { Jahreszahl: not null }) return;
            if (Mitarbeiter is null) return;

            DateTime vergangenesJahrVon;
            DateTime vergangenesJahrBis;
            decimal? summeUrlaubsanpassungenInTagen;
            DateTime? datum;
            decimal? urlaubVertraeglicheInJahr1;
            decimal vertraeglicheUrlaubsanspruchInTageImJahr1;
            decimal tageVertragUrlaubInJahr1;
            decimal vertraeglicheUrlaubsanspruchInTage1;
            decimal genehmigteUrlaubsstageIm1;
            decimal restUrlaubsanspruchInTageUploadValue;

            // Ermittle den Restsaldo vom vergangenen Jahr.
            vergangenesJahrVon = new DateTime((int)Kalenderjahr.Jahreszahl, 1, 1);
            // The range is the record's own year: the start is 1 January of Jahreszahl and the end
            // is 1 January of the following year.
            vergangenesJahrBis = vergangenesJahrVon.AddYears(1);

            // Starts from the adjustment total that Urlaubsanspruchsanpassung returns for this
            // reference date; the prorated contractual days of earlier years are added to it in
            // the loop.
            summeUrlaubsanpassungenInTagen = Urlaubsanspruchsanpassung.GetSummeTage(vergangenesJahrVon, Mitarbeiter);

            // Summiere die Urlaubsansprüche aus den vergangenen Jahren.
            datum = Mitarbeiter.GetErsterArbeitstag();
            // Walks each day from the first working day to the end of the record's year. If
            // GetErsterArbeitstag returns null, the comparison is false and the loop does not run.
            while (datum < vergangenesJahrBis)
            {
                try
                {
                    Arbeitszeitmodell arbeitszeitmodell = Mitarbeiter.GetArbeitszeitmodell(datum);
                    // continue still runs the finally block, so the date advances and the loop
                    // cannot stall on days without a model.
                    if (arbeitszeitmodell is null) continue;

                    urlaubVertraeglicheInJahr1 = arbeitszeitmodell.VertraglicherJahresurlaubsanspruch;
                    vertraeglicheUrlaubsanspruchInTageImJahr1 = urlaubVertraeglicheInJahr1 ?? 0;

                    // Number of days in the year of the current date: 365, or 366 in a leap year.
                    tageVertragUrlaubInJahr1 = (decimal)(
                        new DateTime(datum.Value.Year, 1, 1).AddYears(1)
                        - new DateTime(datum.Value.Year, 1, 1)).TotalDays;

                    // Daily share of the yearly entitlement. Example: 30 days in 2023 give 30 /
                    // 365 ≈ 0.0822 per day, so a full year with that model adds 30.
                    vertraeglicheUrlaubsanspruchInTage1 = vertraeglicheUrlaubsanspruchInTageImJahr1 / tageVertragUrlaubInJahr1;

                    // Only days before 1 January of the record's year count toward the carry-over.
                    if (datum < vergangenesJahrVon)
                    {
                        summeUrlaubsanpassungenInTagen += vertraeglicheUrlaubsanspruchInTage1;
                    }
                }
                finally
                {
                    datum = datum.Value.AddDays(1);
                }
            }

            // Approved leave, asked for with 1 January of the record's year as reference date, is
            // subtracted from the accrued days.
            genehmigteUrlaubsstageIm1 = GetGenehmigteUrlaubstage(vergangenesJahrVon);

            restUrlaubsanspruchInTageUploadValue = summeUrlaubsanpassungenInTagen.GetValueOrDefault() - genehmigteUrlaubsstageIm1;
            ResturlaubDesVorjahresInTagen = runden(
                restUrlaubsanspruchInTageUploadValue,
                (decimal)0.5);
        }

        /// <summary>
        /// Ermittelt die Summe der Urlaubsanpassungstage.
        /// </summary>
        private void updateSummeUrlaubsanpassungenInTagen()
        {
            SummeUrlaubsanpassungenInTagen = null;

            if (Kalenderjahr is not { Jahreszahl: not null }) return;
            if (Mitarbeiter is null) return;

            DateTime von = new DateTime((int)Kalenderjahr.Jahreszahl, 1, 1);
            DateTime bis = von.AddYears(1);

            // Sums the adjustments recorded for the employee between 1 January of the year and 1
            // January of the next year.
            decimal summeUrlaubsanpassungenInTagen = Urlaubsanspruchsanpassung.GetSummeTage(Mitarbeiter, von, bis);

            SummeUrlaubsanpassungenInTagen = runden(
                summeUrlaubsanpassungenInTagen,
                (decimal)0.5);
        }

        private void updateVertraglicherUrlaubsanspruchInTagen()
        {
            VertraglicherUrlaubsanspruchInTagen = null;

            if (Kalenderjahr is not { Jahreszahl: not null }) return;
            if (Mitarbeiter is null) return;

            DateTime von;
            DateTime bis;
            decimal tageImKalenderjahr;
            decimal vertraeglicheUrlaubsanspruchInTage;
            DateTime datumTag;
            Arbeitszeitmodell arbeitszeitmodell;
            decimal urlaubVertraeglicheInJahr;
            decimal vertraeglicheUrlaubsanspruchInTag;

            // Anspruch auf Urlaub in Tagen lt. Arbeitszeitmodell.
            von = new DateTime((int)Kalenderjahr.Jahreszahl, 1, 1);
            bis = von.AddYears(1);

            // 365 or 366; turns the yearly entitlement into a share per day.
            tageImKalenderjahr = (decimal)(bis - von).TotalDays;

            vertraeglicheUrlaubsanspruchInTage = 0;

            datumTag = von;
            // Adds one daily share for each day that has a working-time model, so a model change
            // during the year prorates the entitlement. Example for 2024: 30 days valid only from
            // 1 July covers 184 of 366 days, and 184 × 30 / 366 ≈ 15.08 rounds to 15.0.
            while (datumTag < bis)
            {
                try
                {
                    arbeitszeitmodell = Mitarbeiter.GetArbeitszeitmodell(datumTag);
                    // continue jumps to the finally block, which still advances the day.
                    if (arbeitszeitmodell is null) continue;

                    urlaubVertraeglicheInJahr = arbeitszeitmodell.VertraglicherJahresurlaubsanspruch ?? 0;

                    vertraeglicheUrlaubsanspruchInTag = urlaubVertraeglicheInJahr / tageImKalenderjahr;

                    vertraeglicheUrlaubsanspruchInTage += vertraeglicheUrlaubsanspruchInTag;
                }
                finally
                {
                    datumTag = datumTag.AddDays(1);
                }
            }

            VertraglicherUrlaubsanspruchInTagen = runden(
                vertraeglicheUrlaubsanspruchInTage,
                (decimal)0.5);
        }

        private void updateUrlaubsanspruchInTagen()
        {
            decimal urlaubsanspruchInTageUploadValue;

            UrlaubsanspruchInTagen = null;

            if (Kalenderjahr is not { Jahreszahl: not null }) return;
            if (Mitarbeiter is null) return;

            // Missing parts count as zero. Example: 30 + 2 + 3.5 = 35.5 days.
            urlaubsanspruchInTageUploadValue =
                VertraglicherUrlaubsanspruchInTagen.GetValueOrDefault()
                + SummeUrlaubsanpassungenInTagen.GetValueOrDefault()
                + ResturlaubDesVorjahresInTagen.GetValueOrDefault();
            UrlaubsanspruchInTagen = runden(
                urlaubsanspruchInTageUploadValue,
                (decimal)0.5);
        }

        /// <summary>
        /// Liefert die Summe der genehmigten Abwesenheitstage der angegebenen Abwesenheitsart im Kalenderjahr.
        /// </summary>
        /// <param name="abwesenheitsartstyp">Abwesenheitsartstyp</param>
        /// <returns>Summe der genehmigten Abwesenheitstage der angegebenen Abwesenheitsart im Kalenderjahr.</returns>
        private decimal? getSummeTage(Abwesenheitsartstyp abwesenheitsartstyp)
        {
            // Without a year number there is no range to sum over, so the result is null.
            if (Kalenderjahr is not { Jahreszahl: not null })
                return null;

            var startDatum = new DateTime((int)Kalenderjahr.Jahreszahl, 1, 1).Date;
            var endDatum = startDatum.AddYears(1);

            // Only absences lying wholly inside the year count, so one running from December into
            // January is counted in neither year. A null employee or a null absence list yields
            // null.
            var summeAnTagen = Mitarbeiter?.Abwesenheiten?
                .Where(x => object.Equals(x.Art?.Typ, abwesenheitsartstyp))
                .Where(x => object.Equals(x.Status, AbwesenheitsstatusBase.Genehmigt))
                .Where(x => x.VonDatum >= startDatum && x.Bis <= endDatum)
                .Sum(x => x.EffektiveArbeitstage);

            return summeAnTagen;
        }

        private static decimal runden(decimal genauerWert, decimal genauigkeit)
        {
            // Rounds to the nearest multiple of genauigkeit. Math.Round without a mode rounds
            // midpoints to even: 12.3 / 0.5 = 24.6 → 25 → 12.5, while 12.25 / 0.5 = 24.5 → 24 →
            // 12.0. genauigkeit must not be zero.
            return Math.Round(genauerWert / genauigkeit, 0) * genauigkeit;
        }

        private void updateAnzeige()
        {
            // A null employee or year appears as empty text in the interpolation, for example "
            // (2024)".
            Anzeige = $"{Mitarbeiter} ({Kalenderjahr})";
        }
    }
}
