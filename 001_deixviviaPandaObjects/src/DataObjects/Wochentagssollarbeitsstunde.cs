/*
 * CsvHelper row shape for a Wochentagssollarbeitsstunde. It refers to its Arbeitszeitmodell and
 * Wochentag by Guid, lists its Zeitabschnitt Guids and stores a decimal Soll-Arbeitsstunden value.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class Wochentagssollarbeitsstunde {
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
		public Guid? Arbeitszeitmodell { get; set; }

		public Guid? Wochentag { get; set; }

		/// <summary>
		/// Each Zeitabschnitt row points back here through its own Wochentagssollarbeitsstunde
		/// Guid, so the link appears on both sides.
		/// </summary>
		public IList<Guid> Zeitabschnitte { get; set; }

		[Name("Soll-Arbeitsstunden")]
		public decimal? SollArbeitsstunden { get; set; }
		#endregion
	}
}
