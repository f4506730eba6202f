/*
 * Abteilung maps one CSV row through CsvHelper. The five shared columns take German headers from
 * the Name attributes. Name and Abteilungsleiter have no attribute, so they bind to headers
 * spelled exactly like the property.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Abteilung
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

        public string Name { get; set; }
        public Guid? Abteilungsleiter { get; set; }
    }
}
