namespace de.ixvivia.Panda.Objects.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Xml;
	using de.ixvivia.Charis.Conf;
	using de.ixvivia.Charis.Conf.Tracing;
	using de.ixvivia.Charis.Objects;
	using de.ixvivia.Charis.Objects.Abstract;
	using de.ixvivia.Charis.Objects.Interfaces;
	using de.ixvivia.Charis.Objects.Intrinsics;
	using de.ixvivia.Charis.Objects.Notifications;
	using de.ixvivia.Charis.Objects.SqlHelper;
	using de.ixvivia.Charis.Objects.Values;
	using de.ixvivia.Charis.Tools;
	using DataObjects = de.ixvivia.Panda.Objects.DataObjects;
	using Object = de.ixvivia.Charis.Objects.Abstract.Object;

	/// <summary>
	/// Stored record linking one language to one language configuration. It loads and saves itself
	/// in the table LanguageReference and copies its Language from another instance. It reads and
	/// writes itself as XML and as a transfer object, and offers static lookups and SELECT builders
	/// for the table.
	/// </summary>
	[DataContract]
	public abstract class LanguageReferenceBase : de.ixvivia.Charis.Objects.Abstract.Object
	{
		#region Static and Instance Properties (Simple)

		/// <summary>Die Tabelle, die dem LanguageReference korrespondiert.</summary>
		public static readonly string TableName = "LanguageReference";

		/// <summary>Namen der Attribute des LanguageReference.</summary>
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "LanguageConfiguration", "Language" };

		/// <summary>Namen der Attribute des LanguageReference und aller seiner Vorfahren.</summary>
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "LanguageConfiguration", "Language" };

		/// <summary>Reihe aller zusammengesetzter Attribute.</summary>
		public static readonly string[] CompositionPropertyNames = { };

		/// <summary>Name des fachlichen Primärschlüssels.</summary>
		public static readonly string IdentifyingAttributeName = "";

		public override string DbTableName
		{
			get { return "LanguageReference"; }
		}
		#endregion

		#region Static Methods (Helpers)
		public int GetCompositionObjectsCount()
		{
			return 1;
		}
		/// <summary>Aufzählung der Spaltennamen (z.B. für SELECT-Statements).</summary>
		/// <param name="prefix">Zu setzender Präfix.</param>
		/// <returns>Kommaseparierte Spaltennamenliste.</returns>
		public static string GetColumnNamesAsString(String prefix)
		{
			// With prefix "x" this yields x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn],
			// x.[SortKey], x.[LanguageConfiguration], x.[Language]. That list is the column order
			// the SELECT in AllObjects relies on.
			return (from name in ColumnNames select prefix + ".[" + name + "]").ToCommaSeparatedString();
		}
		#endregion

		#region Instance Methods (Compositions)
		/// <summary>Dupliziert die Werte eines anderen Sprachenverweis.</summary>
		/// <param name="source">Quelle.</param>
		/// <param name="progressObserver">Fortschritt-Beobachter.</param>
		public virtual void DeepCopyFrom(LanguageReference source, ProgressObserver progressObserver = null)
		{
			// The observer is advanced before copying starts, with a null message when source is
			// null.
			if (progressObserver != null) progressObserver.IncrementCountAndUpdateMessage(source != null ? source.ToString() : null);

			// Vererbt
			base.DeepCopyFrom(source);
			// Quiet mode wraps the assignment. The finally block makes sure it is always switched
			// off again, even if the copy fails.
			this.StartQuietMode();
			try
			{
				// Reference
				this.Language = source.Language;
			}
			finally 
			{
				this.StopQuietMode();
			}
		}
		#endregion

		#region Instance Methods (Load)
		/// <summary>Läd ein Sprachenverweis vollständig mit allen Referenzen und Kompositionen.</summary>
		public override void DeepLoad()
		{
			DateTime start = DateTime.Now;
			base.DeepLoad();
			this.StartQuietMode();
			try
			{
				// Andere Attribute.
				_ = this.Id;
				_ = this.Loid;
				_ = this.CreatedOn;
				_ = this.UpdatedOn;
				_ = this.SortKey;
				_ = this.LanguageConfiguration;
				_ = this.Language;
			}
			finally
			{
				this.StopQuietMode();
				// Runs in finally, so the duration is logged even when loading throws.
				var method = MethodBase.GetCurrentMethod();
				if (method != null) Log.LogDuration(method, start, this.ToString());
			}
		}
		#endregion

		#region Instance Values
		/// <summary>Konstruktor.</summary>
		protected LanguageReferenceBase()
		{
			// Werteinitialisierung:
			v_LanguageConfiguration = new ReferenceByIdValue<LanguageConfiguration>(this, "LanguageConfiguration", false);
			v_Language = new ReferenceByIdValue<Language>(this, "Language", false);
		}
		/// <summary>Verweist auf den Sprachenkonfiguration.</summary>
		[DataMember(Name = "LanguageConfiguration", EmitDefaultValue = false)]
		public LanguageConfiguration LanguageConfiguration
		{
			get { return v_LanguageConfiguration._Value; }
			// The value is assigned only when it differs. Setting the same reference again leaves
			// the underlying value as it was.
			set { if (!object.Equals(v_LanguageConfiguration._Value, value)) { v_LanguageConfiguration._Value = value; } }
		}
		/// <summary>Wert von LanguageConfiguration</summary>
		public ReferenceByIdValue<LanguageConfiguration> v_LanguageConfiguration { get; }
		/// <summary>Verweist auf die Sprache.</summary>
		[DataMember(Name = "Language", EmitDefaultValue = false)]
		public Language Language
		{
			get { return v_Language._Value; }
			// Same rule as LanguageConfiguration: an equal reference is not reassigned.
			set { if (!object.Equals(v_Language._Value, value)) { v_Language._Value = value; } }
		}
		/// <summary>Wert von Language</summary>
		public ReferenceByIdValue<Language> v_Language { get; }
		#endregion

		#region Instance Methods (Common)
		/// <summary>Setzt alle Dirty-Flags im Dialog zurück und impliziert dies für alle Kinder.</summary>
		public override void OnAmended()
		{
			base.OnAmended();
			// The reset is passed on only to the configuration. Language is a plain reference and
			// keeps its own state.
			this.LanguageConfiguration?.OnAmended();
		}
		/// <summary>Abfrage, ob der Sprachenverweis bzw. eine seiner Referenzen verändert wurde.</summary>
		/// <returns>Ja, wenn eine Veränderung vorliegt.</returns>
		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			// Changes to either reference count as a change to this record, even when base fields
			// are untouched.
			if (v_LanguageConfiguration.IsAmended()) return true;
			if (v_Language.IsAmended()) return true;
			return false;
		}
		/// <summary>Initialisiert alle Werte neu.</summary>
		public override void ReinitValues()
		{
			base.ReinitValues();
			v_LanguageConfiguration.Reinit();
			v_Language.Reinit();
		}
		/// <summary>Setzt automatisch vergebene Werte zurück.</summary>
		public override void ResetTransientValues() { base.ResetTransientValues(); }
		#endregion
		#region Instance Methods (DB)
		/// <summary>Schreibt die kleinen Kompositionen, die genau ein Element besitzen.</summary>
		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}
		/// <summary>Löscht die Kompositionen, wenn implizierbar.</summary>
		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}
		/// <summary>Läd die berechneten Werte mit Refresh() neu.</summary>
		protected override void RefreshDynamicValues()
		{
			// Only the configuration is refreshed after the base values. Language is left as
			// loaded.
			base.RefreshDynamicValues();

			// Reverenzen aktualisieren
			LanguageConfiguration?.Refresh();
		}
		/// <summary>Überträgt einen (ggf. teilweise zu aktualisierenden) Wertesatz in die einzelnen Werte des Sprachenverweis.</summary>
		/// <param name="value">Wertesatz.</param>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the set are applied. A partial set leaves the other reference
			// untouched.
			if (value.ContainsKey("LanguageConfiguration")) v_LanguageConfiguration.AssignValueQuietly(value["LanguageConfiguration"], "LanguageConfiguration");
			if (value.ContainsKey("Language")) v_Language.AssignValueQuietly(value["Language"], "Language");
		}
		#region UPDATE
		/// <summary>Fügt ein Update-SET-Statement ein.</summary>
		/// <param name="assignments">Bisherige Zuweisungen.</param>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// The names here must match those used in AddUpdateCommandParameters, or the SET
			// clause and its parameters fall out of step.
			AddUpdateAssignment(assignments, "LanguageConfiguration");
			AddUpdateAssignment(assignments, "Language");
		}
		/// <summary>Fügt die Update-Parameter hinzu.</summary>
		/// <param name="parameters">Bisherige Parameter.</param>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// The references are written as their Ids, not as objects.
			AddDbParameter(parameters, "LanguageConfiguration", v_LanguageConfiguration.Id);
			AddDbParameter(parameters, "Language", v_Language.Id);
		}
		#endregion
		#endregion

		#region Instance Methods (XML)
		/// <summary>Wertet ein XML-Element aus und setzt die eigenen Werte entsprechend.</summary>
		/// <param name="node">Knoten im XML-Dokument.</param>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			this.StartQuietMode();
			try
			{
				// Wertzuweisung
				foreach (XmlNode c in node.ChildNodes)
				{
					var innerText = c.InnerText;
					// The reference elements carry the target's Loid as an attribute. The inner
					// text is only used for the Language name fallback.
					var referenceLoid = c.Attributes?["Loid"]?.Value;
					switch (c.Name)
					{
						case "Loid":
							// An empty element keeps the current Loid. A malformed value throws
							// FormatException out of the loop, and the finally block still ends
							// quiet mode.
							if (!string.IsNullOrEmpty(innerText)) this.Loid = new Guid(innerText);
							// Runs even when the Loid was left unchanged, so the stored row is
							// rewritten before the references below are read.
							this.UpdateObjectInDatabase();
							break;
						case "LanguageConfiguration":
							// Unlike Language, there is no fallback by value. A missing or empty
							// Loid attribute clears the configuration.
							this.LanguageConfiguration = string.IsNullOrEmpty(referenceLoid) ? null : ObjectByLoid<LanguageConfiguration>(Guid.Parse(referenceLoid));
							break;
						case "Language":
							// The null-coalescing operator binds tighter than the conditional
							// here. A missing or empty Loid attribute clears the language. The
							// Name match on the inner text is used only when a Loid is given but
							// no language with it exists.
							this.Language = string.IsNullOrEmpty(referenceLoid) ? null : ObjectByLoid<Language>(Guid.Parse(referenceLoid))
								?? ObjectByValue<Language>("Name", innerText);
							break;
					}
				}
			}
			finally
			{
				this.StopQuietMode();
			}
		}

		/// <summary>Schreibt das Objekt ins XML-Dokument.</summary>
		/// <param name="writer">XML-Schreiber.</param>
		public override void WriteXml(XmlWriter writer)
		{
			// Vererbt...
			base.WriteXml(writer);

			// LanguageConfiguration
			writer.WriteElement("LanguageConfiguration", LanguageConfiguration);

			// Language
			writer.WriteElement("Language", Language);
		}
		#endregion

		#region Instance Methods (Data Objects)
		/// <summary>Erzeugt ein neues Data-Transfer-Objekt.</summary>
		/// <returns>Data-Transfer-Objekt.</returns>
		public DataObjects.LanguageReference ToDataObject()
		{
			var dataObject = new DataObjects.LanguageReference();
			dataObject.Id = this.Id;
			dataObject.Loid = this.Loid;
			dataObject.CreatedOn = this.CreatedOn;
			dataObject.UpdatedOn = this.UpdatedOn;
			dataObject.SortKey = this.SortKey;
			// References travel as their Loid. An unset reference becomes null in the transfer
			// object.
			dataObject.LanguageConfiguration = this.LanguageConfiguration?.Loid;
			dataObject.Language = this.Language?.Loid;

			return dataObject;
		}
		/// <summary>Aktualisiert die Werte des Objektes anhand eines Data-Transfer-Objektes.</summary>
		/// <param name="from">Data-Transfer-Objekt.</param>
		public void UpdateFromDataObject(DataObjects.LanguageReference from)
		{
			// Id and SortKey are not taken from the transfer object. The local Id stays as it is,
			// and SortKey keeps its current value.
			this.Loid = from.Loid;
			this.CreatedOn = from.CreatedOn;
			this.UpdatedOn = from.UpdatedOn;
			this.LanguageConfiguration = ObjectByLoid<LanguageConfiguration>(from.LanguageConfiguration);
			this.Language = ObjectByLoid<Language>(from.Language);
		}
		#endregion

		#region Overriding
		public override string EntityName { get { return "Sprachenverweis (Core)"; } }
		#endregion
		#region Static Methods (Common)
		/// <summary>Liefert einen neuen Sprachenverweis.</summary>
		/// <returns>Neuer Sprachenverweis.</returns>
		public static LanguageReference NewObject()
		{
			// The new record comes from the shared factory for this type. OwnObject below is the
			// variant that is not added to the database.
			return Object.NewObject<LanguageReference>();
		}
		/// <summary>Erzeugt eine Id-Map für (i.d.R. sortierte) Verweislisten.</summary>
		/// <param name="inverseAttributeName">Name eines inversen Referenz-Attributs, das zur Filterung herangezogen wird.</param>
		/// <param name="inverseAttributeTarget">Wert des inversen Referenz-Attributs, das zur Filterung herangezogen wird.</param>
		/// <returns>Map der Ids anhand des fachlichen Primärschlüssels (aktueller Wert).</returns>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// A target that is not an Object gives a null id, so filtering then matches records
			// whose inverse attribute is null.
			var targetId = (inverseAttributeTarget as Object)?.Id;
			// Without an attribute name every record is mapped. With a name, only records whose
			// attribute equals the target's id are mapped.
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, targetId))
				.Where(x => x.Id != null)
				.ToDictionary(x => (string) (x + " " + x.v_Id.ToTechnicalString()), x => x.Id ?? 0);
		}
		/// <summary>Liefert alle Sprachenverweis aus der Datenbank.</summary>
		/// <param name="settings">Datenbank-Einstellungen.</param>
		/// <returns>Liste der Sprachenverweis.</returns>
		public static IList<LanguageReference> AllObjects(DatabaseSettings settings = null)
		{
			return Object.AllObjects<LanguageReference>(settings);
		}
		/// <summary>Liefert alle Sprachenverweis aus der Datenbank für den Abgleich.</summary>
		/// <param name="additionalJoins">Zusätzliche JOINs für die Bedingungen.</param>
		/// <param name="additionalConditions">Zusätzliche Bedingungen für die Abfrage.</param>
		/// <param name="knownUpTo">Abgleich bis zu diesem Datum.</param>
		/// <param name="knownUpToId">Abgleich bis zu dieser Id.</param>
		/// <returns>Liste der Sprachenverweis.</returns>
		public static IList<LanguageReference> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most ten rows per call, oldest change first. Ties on UpdatedOn are
			// ordered by Id, which matches the pair passed as knownUpTo and knownUpToId, so a
			// caller can pass the last row's UpdatedOn and Id to fetch the next batch. Each
			// additionalConditions entry follows "1=1", so it must begin with its own "and". Any
			// additionalJoins must refer to the table through the alias x.
			return ObjectsUsingSql<LanguageReference>($@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
		}
		/// <summary>Liefert einen Sprachenverweis anhand der Id.</summary>
		/// <param name="id">Id.</param>
		/// <param name="settings">Datenbank-Einstellungen.</param>
		/// <returns>Sprachenverweis oder auch nicht.</returns>
		public static LanguageReference ObjectById(int? id, DatabaseSettings settings = null)
		{
			// A null id is handed on unchanged to the shared lookup.
			return Object.ObjectById<LanguageReference>(id, settings);
		}
		/// <summary>Liefert einen Sprachenverweis anhand der Loid.</summary>
		/// <param name="loid">LOID.</param>
		/// <param name="settings">Datenbank-Einstellungen.</param>
		/// <returns>Sprachenverweis oder auch nicht.</returns>
		public static LanguageReference ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
		{
			return Object.ObjectByLoid<LanguageReference>(loid, settings);
		}
		/// <summary>Liefert einen neuen Sprachenverweis (ohne in die DB aufzunehmen).</summary>
		/// <returns>Sprachenverweis.</returns>
		public static LanguageReference OwnObject()
		{
			return Object.OwnObject<LanguageReference>();
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, bool? value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, Guid? value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, DateTime? value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, int? value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, decimal? value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="columnName">Der Name des Attributes.</param>
		/// <param name="value">Der Wert des Attributes.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsByValue(String columnName, string value)
		{
			return Object.ObjectsByValue<LanguageReference>(columnName, value);
		}
		/// <summary>Liefert alle Sprachenverweis mit einem bestimmten Attributwert aus der Datenbank.</summary>
		/// <param name="sql">SQL-Statement (SELECT).</param>
		/// <param name="settings">Datenbank-Einstellungen.</param>
		/// <returns>Liste aller Sprachenverweis mit dem entsprechenden Attributwert.</returns>
		public static IList<LanguageReference> ObjectsUsingSql(String sql, DatabaseSettings settings = null)
		{
			return Object.ObjectsUsingSql<LanguageReference>(sql, settings);
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand eines Spaltennamen in Like-Syntax.</summary>
		/// <param name="columnName">Spaltenname.</param>
		/// <param name="value">Wert.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatementUsingLike(String columnName, object value)
		{
			// Only string values take part in the LIKE condition. Any other type reaches
			// LikeCondition as null.
			return Object.BuildSelectStatement(typeof(LanguageReference), new LikeCondition(columnName, value as string));
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand eines Spaltennamen.</summary>
		/// <param name="columnName">Spaltenname.</param>
		/// <param name="value">Wert.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(String columnName, object value)
		{
			return Object.BuildSelectStatement(typeof(LanguageReference), new EqualCondition(new EqualColumn(columnName), value));
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand einer WHERE-Bedingung.</summary>
		/// <param name="condition">WHERE-Bedingung.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return Object.BuildSelectStatement(typeof(LanguageReference), condition);
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand einer WHERE-Bedingung und einer ORDERBY-Anweisung.</summary>
		/// <param name="condition">WHERE-Bedingung.</param>
		/// <param name="orderByColumns">ORDERBY-Anweisung.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(LanguageReference), condition, orderByColumns);
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand einer WHERE-Bedingung und einer ORDERBY-Anweisung.</summary>
		/// <param name="condition">WHERE-Bedingung.</param>
		/// <param name="orderByColumns">ORDERBY-Anweisung.</param>
		/// <param name="name">Name.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, String name)
		{
			// A single order column is wrapped in a one-element array. Null is passed on as null,
			// not as an empty list.
			return Object.BuildSelectStatement(typeof(LanguageReference), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand einer WHERE-Bedingung und einer ORDERBY-Anweisung.</summary>
		/// <param name="condition">WHERE-Bedingung.</param>
		/// <param name="orderByColumns">ORDERBY-Anweisung.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(LanguageReference), condition, orderByColumns);
		}
		/// <summary>Erzeugt ein SELECT-SQL-Statement-Statement anhand einer WHERE-Bedingung und einer ORDERBY-Anweisung.</summary>
		/// <param name="condition">WHERE-Bedingung.</param>
		/// <param name="orderByColumns">ORDERBY-Anweisung.</param>
		/// <param name="tableNameInSql">Name der Tabelle in der SQL-Abfrage.</param>
		/// <returns>SELECT-SQL-Statement.</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return Object.BuildSelectStatement(typeof(LanguageReference), condition, orderByColumns, tableNameInSql);
		}
		#endregion
	}
}
