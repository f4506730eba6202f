/*
 * Row shape for reading or writing Organisationen management data with CsvHelper. Each property
 * maps to the column named in its Name attribute, or to its own property name where it has none.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonOrganisationen {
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

		/// <summary>
		/// Suchbegriff, Anzeige and Organisationen have no Name attribute, so their CSV headers
		/// must equal these property names.
		/// </summary>
		public string Suchbegriff { get; set; }

		public string Anzeige { get; set; }

		/// <summary>
		/// A list of Guid values, the same type as the Loid column.
		/// </summary>
		public IList<Guid> Organisationen { get; set; }
		#endregion
	}
}
