/*
 * CsvHelper row shape for a Zeitabschnitt. It has a back reference to its
 * Wochentagssollarbeitsstunde by Guid, Von and Bis as TimeSpan values, and a stored decimal Dauer
 * in Stunden.
 */
using System;

using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class Zeitabschnitt {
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
		public Guid? Wochentagssollarbeitsstunde { get; set; }

		public TimeSpan? Von { get; set; }

		public TimeSpan? Bis { get; set; }

		/// <summary>
		/// Stored as its own column, not computed from Von and Bis in this class.
		/// </summary>
		[Name("Dauer in Stunden")]
		public decimal? DauerInStunden { get; set; }
		#endregion
	}
}
