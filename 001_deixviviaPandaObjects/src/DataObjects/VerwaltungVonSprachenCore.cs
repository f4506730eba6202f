/*
 * CsvHelper row shape for Sprachen management data. Unlike its siblings, the base columns use
 * English headers such as "created on" and "sort key", while Owner keeps the German "Besitzer".
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonSprachenCore {
		[Name("ID")]
		public int? Id { get; set; }

		[Name("LOID")]
		public Guid? Loid { get; set; }

		[Name("created on")]
		public DateTime? CreatedOn { get; set; }

		[Name("updated on")]
		public DateTime? UpdatedOn { get; set; }

		[Name("sort key")]
		public int? SortKey { get; set; }
		#region manual implementation
		[Name("Besitzer")]
		public Guid? Owner { get; set; }

		/// <summary>
		/// Has no Name attribute, so its header must be "Sprachen".
		/// </summary>
		public IList<Guid> Sprachen { get; set; }
		#endregion
	}
}
