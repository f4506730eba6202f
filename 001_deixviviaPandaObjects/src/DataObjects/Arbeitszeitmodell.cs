/*
 * Arbeitszeitmodell holds one employee's working-time model for a date range as a CsvHelper-mapped
 * row. It carries validity bounds from "Gültig von" and "Gültig bis", weekly target hours, a Guid
 * list of per-weekday entries, and leave entitlements.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Arbeitszeitmodell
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

        public Nullable<Guid> Mitarbeiter { get; set; }
        [Name("Gültig von")]
        public Nullable<DateTime> GültigVon { get; set; }
        [Name("Gültig bis")]
        public Nullable<DateTime> GültigBis { get; set; }
        public IList<Guid> Wochentagssollarbeitsstunden { get; set; }
        public Nullable<decimal> Wochensollarbeitsstunden { get; set; }
        /// <summary>
        /// Standardjahresurlaubsanspruch and AnzahlArbeitstage are whole numbers.
        /// VertraglicherJahresurlaubsanspruch and Wochensollarbeitsstunden are decimal, so only
        /// those two can carry fractions such as 27.5.
        /// </summary>
        public Nullable<int> Standardjahresurlaubsanspruch { get; set; }
        [Name("Anzahl Arbeitstage")]
        public Nullable<int> AnzahlArbeitstage { get; set; }
        [Name("Vertraglicher Jahresurlaubsanspruch")]
        public Nullable<decimal> VertraglicherJahresurlaubsanspruch { get; set; }
    }
}
