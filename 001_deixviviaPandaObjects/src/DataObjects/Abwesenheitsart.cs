/*
 * Abwesenheitsart describes one kind of absence as a CsvHelper-mapped row. It holds the shared ID,
 * LOID, timestamp and sort-key columns, a Typ Guid, a Bezeichnung text, and a nullable flag read
 * from the header "Kein Sollstundenausgleich".
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Abwesenheitsart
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

        public Nullable<Guid> Typ { get; set; }
        public string Bezeichnung { get; set; }
        [Name("Kein Sollstundenausgleich")]
        public Nullable<bool> KeinSollstundenausgleich { get; set; }
    }
}
