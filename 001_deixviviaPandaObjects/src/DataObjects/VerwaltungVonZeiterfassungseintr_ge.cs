/*
 * CsvHelper row shape for time-entry management data. It holds the shared base columns, an owner
 * and a search term. It pairs each Mögliche… Guid list with a single selected Guid (Mitarbeiter,
 * Aktivität, Tätigkeit) and adds an Organisation Guid. It also carries a DatumVon/DatumBis range,
 * the AlleAnzeigen flag, display text, the list of entry Guids and decimal totals and shares for
 * billable and non-billable hours.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonZeiterfassungseinträge {
		[Name("ID")]
		public int? Id { get; set; }

		[Name("LOID")]
		public Guid? Loid { get; set; }

		[Name("Erstellt am")]
		public DateTime? CreatedOn { get; set; }

		[Name("Aktualisiert am")]
		public DateTime? UpdatedOn { get; set; }

		[Name("Sortierschlüssel")]
		public int? SortKey { get; set; }
		#region manual implementation
		[Name("Besitzer")]
		public Guid? Owner { get; set; }

		public string Suchbegriff { get; set; }

		[Name("Mögliche Mitarbeiter")]
		public IList<Guid> MöglicheMitarbeiter { get; set; }

		public Guid? Mitarbeiter { get; set; }

		public Guid? Organisation { get; set; }

		[Name("Mögliche Aktivitäten")]
		public IList<Guid> MöglicheAktivitäten { get; set; }

		public Guid? Aktivität { get; set; }

		[Name("Mögliche Tätigkeiten")]
		public IList<Guid> MöglicheTätigkeiten { get; set; }

		public Guid? Tätigkeit { get; set; }

		/// <summary>
		/// DatumVon and DatumBis are both nullable, so a row may give neither, one or both ends of
		/// the range. The class does not check their order.
		/// </summary>
		[Name("Datum von")]
		public DateTime? DatumVon { get; set; }

		[Name("Datum bis")]
		public DateTime? DatumBis { get; set; }

		[Name("Alle anzeigen")]
		public bool? AlleAnzeigen { get; set; }

		public string Anzeige { get; set; }

		public IList<Guid> Zeiterfassungseinträge { get; set; }

		/// <summary>
		/// Each Summe… column has a matching Anteil… column. All of them are decimal? values stored
		/// as given, and this class does not compute them.
		/// </summary>
		[Name("Summe fakturierbare Stunden")]
		public decimal? SummeFakturierbareStunden { get; set; }

		[Name("Anteil fakturierbare Stunden")]
		public decimal? AnteilFakturierbareStunden { get; set; }

		[Name("Summe nicht fakturierbare Stunden")]
		public decimal? SummeNichtFakturierbareStunden { get; set; }

		[Name("Anteil nicht fakturierbare Stunden")]
		public decimal? AnteilNichtFakturierbareStunden { get; set; }

		/// <summary>
		/// SummeStunden and SummeWert are separate columns from the billable and non-billable sums.
		/// No rule here ties them to those sums.
		/// </summary>
		[Name("Summe Stunden")]
		public decimal? SummeStunden { get; set; }

		[Name("Summe Wert")]
		public decimal? SummeWert { get; set; }
		#endregion
	}
}
