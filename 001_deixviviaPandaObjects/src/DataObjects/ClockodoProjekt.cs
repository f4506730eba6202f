/*
 * ClockodoProjekt maps a row with a "Clockodo-ID" int and a Name to candidate lists of
 * Organisation and Aktivität Guids, plus one chosen value of each, alongside the shared
 * bookkeeping columns.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class ClockodoProjekt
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
        [Name("Mögliche Organisationen")]
        public IList<Guid> MöglicheOrganisationen { get; set; }
        /// <summary>
        /// The class does not require Organisation or Aktivität to appear in the matching Mögliche
        /// list, and either may stay null even when its list has entries.
        /// </summary>
        public System.Nullable<Guid> Organisation { get; set; } // kann auch NULL sein
        [Name("Mögliche Aktivitäten")]
        public IList<Guid> MöglicheAktivitäten { get; set; }
        public System.Nullable<Guid> Aktivität { get; set; } // kann auch NULL sein
    }
}
