/*
 * Aktivitätskategorie is a CsvHelper-mapped row with the shared bookkeeping columns, a
 * Bezeichnung, and a Guid list read under the header "Erlaubte Tätigkeiten". Aktivität uses the
 * same header name for its own list.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Aktivitätskategorie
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
        [Name("Erlaubte Tätigkeiten")]
        public IList<Guid> ErlaubteTätigkeiten { get; set; }
    }
}
