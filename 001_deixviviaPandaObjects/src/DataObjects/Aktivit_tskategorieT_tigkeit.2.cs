/*
 * AktivitätskategorieTätigkeit pairs an Aktivitätskategorie Guid with a Tätigkeit Guid, in the
 * same shape as AktivitätTätigkeit. It also carries the shared ID, LOID, timestamp and sort-key
 * columns mapped by Name attributes.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class AktivitätskategorieTätigkeit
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

        public Nullable<Guid> Aktivitätskategorie { get; set; }
        public Nullable<Guid> Tätigkeit { get; set; }
    }
}
