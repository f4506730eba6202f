/*
 * CsvHelper row shape for Tätigkeiten management data. It holds the shared base columns, an owner,
 * and search and display text. It also has an optional Aktivitätskategorie Guid, the Fakturierbar,
 * NichtFakturierbar and AuchInaktive flags, and a list of Tätigkeit Guids.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonTätigkeiten {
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

		[Name("Verwendet in Aktivitätskategorie")]
		public Guid? VerwendetInAktivitätskategorie { get; set; }

		/// <summary>
		/// Fakturierbar and NichtFakturierbar are separate nullable columns. Each can be true,
		/// false or empty on its own, and nothing in this class keeps them opposite.
		/// </summary>
		public bool? Fakturierbar { get; set; }

		[Name("Nicht Fakturierbar")]
		public bool? NichtFakturierbar { get; set; }

		[Name("Auch inaktive")]
		public bool? AuchInaktive { get; set; }

		public string Anzeige { get; set; }

		/// <summary>
		/// Has no Name attribute, so its header must be "Tätigkeiten".
		/// </summary>
		public IList<Guid> Tätigkeiten { get; set; }
		#endregion
	}
}
