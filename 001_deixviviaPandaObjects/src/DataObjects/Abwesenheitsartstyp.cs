/*
 * Abwesenheitsartstyp is a CsvHelper-mapped row with only the shared ID, LOID, timestamp and
 * sort-key columns plus a Bezeichnung. Bezeichnung has no Name attribute, so it binds to a header
 * of exactly that name.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Abwesenheitsartstyp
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

        public string Bezeichnung { get; set; }
    }
}
