/*
 * Manages time entries: it lists them with filters, sums their hours and value, and moves them in
 * and out of CSV files. Import and export each run through the admin cast to IAwaiter, whose Await
 * receives a BackgroundWorker callback. Import passes its file path through the csvFilePath field,
 * which VonCsvDateiImportieren sets before Await starts. Each imported row is resolved through
 * lookup objects for employee, customer, project and service, then written to an existing or new
 * Zeiterfassungseintrag; export converts the listed entries to transport rows, writes them to a
 * temp file and opens it. The share getters divide the SummeStunden-related sums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Panda.Objects.Objects.Transport;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonZeiterfassungseinträge : VerwaltungVonZeiterfassungseinträgeBase, IVerwaltungVonZeiterfassungseinträge
    {
        /// <summary>
        /// Carries the path from VonCsvDateiImportieren to the background import, which takes no
        /// parameter of its own; when the path is blank the import does nothing.
        /// </summary>
        private string csvFilePath;
        /// <summary>
        /// The same cap goes to both Zeiterfassungseintrag.AllObjects and ToDisplayStringDe,
        /// together with AlleAnzeigen, so the query and the displayed count use one limit.
        /// </summary>
        private const int maxEinträge = 50;
        
        public override string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter)
        {
            csvFilePath = parameter.DateipfadZurCSVDatei;
            
            // FileHelper.DateiVerkleinern runs on the file before the background import opens it.
            FileHelper.DateiVerkleinern(csvFilePath);    
            
            ((IAwaiter)admin).Await(vonCsvDateiImportieren);
            
            return null;
        }

        public override string AlsCsvDateiExportieren(IObjectAdministration admin)
        {
            ((IAwaiter)admin).Await(alsCsvDateiExportieren);
            
            return null;
        }

        private void alsCsvDateiExportieren(BackgroundWorker worker)
        {
            // The time is read once, so the date and time parts of the name come from the same
            // instant; at 14:05:09 the name ends in "_140509.csv".
            var jetzt = DateTime.Now;
            
            var dateiname = $"Track_{jetzt:yyyy-MM-dd}_{jetzt:HHmmss}.csv";
            
            // The file goes to the temp folder; the writer opens with append false, so a second
            // export within the same second replaces the first file.
            var pfad = Path.Combine(Path.GetTempPath(), dateiname);
            
            // CurrentCulture supplies CsvHelper's delimiter and its number and date formats, so
            // the output follows the machine's regional settings.
            var config = new CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture)
            {
                NewLine = Environment.NewLine,
            };

            var records = buildListFrom(Zeiterfassungseinträge);

            // Written in code page 1252; both using blocks close the file before Process.Start, so
            // it is complete when opened.
            using (var writer = new StreamWriter(pfad, false, Encoding.GetEncoding(1252)))
            using (var csv = new CsvWriter(writer, config))
            {
                csv.WriteRecords(records);
            }
            
            // UseShellExecute opens the CSV with whatever program the system associates with .csv
            // files.
            Process.Start(new ProcessStartInfo(pfad) { UseShellExecute = true });
        }

        /// <summary>
        /// Copies each entry into a Transport.Zeiterfassungseintrag via UpdateFrom, so the CSV
        /// columns are those of the transport type; a null list gives no rows.
        /// </summary>
        private static IEnumerable<Transport.Zeiterfassungseintrag> buildListFrom(IList<Zeiterfassungseintrag> einträge)
        {
            var rows = new List<Transport.Zeiterfassungseintrag>();
            
            if (einträge == null)
            {
                return rows;
            }
            
            foreach (var e in einträge)
            {
                var r = new Transport.Zeiterfassungseintrag();
                
                r.UpdateFrom(e);
                
                rows.Add(r);
            }
            
            return rows;
        }

        private void vonCsvDateiImportieren(BackgroundWorker worker)
        {
            if (string.IsNullOrWhiteSpace(csvFilePath))
            {
                return;
            }
            
            using var reader = new StreamReader(csvFilePath, new UTF8Encoding(true));
            
            // BadDataFound = null makes CsvHelper ignore malformed fields, such as stray quotes,
            // instead of throwing.
            var config = new CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture)
            {
                NewLine = Environment.NewLine,
                BadDataFound = null,
            };

            using var csv = new CsvReader(reader, config);

            // ToList reads the whole file up front so the row count for progress reporting is
            // known.
            var einträge = csv.GetRecords<ClockodoZeiterfassungseintrag>().ToList();

            var count = einträge.Count;
            
            var counter = 0;

            foreach (var e in einträge)
            {
                // The percentage uses the counter before the increment and the message uses it
                // after, so the first row reports PercentageFrom(0, count) with the text
                // "importing row 1..."; with 4 rows the indices are 0 to 3.
                worker.ReportProgress(counter++.PercentageFrom(count), $"importing row {counter}...");

                // Rows without an Id are skipped, because the Id is the key that finds the
                // existing entry on later imports.
                if (e.Id == null)
                {
                    continue;
                }
                
                // Each external id is resolved through its lookup object by its ClockodoId
                // attribute; a missing lookup gives null, and the nested checks below then skip
                // the row.
                var clockodoMitarbeiter = ClockodoMitarbeiter.ObjectByValue<ClockodoMitarbeiter>(Attributes.ClockodoMitarbeiter.ClockodoId, e.MitarbeiterId);

                var clockodoKunde = ClockodoKunde.ObjectByValue<ClockodoKunde>(Attributes.ClockodoKunde.ClockodoId, e.KundenId);
                
                var clockodoProjekt = ClockodoProjekt.ObjectByValue<ClockodoProjekt>(Attributes.ClockodoProjekt.ClockodoId, e.ProjektId);
                
                var clockodoLeistung = ClockodoLeistung.ObjectByValue<ClockodoLeistung>(Attributes.ClockodoLeistung.ClockodoId, e.LeistungsId);

                // A row is written only when employee, organisation, Tätigkeit and an Aktivität
                // all resolve; otherwise it is skipped without any message.
                var m = clockodoMitarbeiter?.Mitarbeiter;
                
                if (m != null)
                {
                    var o = clockodoKunde?.Organisation;
                    
                    if (o != null)
                    {
                        var t = clockodoLeistung?.Tätigkeit;
                        
                        if (t != null)
                        {
                            // The project's Aktivität wins; the service's Aktivität is used only
                            // when the project lookup is missing or has none.
                            var a = clockodoProjekt?.Aktivität ?? clockodoLeistung?.Aktivität;
                            
                            if (a != null)
                            {
                                // Looking up the entry by ClockodoId first means re-importing the
                                // same file updates existing entries rather than duplicating them.
                                var z = Zeiterfassungseintrag.ObjectByValue<Zeiterfassungseintrag>(Attributes.Zeiterfassungseintrag.ClockodoId, e.Id) ?? Zeiterfassungseintrag.NewObject<Zeiterfassungseintrag>();
                                
                                z.ClockodoId = e.Id;
                                z.ClockodoLetzteänderungutc = e.LetzteÄnderungUtc;
                                
                                z.Mitarbeiter = m;
                                z.Organisation = o;
                                z.Aktivität = a;
                                z.Tätigkeit = t;
                                
                                z.Tätigkeitsdetails = e.Beschreibung;
                                
                                z.Beginn = e.Anfangszeit;
                                // An entry without an end time is closed at the moment of import.
                                z.Ende = e.Endzeit ?? DateTime.Now;

                                // The derived hours, minutes and value are recomputed only after
                                // all inputs are set and Refresh has run, so they reflect this
                                // row's Beginn and Ende.
                                z.Refresh();
                                z.UpdateDauerInStunden();
                                z.UpdateDauerInMinuten();
                                z.UpdateWertInEUR();
                                
                                z.WriteToDatabase(true);
                            }
                        }
                    }
                }
            }
        }

        public override IList<Mitarbeiter> GetMöglicheMitarbeiter()
        {
            // Employee choices come from KonfigurationTrack.GetAktiveMitarbeiter rather than from
            // all employees.
            return KonfigurationTrack.GetAktiveMitarbeiter();
        }

        public override IList<Aktivität> GetMöglicheAktivitäten()
        {
            return Aktivität.GetAktiveAktivitäten(Organisation);
        }

        /// <summary>
        /// The choices cascade: Aktivität choices depend on Organisation, and Tätigkeit choices
        /// depend on the chosen Aktivität.
        /// </summary>
        public override IList<Tätigkeit> GetMöglicheTätigkeiten()
        {
            return Tätigkeit.Get(Aktivität);
        }

        public override string GetAnzeige()
        {
            return Zeiterfassungseinträge?.Count.ToDisplayStringDe(maxEinträge, AlleAnzeigen.ValueAsBoolean());
        }

        public override IList<Zeiterfassungseintrag> GetZeiterfassungseinträge()
        {
            return Zeiterfassungseintrag.AllObjects(
                AlleAnzeigen, 
                maxEinträge, 
                Suchbegriff, 
                Mitarbeiter, 
                DatumVon, 
                DatumBis, 
                Organisation, 
                Aktivität, 
                Tätigkeit);
        }

        public override decimal? GetSummeFakturierbareStunden()
        {
            // Fakturierbar null or false counts as non-billable, so this sum and the non-billable
            // one split the list between them; LINQ's nullable Sum skips null hours, and a null
            // list gives null.
            return Zeiterfassungseinträge?
                .Where(x => x.Fakturierbar == true)
                .Sum(x => x.DauerInStunden);
        }
        
        public override decimal? GetAnteilFakturierbareStunden()
        {
            // Returns null when the total is 0, which avoids dividing by zero; a null total also
            // gives null through lifted arithmetic. For example, 6 billable hours out of 8 give
            // 75.
            return SummeStunden == 0 ? null : SummeFakturierbareStunden / SummeStunden * 100m;
        }
        
        public override decimal? GetSummeNichtFakturierbareStunden()
        {
            return Zeiterfassungseinträge?
                .Where(x => x.Fakturierbar != true)
                .Sum(x => x.DauerInStunden);
        }
        
        public override decimal? GetAnteilNichtFakturierbareStunden()
        {
            return SummeStunden == 0 ? null : SummeNichtFakturierbareStunden / SummeStunden * 100m;
        }
        
        public override decimal? GetSummeStunden()
        {
            // An empty list sums to 0 and a null list gives null; entries with null hours are
            // skipped.
            return Zeiterfassungseinträge?.Sum(x => x.DauerInStunden);
        }
        
        public override decimal? GetSummeWert()
        {
            return Zeiterfassungseinträge?.Sum(x => x.WertInEUR);
        }
    }
}
