/*
 * Arbeitstag records one employee's working day as a CsvHelper-mapped row. It holds a Mitarbeiter
 * Guid and a Datum, target and actual hours under "Soll-Stunden" and "Ist-Stunden", their stored
 * difference, and a Guid list of Zeiterfassungseinträge.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Arbeitstag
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
        public Nullable<DateTime> Datum { get; set; }
        [Name("Soll-Stunden")]
        public System.Nullable<decimal> SollStunden { get; set; }
        [Name("Ist-Stunden")]
        public System.Nullable<decimal> IstStunden { get; set; }
        /// <summary>
        /// AbweichungInStunden is its own column and is not computed from SollStunden and
        /// IstStunden in this class, so the three can disagree if the source does.
        /// </summary>
        [Name("Abweichung in Stunden")]
        public System.Nullable<decimal> AbweichungInStunden { get; set; }
        public IList<Guid> Zeiterfassungseinträge { get; set; }
    }
}
