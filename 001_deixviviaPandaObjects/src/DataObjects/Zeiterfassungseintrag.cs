/*
 * CsvHelper row shape for one time entry. It carries the selection lists with the chosen
 * Mitarbeiter, Aktivität and Tätigkeit Guids, and Beginn and Ende both as separate date and time
 * columns and as combined DateTime values. It also holds the duration in three forms, billing and
 * colour fields, a Clockodo ID with a UTC change time, and EUR rate and value columns.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class Zeiterfassungseintrag {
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
		/// <summary>
		/// The header is singular, "Möglicher Mitarbeiter", while
		/// VerwaltungVonZeiterfassungseinträge uses "Mögliche Mitarbeiter". A header must match the
		/// one on this class to be read here.
		/// </summary>
		[Name("Möglicher Mitarbeiter")]
		public IList<Guid> MöglicherMitarbeiter { get; set; }

		public Guid? Mitarbeiter { get; set; }

		public Guid? Organisation { get; set; }

		[Name("Mögliche Aktivitäten")]
		public IList<Guid> MöglicheAktivitäten { get; set; }

		public Guid? Aktivität { get; set; }

		[Name("Mögliche Tätigkeiten")]
		public IList<Guid> MöglicheTätigkeiten { get; set; }

		public Guid? Tätigkeit { get; set; }

		public string Tätigkeitsdetails { get; set; }

		/// <summary>
		/// BeginnDatum/BeginnUhrzeit and EndeDatum/EndeUhrzeit are separate columns from Beginn and
		/// Ende. This class stores all six as given and does not derive one form from the other.
		/// </summary>
		[Name("Beginn Datum")]
		public DateTime? BeginnDatum { get; set; }

		[Name("Beginn Uhrzeit")]
		public TimeSpan? BeginnUhrzeit { get; set; }

		[Name("Ende Datum")]
		public DateTime? EndeDatum { get; set; }

		[Name("Ende Uhrzeit")]
		public TimeSpan? EndeUhrzeit { get; set; }

		public DateTime? Beginn { get; set; }

		public DateTime? Ende { get; set; }

		/// <summary>
		/// The duration appears three times: DauerInStunden, DauerInMinuten and DauerAsString. Each
		/// is read independently. For example, 1.5 hours would be 90 minutes only if the source
		/// wrote it that way.
		/// </summary>
		[Name("Dauer in Stunden")]
		public decimal? DauerInStunden { get; set; }

		[Name("Dauer as String")]
		public string DauerAsString { get; set; }

		[Name("Dauer in Minuten")]
		public decimal? DauerInMinuten { get; set; }

		public Guid? Leistungsnachweis { get; set; }

		public bool? Fakturierbar { get; set; }

		public string Hintergrundfarbe { get; set; }

		public string Vordergrundfarbe { get; set; }

		/// <summary>
		/// ClockodoId and ClockodoLetzteänderungutc sit under headers with a hyphen and an umlaut,
		/// so the header text must match them exactly.
		/// </summary>
		[Name("Clockodo-ID")]
		public int? ClockodoId { get; set; }

		[Name("Clockodo-LetzteÄnderungUtc")]
		public DateTime? ClockodoLetzteänderungutc { get; set; }

		/// <summary>
		/// The three EUR columns are stored values. This class does not combine the deviating rate,
		/// the effective rate and DauerInStunden into WertInEUR.
		/// </summary>
		[Name("Abweichender Stundensatz in EUR")]
		public decimal? AbweichenderStundensatzInEUR { get; set; }

		[Name("Effektiver Stundensatz in EUR")]
		public decimal? EffektiverStundensatzInEUR { get; set; }

		[Name("Wert in EUR")]
		public decimal? WertInEUR { get; set; }
		#endregion
	}
}
