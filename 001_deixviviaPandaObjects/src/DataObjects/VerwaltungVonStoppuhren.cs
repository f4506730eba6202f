/*
 * CsvHelper row shape for Stoppuhren management data. It holds the shared base columns, an owner
 * Guid under "Besitzer", and a Stoppuhren list of Guids.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonStoppuhren {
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
		/// Has no Name attribute, so the property name is the header.
		/// </summary>
		public IList<Guid> Stoppuhren { get; set; }
		#endregion
	}
}
