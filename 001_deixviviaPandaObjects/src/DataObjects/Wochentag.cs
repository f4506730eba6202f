/*
 * CsvHelper row shape for a Wochentag, with the shared base columns plus Name, an integer Index
 * and Kurzform. Those three have no Name attribute, so they map by property name.
 */
using System;

using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class Wochentag {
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
		public string Name { get; set; }

		/// <summary>
		/// Index is an int? separate from SortKey, so the two can differ.
		/// </summary>
		public int? Index { get; set; }

		public string Kurzform { get; set; }
		#endregion
	}
}
