/*
 * ClockodoMitarbeiter pairs an int from the "Clockodo-ID" header and a Name with a Mitarbeiter
 * Guid. The row also carries the shared ID, LOID, timestamp and sort-key columns.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class ClockodoMitarbeiter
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

        [Name("Clockodo-ID")]
        public System.Nullable<int> ClockodoId { get; set; }
        public string Name { get; set; }
        public Nullable<Guid> Mitarbeiter { get; set; }
    }
}
