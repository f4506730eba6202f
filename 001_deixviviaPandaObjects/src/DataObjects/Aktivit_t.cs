/*
 * Aktivität carries one activity row for CsvHelper. It holds the shared bookkeeping columns,
 * display and colour texts, budget and booked-hours figures, EUR amounts and several Guid lists.
 * German headers come from the Name attributes, including ones with spaces and umlauts such as
 * "Übrige Stunden". Properties without the attribute bind by their own name.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Aktivität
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

        public string Anzeige { get; set; }

        /// <summary>
        /// Kategorie and Organisation each hold one Guid, while the IList&lt;Guid&gt; properties
        /// further down hold many. All of them stay null until set.
        /// </summary>
        public System.Nullable<Guid> Kategorie { get; set; }
        public System.Nullable<Guid> Organisation { get; set; }
        [Name("Vorgeschlagene Bezeichnungen")]
        public IList<String> VorgeschlageneBezeichnungen { get; set; }
        public string Bezeichnung { get; set; }
        [Name("Budget in Stunden")]
        public System.Nullable<decimal> BudgetInStunden { get; set; }
        /// <summary>
        /// The hour totals, percentages and EUR amounts are plain settable properties. This class
        /// does not compute any of them from the others, so they hold whatever the source row or
        /// caller put there.
        /// </summary>
        [Name("Gebuchte Stunden")]
        public System.Nullable<decimal> GebuchteStunden { get; set; }
        [Name("Gebuchte Stunden in Prozent")]
        public System.Nullable<decimal> GebuchteStundenInProzent { get; set; }
        [Name("Übrige Stunden")]
        public System.Nullable<decimal> ÜbrigeStunden { get; set; }
        [Name("Übrige Stunden in Prozent")]
        public System.Nullable<decimal> ÜbrigeStundenInProzent { get; set; }
        public System.Nullable<bool> Aktiv { get; set; }
        public string Vordergrundfarbe { get; set; }
        public string Hintergrundfarbe { get; set; }
        [Name("Erlaubte Tätigkeiten")]
        public IList<Guid> ErlaubteTätigkeiten { get; set; }
        public System.Nullable<bool> Abgeschlossen { get; set; }
        public System.Nullable<bool> Fakturierbar { get; set; }
        public IList<Guid> Zeiterfassungseinträge { get; set; }
        public IList<Guid> Leistungsnachweise { get; set; }
        [Name("Nicht fakturierte Stunden")]
        public System.Nullable<decimal> NichtFakturierteStunden { get; set; }
        public IList<Guid> Mitarbeiterstunden { get; set; }
        public IList<Guid> Tätigkeitsstunden { get; set; }
        [Name("Abweichender Stundensatz in EUR")]
        public System.Nullable<decimal> AbweichenderStundensatzInEUR { get; set; }
        [Name("Effektiver Stundensatz in EUR")]
        public System.Nullable<decimal> EffektiverStundensatzInEUR { get; set; }
        [Name("Wert in EUR")]
        public System.Nullable<decimal> WertInEUR { get; set; }
    }
}
