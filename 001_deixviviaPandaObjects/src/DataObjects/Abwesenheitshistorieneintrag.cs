/*
 * Abwesenheitshistorieneintrag is a CsvHelper-mapped row with the shared bookkeeping columns and
 * three nullable Guids (Abwesenheit, Benutzer and Status), each bound to a header equal to its
 * property name.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Abwesenheitshistorieneintrag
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

        /// <summary>
        /// These three hold Guids of the same type as Loid, and the class does not check that they
        /// match any record.
        /// </summary>
        public Nullable<Guid> Abwesenheit { get; set; }
        public Nullable<Guid> Benutzer { get; set; }
        public Nullable<Guid> Status { get; set; }
    }
}
