/*
 * Adds behaviour to the activity entity on top of its base class. Queries load activities per
 * organisation, and hour and euro totals come from SQL sums over time entries plus running
 * stopwatches. The ...Changed handlers receive the previous and new value and keep Aktiv and
 * Abgeschlossen mutually exclusive, recolour the activity and rebuild Anzeige. Background jobs
 * started through admin.Await build per-employee and per-task hour breakdowns, or bundle unbilled
 * entries into a new Leistungsnachweis. Both jobs read the loaded Zeiterfassungseinträge list, and
 * the breakdowns take their shares from GebuchteStunden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Aktivität : AktivitätBase, IAktivität
    {
        /// <summary>
        /// A null organisation yields an empty list without any query. Otherwise all activities of
        /// that organisation are loaded, sorted by Bezeichnung, and a null result from
        /// ObjectsUsingSql is also turned into an empty list.
        /// </summary>
        public static IList<Aktivität> GetAlleAktivitäten(OrganisationBase? organisation)
        {
            if (organisation == null) return new List<Aktivität>();

            // The where clause starts with 1=1 so that the organisation condition, which begins
            // with "and", can be appended unchanged.
            return ObjectsUsingSql<Aktivität>(
                       $"select\r\n" +
                       $"    {AktivitätBase.GetColumnNamesAsString("x")}\r\n" +
                       $"from\r\n" +
                       $"    {AktivitätBase.TableName} x\r\n" +
                       $"    left outer join {Entities.Organisation} o\r\n" +
                       $"        on o.Id=x.{Attributes.Aktivität.Organisation}\r\n" +
                       $"where\r\n" +
                       $"    1=1\r\n" +
                       $"    {getOrganisationBedingungFürAktivitäten(organisation)}\r\n" +
                       $"order by\r\n" +
                       $"    x.{Attributes.Aktivität.Bezeichnung}") ?? new List<Aktivität>();
        }

        /// <summary>
        /// Same query as GetAlleAktivitäten, but the first condition keeps only rows whose Aktiv
        /// column is 1.
        /// </summary>
        public static IList<Aktivität> GetAktiveAktivitäten(OrganisationBase? organisation)
        {
            if (organisation == null) return new List<Aktivität>();

            return ObjectsUsingSql<Aktivität>(
                       $"select\r\n" +
                       $"    {AktivitätBase.GetColumnNamesAsString("x")}\r\n" +
                       $"from\r\n" +
                       $"    {AktivitätBase.TableName} x\r\n" +
                       $"    left outer join {Entities.Organisation} o\r\n" +
                       $"        on o.Id=x.{Attributes.Aktivität.Organisation}\r\n" +
                       $"where\r\n" +
                       $"    x.{Attributes.Aktivität.Aktiv} = 1\r\n" +
                       $"    {getOrganisationBedingungFürAktivitäten(organisation)}\r\n" +
                       $"order by\r\n" +
                       $"    x.{Attributes.Aktivität.Bezeichnung}") ?? new List<Aktivität>();
        }

        public void Update()
        {
            updateFarbe();
        }

        /// <summary>
        /// OwnObject may return null, so each Touch call is null-conditional and is skipped when
        /// that object is absent.
        /// </summary>
        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();

            OwnObject<VerwaltungVonAktivitäten>()?.Touch();
            OwnObject<Stoppuhr>()?.Touch();
        }

        public override void InitializeNewObject()
        {
            base.InitializeNewObject();

            // A new activity takes its organisation from the activity administration object, or
            // null if there is none. Colours are then set from the initial flags.
            this.Organisation = OwnObject<VerwaltungVonAktivitäten>()?.Organisation;
            updateFarbe();
        }

        /// <summary>
        /// Success is reported as null. Any exception from the background job, including the
        /// incomplete-entry error, is turned into a message string instead of being rethrown, and
        /// the service-record administration is touched only on success.
        /// </summary>
        public override string LeistungsnachweisErstellen(IObjectAdministration admin)
        {
            try
            {
                admin.Await(leistungsnachweisErstellen);
                OwnObject<VerwaltungVonLeistungsnachweise>()?.Touch();
                return null;
            }
            catch (Exception ex)
            {
                return $"Leistungsnachweis kann nicht erstellt werden:\n{ex.Message}";
            }
        }

        /// <summary>
        /// Recolours the activity and passes it to Zeiterfassungseintrag.UpdateFakurierbar so its
        /// time entries follow the new billable flag.
        /// </summary>
        public void FakturierbarChanged(bool? previousValue, bool? newValue)
        {
            updateFarbe();
            updateZeiterfassungseinträge();
        }

        public override string AuswertungAktualisieren(IObjectAdministration admin)
        {
            // Unlike LeistungsnachweisErstellen, exceptions from the job are not caught here.
            admin.Await(auswertungAktualisieren);
            return null;
        }

        public override IList<string> GetVorgeschlageneBezeichnungen()
        {
            var result = new List<string>();
            // Distinct names across activities, limited to this activity's organisation when one
            // is set. The alias a must match the alias used in getOrganisationBedingung.
            var s = $"select distinct a.{Attributes.Aktivität.Bezeichnung} [Bezeichnung] " +
                    $"from {DatabaseTables.Aktivität} a " +
                    $"where 1=1 " +
                    getOrganisationBedingung() +
                    $" order by a.{Attributes.Aktivität.Bezeichnung}";

            var daten = Database.FetchAllRows(s);
            if (!daten.Any()) return result;

            // Null or blank names are dropped from the suggestions.
            result.AddRange(daten.Select(row => row["Bezeichnung"] as string)
                                 .Where(x => !string.IsNullOrWhiteSpace(x)));
            return result;
        }

        /// <summary>
        /// Adds the recorded durations to the running time of started stopwatches. Example: entries
        /// summing 2.5 h plus one stopwatch started 5400 s ago give 2.5 + 5400/3600 = 4.0 h.
        /// </summary>
        public override decimal? GetGebuchteStunden()
        {
            var result = 0.0m;

            var s = $"select sum(x.{Attributes.Zeiterfassungseintrag.DauerInStunden}) [Summe] " +
                    $"from {Entities.Zeiterfassungseintrag} x " +
                    $"where x.{Attributes.Zeiterfassungseintrag.Aktivität}={Id}";
            // An SQL sum over no rows returns NULL, which is counted as 0 here.
            result += Database.ExecuteScalarDecimal(s) ?? 0.0m;

            s = $"select sum(datediff(second, x.{Attributes.Stoppuhr.Beginn}, getdate())) [Summe] " +
                $"from {Entities.Stoppuhr} x " +
                $"where x.{Attributes.Stoppuhr.Gestartet}=1 and x.{Attributes.Stoppuhr.Aktivität}={Id}";
            // Dividing by the decimal 3600.00m keeps fractions of an hour. Stopwatch time is
            // counted in whole seconds up to the database's current time.
            result += (Database.ExecuteScalarInt(s) ?? 0) / 3600.00m;

            return result;
        }

        public override decimal? GetGebuchteStundenInProzent()
        {
            // A budget of 0 returns null instead of dividing by zero. Example: 4 booked of an 8 h
            // budget gives 4 / 8 * 100 = 50.
            return
                BudgetInStunden == 0 ? null :
                GebuchteStunden != null && BudgetInStunden != null ?
                GebuchteStunden.Value / BudgetInStunden.Value * 100M :
                null;
        }

        public override decimal? GetÜbrigeStunden()
        {
            // Goes negative when the budget is exceeded: budget 8, booked 10 gives -2.
            return
                BudgetInStunden != null && GebuchteStunden != null ?
                BudgetInStunden.Value - GebuchteStunden.Value :
                null;
        }

        public override decimal? GetÜbrigeStundenInProzent()
        {
            // Uses the remaining hours from GetÜbrigeStunden. Example: budget 8, booked 6 leaves
            // 2, which gives 2 / 8 * 100 = 25.
            return
                BudgetInStunden == 0 ? null :
                GetÜbrigeStunden() != null && BudgetInStunden != null ?
                GetÜbrigeStunden() / BudgetInStunden.Value * 100M :
                null;
        }

        public override IList<Zeiterfassungseintrag> GetZeiterfassungseinträge()
        {
            // All time entries of this activity, ordered by start and then by employee.
            return ObjectsUsingSql<Zeiterfassungseintrag>(
                $"select x.*\r\n" +
                $"from\r\n" +
                $"    {DatabaseTables.Zeiterfassungseintrag} x\r\n" +
                $"where\r\n" +
                $"    x.{Attributes.Zeiterfassungseintrag.Aktivität}={Id}\r\n" +
                $"order by\r\n" +
                $"    x.{Attributes.Zeiterfassungseintrag.Beginn},\r\n" +
                $"    x.{Attributes.Zeiterfassungseintrag.Mitarbeiter}");
        }

        public override IList<Leistungsnachweis> GetLeistungsnachweise()
        {
            // Service records of this activity, newest first.
            return ObjectsUsingSql<Leistungsnachweis>(
                $"select x.*\r\n" +
                $"from\r\n" +
                $"    {DatabaseTables.Leistungsnachweis} x\r\n" +
                $"where\r\n" +
                $"    x.{Attributes.Leistungsnachweis.Aktivität}={Id}\r\n" +
                $"order by\r\n" +
                $"    x.{Attributes.Leistungsnachweis.CreatedOn} desc");
        }

        /// <summary>
        /// Sums loaded entries not yet linked to a service record. Null durations count as zero,
        /// and a null list gives null.
        /// </summary>
        public override decimal? GetNichtFakturierteStunden()
        {
            return getNichtFakturierteZeiterfassungseinträge()?.Sum(x => x.DauerInStunden ?? 0);
        }

        /// <summary>
        /// The loaded entries not yet linked to a service record; a null list gives null.
        /// </summary>
        private List<Zeiterfassungseintrag>? getNichtFakturierteZeiterfassungseinträge()
        {
            return Zeiterfassungseinträge?.Where(x => x.Leistungsnachweis == null).ToList();
        }

        public override decimal? GetEffektiverStundensatzInEUR()
        {
            // The activity's own deviating rate wins; the organisation's effective rate is used
            // only when that rate is null.
            return AbweichenderStundensatzInEUR ?? Organisation?.EffektiverStundensatzInEUR;
        }

        public override decimal? GetWertInEUR()
        {
            // Same pattern as GetGebuchteStunden, but it sums the stored WertInEUR of time entries
            // and of started stopwatches. Each NULL sum counts as 0.
            decimal result = 0m;

            string s = $"select sum(x.{Attributes.Zeiterfassungseintrag.WertInEUR}) [Summe] " +
                       $"from {Entities.Zeiterfassungseintrag} x " +
                       $"where x.{Attributes.Zeiterfassungseintrag.Aktivität}={Id}";
            result += Database.ExecuteScalarDecimal(s) ?? 0;

            s = $"select sum(x.{Attributes.Stoppuhr.WertInEUR}) [Summe] " +
                $"from {Entities.Stoppuhr} x " +
                $"where x.{Attributes.Stoppuhr.Gestartet}=1 and x.{Attributes.Stoppuhr.Aktivität}={Id}";
            result += Database.ExecuteScalarDecimal(s) ?? 0;

            return result;
        }

        public void KategorieChanged(de.ixvivia.Charis.Objects.Abstract.Object? previousValue, de.ixvivia.Charis.Objects.Abstract.Object? newValue)
        {
            // Changing the category first deletes every existing allowed-task link, so with no new
            // category the activity ends up with none.
            if (ErlaubteTätigkeiten != null)
            {
                foreach (AktivitätTätigkeit aktivitätTätigkeit in ErlaubteTätigkeiten)
                {
                    aktivitätTätigkeit.DeleteInDatabase();
                }
            }

            if (Kategorie?.ErlaubteTätigkeiten != null && Kategorie.ErlaubteTätigkeiten.Any())
            {
                foreach (AktivitätskategorieTätigkeit aktivitätskategorieTätigkeit in Kategorie.ErlaubteTätigkeiten)
                {
                    // Skips inactive tasks as well as links without a task, since a null Aktiv is
                    // not true.
                    if (aktivitätskategorieTätigkeit.Tätigkeit?.Aktiv != true) continue;

                    // Each link is created as a composition of this activity through the link's
                    // Aktivität attribute and is written immediately.
                    var aktivitätTätigkeit = NewComposition<AktivitätTätigkeit>(Attributes.AktivitätTätigkeit.Aktivität);
                    aktivitätTätigkeit.Tätigkeit = aktivitätskategorieTätigkeit.Tätigkeit;
                    aktivitätTätigkeit.WriteToDatabase();
                }
            }
        }

        public void OrganisationChanged(de.ixvivia.Charis.Objects.Abstract.Object? previousValue, de.ixvivia.Charis.Objects.Abstract.Object? newValue)
        {
            // Anzeige depends on both Organisation and Bezeichnung, so both handlers rebuild it.
            updateAnzeige();
        }

        public void BezeichnungChanged(string? previousValue, string? newValue)
        {
            updateAnzeige();
        }

        public void AbgeschlossenChanged(bool? previousValue, bool? newValue)
        {
            // Setting Abgeschlossen to true clears Aktiv. Setting it to false leaves Aktiv as it
            // is.
            updateAktiv();
            updateFarbe();
        }

        public void AktivChanged(bool? previousValue, bool? newValue)
        {
            // Setting Aktiv to true clears Abgeschlossen. Setting it to false does not mark the
            // activity as closed.
            updateAbgeschlossen();
            updateFarbe();
        }

        private static string? getOrganisationBedingungFürAktivitäten(OrganisationBase? organisation)
        {
            if (organisation != null)
            {
                // Uses the alias x of the activity queries. The null return becomes an empty
                // string inside the interpolated SQL.
                return $"and x.{Attributes.Aktivität.Organisation} = {organisation.Id}";
            }

            return null;
        }

        private void auswertungAktualisieren(BackgroundWorker worker)
        {
            // Employee hours are rebuilt first, then task hours. Both read the same
            // Zeiterfassungseinträge list.
            mitarbeiterstundenAktualisieren();
            tätigkeitsstundenAktualisieren();
        }

        private void tätigkeitsstundenAktualisieren()
        {
            // Existing task-hour rows are deleted before the rebuild, so running the job again
            // replaces the breakdown instead of adding to it.
            DeleteAllTätigkeitsstunden();

            if (Zeiterfassungseinträge == null) return;

            var dictionary = new Dictionary<Tätigkeit, decimal>();
            if (Zeiterfassungseinträge != null)
            {
                foreach (var zeiterfassungseintrag in Zeiterfassungseinträge)
                {
                    if (zeiterfassungseintrag.Tätigkeit != null && zeiterfassungseintrag.DauerInStunden != null)
                    {
                        // TryAdd seeds a new task with 0 so the following += works on its first
                        // entry. Entries without a task or without a duration are ignored.
                        dictionary.TryAdd(zeiterfassungseintrag.Tätigkeit, 0.0M);

                        dictionary[zeiterfassungseintrag.Tätigkeit] += (zeiterfassungseintrag.DauerInStunden ?? 0.0M);
                    }
                }
            }

            // With no qualifying entries, nothing is written after the deletion.
            if (dictionary.Values.Count == 0) return;

            foreach (var kv in dictionary.OrderByDescending(x => x.Value))
            {
                var tätigkeitsstunde = NewComposition<Tätigkeitsstunde>(Attributes.Tätigkeitsstunde.Aktivität);
                tätigkeitsstunde.Tätigkeit = kv.Key;
                tätigkeitsstunde.Stunden = kv.Value;
                // A booked total of 0 gives a null share. Example: 3 h of a task against 4 booked
                // hours gives 75.
                tätigkeitsstunde.AnteilInProzent = GebuchteStunden == 0 ? null : kv.Value / GebuchteStunden * 100M;
                tätigkeitsstunde.WriteToDatabase();
            }
        }

        private void mitarbeiterstundenAktualisieren()
        {
            // Works like tätigkeitsstundenAktualisieren but groups by employee, writing one row
            // per employee with the largest total first.
            DeleteAllMitarbeiterstunden();

            if (Zeiterfassungseinträge == null) return;

            var dictionary = new Dictionary<Mitarbeiter, decimal>();
            if (Zeiterfassungseinträge != null)
            {
                foreach (var zeiterfassungseintrag in Zeiterfassungseinträge)
                {
                    if (zeiterfassungseintrag.Mitarbeiter != null && zeiterfassungseintrag.DauerInStunden != null)
                    {
                        dictionary.TryAdd(zeiterfassungseintrag.Mitarbeiter, 0.0M);

                        dictionary[zeiterfassungseintrag.Mitarbeiter] += (zeiterfassungseintrag.DauerInStunden ?? 0.0M);
                    }
                }
            }

            if (dictionary.Values.Count == 0) return;

            foreach (var kv in dictionary.OrderByDescending(x => x.Value))
            {
                var mitarbeiterstunde = NewComposition<Mitarbeiterstunde>(Attributes.Mitarbeiterstunde.Aktivität);
                mitarbeiterstunde.Mitarbeiter = kv.Key;
                mitarbeiterstunde.Stunden = kv.Value;
                mitarbeiterstunde.AnteilInProzent = GebuchteStunden == 0 ? null : kv.Value / GebuchteStunden * 100M;
                mitarbeiterstunde.WriteToDatabase();
            }
        }

        private void updateZeiterfassungseinträge()
        {
            Zeiterfassungseintrag.UpdateFakurierbar(this);
        }

        /// <summary>
        /// Takes the entries not yet in a service record and does nothing when there are none. It
        /// aborts before writing anything if any of them lacks a start, an end or a duration.
        /// </summary>
        private void leistungsnachweisErstellen(BackgroundWorker worker)
        {
            var zeiterfassungseinträge = getNichtFakturierteZeiterfassungseinträge();
            if (zeiterfassungseinträge == null || !zeiterfassungseinträge.Any())
            {
                return;
            }

            if (zeiterfassungseinträge.Any(zeiterfassungseintrag =>
                (zeiterfassungseintrag.Beginn == null || zeiterfassungseintrag.Ende == null || (zeiterfassungseintrag.DauerInStunden == null))))
            {
                throw new Exception("Mindestens ein Zeiterfassungseintrag ist unvollständig.");
            }

            // n++ passes the count before incrementing, so the first progress report uses 0 of
            // menge entries. Each report is labelled with that entry's formatted start time.
            int menge = zeiterfassungseinträge.Count;
            int n = 0;

            // The record is written before the entries are linked to it. After every entry is
            // linked and coloured LightGreen, the document is generated and the record is written
            // a second time.
            var leistungsnachweis = NewObject<Leistungsnachweis>();
            leistungsnachweis.Aktivität = this;
            leistungsnachweis.WriteToDatabase();

            foreach (var zeiterfassungseintrag in zeiterfassungseinträge)
            {
                worker.ReportProgress(n++.PercentageFrom(menge), $"{zeiterfassungseintrag.Beginn:F}");
                zeiterfassungseintrag.Leistungsnachweis = leistungsnachweis;
                zeiterfassungseintrag.Hintergrundfarbe = "LightGreen";
                zeiterfassungseintrag.WriteToDatabase();
            }

            leistungsnachweis.DokumentGenerieren();
            leistungsnachweis.WriteToDatabase();
        }

        private string? getOrganisationBedingung()
        {
            if (Organisation != null)
            {
                return $"and a.{Attributes.Aktivität.Organisation}={Organisation.Id}";
            }

            return null;
        }

        private void updateAktiv()
        {
            // This only switches Aktiv off. It never sets Aktiv to true.
            if (Abgeschlossen != true) return;

            Aktiv = false;
        }

        private void updateAbgeschlossen()
        {
            // This only switches Abgeschlossen off. It never sets Abgeschlossen to true.
            if (Aktiv != true) return;

            Abgeschlossen = false;
        }

        private void updateFarbe()
        {
            // Colour table: active and billable gives Gold, active otherwise gives no colour,
            // inactive and closed gives LightGreen, any other case gives LightGray. The foreground
            // colour is cleared in every branch.
            if (Aktiv == true)
            {
                if (Fakturierbar == true)
                {
                    Vordergrundfarbe = null;
                    Hintergrundfarbe = "Gold";
                }
                else
                {
                    Vordergrundfarbe = null;
                    Hintergrundfarbe = null;
                }
            }
            else
            {
                if (Abgeschlossen == true)
                {
                    Vordergrundfarbe = null;
                    Hintergrundfarbe = "LightGreen";
                }
                else
                {
                    Vordergrundfarbe = null;
                    Hintergrundfarbe = "LightGray";
                }
            }
        }
        private void updateAnzeige()
        {
            // Example: organisation short form "ABC" and Bezeichnung "Support" give "ABC -
            // Support". Without an organisation, Anzeige is just the Bezeichnung.
            Anzeige = Organisation == null 
                ? Bezeichnung 
                : $"{Organisation?.Kurzform} - {Bezeichnung}";
        }
    }
}
