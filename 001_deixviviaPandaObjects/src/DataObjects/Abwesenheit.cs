/*
 * Abwesenheit holds one absence row that CsvHelper reads or writes. It has the same five
 * bookkeeping columns as the other data objects (ID, LOID, both timestamps, sort key), followed by
 * absence data. A property with a Name attribute binds to the quoted German header. Every other
 * property binds to a header equal to its own name, so the file must spell Begründung with the
 * umlaut. Every value type is nullable, so a record built in code leaves unset fields null instead
 * of zero.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Abwesenheit
    {
        [Name("ID")]
        public System.Nullable<int> Id { get; set; }
        [Name("LOID")]
        public System.Nullable<Guid> Loid { get; set; }
        [Name("Erstellt am")]
        public System.Nullable<DateTime> CreatedOn { get; set; }
        [Name("Aktualisiert am")]
        public System.Nullable<DateTime> UpdatedOn { get; set; }
        [Name("Sortierschlüssel")]
        public System.Nullable<int> SortKey { get; set; }

        public System.Nullable<Guid> Mitarbeiter { get; set; }
        /// <summary>
        /// Von is a separate column from VonDatum and VonUhrzeit, and nothing here keeps the
        /// combined and split values in agreement. The same holds for Bis against BisDatum and
        /// BisUhrzeit.
        /// </summary>
        public Nullable<DateTime> Von { get; set; }
        [Name("Von Datum")]
        public Nullable<DateTime> VonDatum { get; set; }
        [Name("Von Uhrzeit")]
        public Nullable<TimeSpan> VonUhrzeit { get; set; }
        public Nullable<DateTime> Bis { get; set; }
        [Name("Bis Datum")]
        public Nullable<DateTime> BisDatum { get; set; }
        [Name("Bis Uhrzeit")]
        public Nullable<TimeSpan> BisUhrzeit { get; set; }
        public string Begründung { get; set; }
        [Name("Anzahl Kalendertage")]
        public Nullable<decimal> AnzahlKalendertage { get; set; }
        [Name("Anzahl Feiertage")]
        public Nullable<decimal> AnzahlFeiertage { get; set; }
        [Name("Anzahl betroffener Arbeitstage")]
        public Nullable<decimal> AnzahlBetroffenerArbeitstage { get; set; }
        [Name("Anzahl betroffener Sollstunden")]
        public Nullable<decimal> AnzahlBetroffenerSollstunden { get; set; }
        [Name("Anzahl effektiver Sollstunden anderer Abwesenheiten")]
        public Nullable<decimal> AnzahlEffektiverSollstundenAndererAbwesenheiten { get; set; }
        [Name("Effektive Anzahl Sollstunden")]
        public Nullable<decimal> EffektiveAnzahlSollstunden { get; set; }
        [Name("Effektive Arbeitstage")]
        public Nullable<decimal> EffektiveArbeitstage { get; set; }
        public string Anzeige { get; set; }
        public Nullable<Guid> Art { get; set; }
        /// <summary>
        /// Historieneinträge is a list of Guids and stays null until something assigns it.
        /// </summary>
        public IList<Guid> Historieneinträge { get; set; }
        public Nullable<Guid> Status { get; set; }
        public string Anhang { get; set; }
    }
}
