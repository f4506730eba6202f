/*
 * Row shape for column-configuration management data mapped by CsvHelper. The shared base columns
 * use German header names, but the columns in the manual region use lowercase English headers. A
 * file written with German headers for those columns would therefore not match them.
 */
using System;

using System.Collections.Generic;
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects {
	public class VerwaltungVonSpaltenkonfigurationen {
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
		/// The header here is "owner", while the sibling records use "Besitzer" for the same Owner
		/// property.
		/// </summary>
		[Name("owner")]
		public Guid? Owner { get; set; }

		[Name("column configurations")]
		public IList<Guid> ColumnConfigurations { get; set; }

		/// <summary>
		/// Each Allowed… list stands next to a single-valued column of the same kind, such as
		/// UserName, EntityNameOfTableView and TableViewName. These are separate CSV fields.
		/// </summary>
		[Name("allowed user names")]
		public IList<string> AllowedUserNames { get; set; }

		[Name("user name")]
		public string UserName { get; set; }

		[Name("allowed entity names")]
		public IList<string> AllowedEntityNames { get; set; }

		[Name("entity name of table view")]
		public string EntityNameOfTableView { get; set; }

		[Name("allowed table view names")]
		public IList<string> AllowedTableViewNames { get; set; }

		[Name("table view name")]
		public string TableViewName { get; set; }

		[Name("user message")]
		public string UserMessage { get; set; }
		#endregion
	}
}
