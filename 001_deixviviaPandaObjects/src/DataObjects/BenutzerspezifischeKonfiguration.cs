/*
 * BenutzerspezifischeKonfiguration is a CsvHelper-mapped row with the shared bookkeeping columns,
 * an Owner Guid read from the header "Besitzer", and a Mitarbeiter Guid bound by its property
 * name. A header written as "Owner" would therefore not bind.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class BenutzerspezifischeKonfiguration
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

        [Name("Besitzer")]
        public System.Nullable<Guid> Owner { get; set; }

        public Nullable<Guid> Mitarbeiter { get; set; }
    }
}
