using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Tracing;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract partial class KalenderjahrBase : de.ixvivia.Charis.Objects.Abstract.Object
	{
		/// <summary>Name der Tabelle, in der die Objekte der Klasse gespeichert werden.</summary>
		public readonly static new string TableName = "Kalenderjahr";

		/// <summary>Alle (non-static) Attribute der Datenbanktabelle, entsprechend der Objektklasse.
		/// 
		/// </summary>
		public readonly static string[] ColumnNames = new string[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Jahreszahl", "Anzeige"};

		/// <summary>Alle Spalten der Datenbanktabelle.</summary>
		public readonly static string[] AllColumnNames = new string[] {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Jahreszahl", "Anzeige"};

		/// <summary>Alle (non-static) Beziehungen der Klasse zu (einer Liste von) anderen Objektklassen.
		/// </summary>
		public readonly static string[] CompositionPropertyNames = new string[] {};

		/// <summary>Der Name des Attributs, mittels dessen man in einer GUI ein Objekt der
		/// Objektklasse im Rahmen eines Text-Bausteins kurz identifizieren könnte.
		/// </summary>
		public readonly static string IdentifyingAttributeName = "Anzeige";

		public override string DbTableName
		{
			get {
				return "Kalenderjahr";
			}
		}
        
//------------------------------------------------------------------------

		public override string ToString()
		{
			// When Anzeige is set, it is used as the display text, as the log text in DeepLoad and
			// as the first part of each key in KeyIdMap.
			if (Anzeige != null) return Anzeige.ToString();
			return base.ToString();
		}
		/// <summary>Zählt die Kindobjekte eines Objekts
		/// 
		/// </summary>
		public int GetCompositionObjectsCount()
		{
			// The count includes this object itself. Since the class has no compositions, the
			// result is always 1.
			int result = 1;

			return result;
		}
		public virtual void DeepCopyFrom(Kalenderjahr source, ProgressObserver progressObserver = null)
		{
			// The observer is advanced once per copied object. The message text comes from
			// ToString and is null when source is null.
			if (progressObserver != null) progressObserver.IncrementCountAndUpdateMessage(source != null ? source.ToString() : null);
			// The base part is copied first. The two own fields are then assigned in quiet mode. A
			// null source sets both fields to null.
			base.DeepCopyFrom(source);
			base.StartQuietMode();
				Jahreszahl = source?.Jahreszahl;
				Anzeige = source?.Anzeige;

			base.StopQuietMode();
		}
		public override void DeepLoad()
		{
			// The start time is taken before base.DeepLoad. This way the logged duration includes
			// the base class work, and it is logged in the finally block even when loading throws.
			var begin = DateTime.Now;
			base.DeepLoad();
			base.StartQuietMode();
			try
			{
				var hasValueId = Id.HasValue;
				var hasValueLoid = Loid.HasValue;
				var hasValueCreatedOn = CreatedOn.HasValue;
				var hasValueUpdatedOn = UpdatedOn.HasValue;
				var hasValueSortKey = SortKey.HasValue;
				var hasValueJahreszahl = Jahreszahl.HasValue;
				var valueAnzeige = Anzeige;
			}
			finally
			{
				// Quiet mode is ended in the finally block, so an exception while loading does not
				// leave the object in quiet mode.
				base.StopQuietMode();
				var method = MethodInfo.GetCurrentMethod();
				if (method != null) Log.LogDuration(method, begin, ToString());
			}
		}

		protected KalenderjahrBase()
		{
			v_Jahreszahl = new IntegerValue(this, "Jahreszahl");
			v_Anzeige = new StringValue(this, "Anzeige");
		}

		/// <summary>Gibt die Häufigkeit an. Bei einjährig z.B. 2000, wenn ein Semester im Jahr 2000 beginnt. Im Wert kann auch eine letzter Bearbeitungszeitpunkt dieses Feldes gespeichert werden.
		///
		/// </summary>
		/// <returns>Generated from <see cref="Kalenderjahr.Jahreszahl">Kalenderjahr.Jahreszahl</see>
		/// <br>
		/// Gibt die Häufigkeit an. Bei einjährig z.B. 2000, wenn ein Semester im Jahr 2000 beginnt. Im Wert kann auch eine letzter
		/// Bearbeitungszeitpunkt dieses Feldes gespeichert werden.
		/// </br>
		/// Ggf. referenziert nur sichtbare Felder
		/// </returns>
		/// <exception cref="de.ixvivia.Charis.Objects.Exceptions.ObjectDeletedSemanticException"/>
		public int? Jahreszahl
		{
			get {
				return v_Jahreszahl._Value;
			}
			set {
				v_Jahreszahl._Value = value;
			}
		}

		public IntegerValue v_Jahreszahl { get; }

		/// <summary>Generated from <see cref="Kalenderjahr.Anzeige">Kalenderjahr.Anzeige</see></summary>
		/// <returns>Generated from <see cref="Kalenderjahr.Anzeige">Kalenderjahr.Anzeige</see>
		/// Ggf. referenziert nur sichtbare Felder
		/// </returns>
		/// <exception cref="de.ixvivia.Charis.Objects.Exceptions.ObjectDeletedSemanticException"/>
		public string Anzeige
		{
			get {
				return v_Anzeige._Value;
			}
			set {
				v_Anzeige._Value = value;
			}
		}

		public StringValue v_Anzeige { get; }

		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			// The object counts as amended when the base class or either own field reports a
			// change.
			if (v_Jahreszahl.IsAmended()) return true;
			if (v_Anzeige.IsAmended()) return true;
			return false;
		}

		public override void ReinitValues()
		{
			base.ReinitValues();
			// Both own fields are reinitialised after the base fields.
			v_Jahreszahl.Reinit();
			v_Anzeige.Reinit();
		}

		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
		}

		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}

		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}

		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
		}

		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the dictionary are assigned, and they are assigned quietly. A
			// field with no key keeps its current value.
			if (value.ContainsKey("Jahreszahl")) v_Jahreszahl.AssignValueQuietly(value["Jahreszahl"], "Jahreszahl");
			if (value.ContainsKey("Anzeige")) v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
		}

		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// The order of assignments here has to match the order of parameters added in
			// AddUpdateCommandParameters.
			AddUpdateAssignment(assignments, "Jahreszahl");
			AddUpdateAssignment(assignments, "Anzeige");
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// Null values are handed on as they are.
			AddDbParameter(parameters, "Jahreszahl", Jahreszahl);
			AddDbParameter(parameters, "Anzeige", Anzeige);
		}

		// Aus XML lesen

		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			base.StartQuietMode();
			foreach (XmlNode n in node.ChildNodes)
			{
				var value = n.InnerText;
				var refKey = n.Attributes?["Loid"]?.Value;
				switch (n.Name)
				{
					// A Loid element writes the object to the database at once through
					// UpdateObjectInDatabase. Every other element only changes the value in
					// memory. An empty Loid element sets Loid to null.
					case "Loid": if (!String.IsNullOrEmpty(value)) Loid = new Guid(value); else Loid = null; UpdateObjectInDatabase(); break;
					// An empty element sets Jahreszahl to null. Any other text is parsed with the
					// invariant culture, so the parse does not depend on the machine's locale.
					// Text that is not a whole number makes int.Parse throw.
					case "Jahreszahl": if (String.IsNullOrEmpty(value)) Jahreszahl = null; else Jahreszahl = int.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
					// Anzeige takes the element text as it is, so an empty element gives an empty
					// string and not null.
					case "Anzeige": Anzeige = value; break;
				}
			}
			base.StopQuietMode();
		}

		// In XML schreiben

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			base.WriteXml(writer);
			// Each field is written as an element. UpdateFromXml reads elements with the same
			// names back in.
			writer.WriteElement("Jahreszahl", Jahreszahl);
			writer.WriteElement("Anzeige", Anzeige);
		}

		/// <summary>Generated from <see cref="Kalenderjahr.ToDataObject()">Kalenderjahr.ToDataObject()</see></summary>
		/// <returns>Generated from <see cref="Kalenderjahr.ToDataObject()">Kalenderjahr.ToDataObject()</see></returns>
		public DataObjects.Kalenderjahr ToDataObject()
		{
			return new DataObjects.Kalenderjahr()
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Jahreszahl = Jahreszahl,
				Anzeige = Anzeige,
			};
		}

		/// <summary>
		/// Id and SortKey are not taken from the data object, so the target keeps its own Id and
		/// SortKey. All other fields are overwritten, including with null.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.Kalenderjahr from)
		{
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Jahreszahl = from.Jahreszahl;
			Anzeige = from.Anzeige;
		}
		

		/// <summary>Name der Klasse als String.
		/// 
		/// </summary>
		public override string EntityName {
			get {
				return "Kalenderjahr";
			}
		}

		/// <summary>Generates a comma separated list of column names for SQL.
		/// 
		/// </summary>
		public static string GetColumnNamesAsString(string prefix)
		{
			// With prefix "x", this gives x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn],
			// x.[SortKey], x.[Jahreszahl], x.[Anzeige]. The prefix is not checked. An empty prefix
			// leaves a leading dot on each name.
			Func<string, string> lookup = (name) => {
				return prefix + ".[" + name + "]";
			};

			var list = ColumnNames.Select(lookup);

			return list.ToCommaSeparatedString();
		}
		
		/// <summary>Neues Kalenderjahr-Objekt anlegen
		/// 
		/// </summary>
		/// <returns>Das neu angelegte Objekt</returns>
		public static new Kalenderjahr NewObject()
		{
			return NewObject<Kalenderjahr>();
		}

		/// <summary>Erstellt eine Zuordnung von "key" zu "id" aus allen gegebenenfalls gefilterten
		/// Objekten. key kann ein globall unter allen Objekten eindeutiger
		/// Wert sein, oder aber auch nur der eindeutige Bestandteil des Objektes, wobei id
		/// dann der für den jeweiligen Eindeutigkeitsraum eindeutige Key ist.
		/// 
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// With no inverseAttributeName, all objects are mapped. If inverseAttributeTarget is
			// not an Object, the filter value becomes a null Id.
			var allObjects = String.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, (inverseAttributeTarget as Object)?.Id);
			// Only objects that have an Id are included. The key is ToString() followed by a space
			// and the technical form of the Id. With Anzeige "2024", for example, the key starts
			// with "2024 ". A duplicate key makes ToDictionary throw.
			return allObjects.Where(x => x.Id.HasValue).ToDictionary(x => x + " " + x.v_Id.ToTechnicalString(), x => x.Id.Value);
		}
		
		/// <summary>Liste aller Kalenderjahr-Objekte
		/// 
		/// </summary>
		public static new IList<Kalenderjahr> AllObjects(DatabaseSettings settings = null)
		{
			return AllObjects<Kalenderjahr>(settings);
		}

		/// <summary>Liste von Objekten anhand eines Kriteriums
		/// 
		/// </summary>
		/// <param name="additionalJoins">Optional kann man weitere Joins spezifizieren (beachte left outer join).</param>
		/// <param name="additionalConditions">Kriterium aus 
		/// \-> <see cref="SqlHelper.BetweenCondition">SqlHelper.BetweenCondition</see>
		/// \-> <see cref="SqlHelper.EqualCondition">SqlHelper.EqualCondition</see>
		/// \-> <see cref="SqlHelper.LikeCondition">SqlHelper.LikeCondition</see>
		/// \-> <see cref="SqlHelper.ComposedCondition">SqlHelper.ComposedCondition</see>
		/// \, wobei grundsätzlich alle entsprechenden Attribute der Klasse unterstützt werden.
		/// </param>
		 /// <param name="knownUpTo">Über diesen Parameter kann man einen Zeitpunkt vorgeben,
		/// ab dem man die Abfrage einschränken möchte. In der Regel ist dies
		/// der UpdatedOn-Zeitpunkt der ersten Objekte, die man <b>nicht</b>
		/// berücksichtigen will, weil man sie in der Benutzungsoberfläche bereits kennt.
		/// Wichtig: dieser Zeitpunkt wird auf jeden Fall inklusive berücksichtigt.
		/// </param>
		/// <param name="knownUpToId">Wie knownUpTo, aber mit ergänzenden Id.</param>
		 /// <returns>Liste von Kalenderjahr-Objekten</returns>
		public static IList<Kalenderjahr> AllObjects(string additionalJoins,string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows, ordered by UpdatedOn and then Id, so a caller can page by
			// passing the last row's UpdatedOn and Id as knownUpTo and knownUpToId. Both
			// additionalJoins and additionalConditions are pasted into the SQL text unchanged.
			// Because the where clause starts with 1=1, additionalConditions has to begin with its
			// own connector, for example "and x.Jahreszahl = 2024". The table alias is always x.
			var sql = $@"select top 10
    {Kalenderjahr.GetColumnNamesAsString("x")} 
from 
    {Kalenderjahr.TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc";
			return ObjectsUsingSql<Kalenderjahr>(sql);
		}
		
		/// <summary>Liefert eine einzelnes Kalenderjahr-Objekt
		/// </summary>
		/// <param name="id">ID des Kalenderjahr-Objekts
		/// </param>
		/// <returns>Das gesuchte Objekt oder "null"</returns>
		public static new Kalenderjahr ObjectById(int? id, DatabaseSettings settings=null)
		{
			return (Kalenderjahr)ObjectById<Kalenderjahr>(id, settings);
		}
		
		/// <summary>Liefert eine einzelnes Kalenderjahr-Objekt
		/// </summary>
		/// <param name="loid">Lokale ID des Kalenderjahr-Objekts
		/// </param>
		/// <returns>Das gesuchte Objekt oder "null"</returns>
		public static new Kalenderjahr ObjectByLoid(Guid? loid, DatabaseSettings settings=null)
		{
			return ObjectByLoid<Kalenderjahr>(loid, settings);
		}
		
		/// <summary>Erzeuge ein Kalenderjahr-Objekt, um über das dynamische Knowledge nachzulesen, welche
		/// spezifischen Zugriffsrechte es gibt.
		/// </summary>
		/// <returns>Ein Kalenderjahr-Objekt, das nicht in der Datenbank gespeichert wird</returns>
		public static new Kalenderjahr OwnObject()
		{
			return Object.OwnObject<Kalenderjahr>();
		}

		/// <summary>Liefert eine Liste von Kalenderjahr-Objekten anhand einer Bedingung</summary>
		/// <param name="columnName">Name des Attributs, nach dem gefiltert wird
		/// </param>
		/// <param name="value">Wert nach dem gefiltert wird
		/// </param>
		/// <returns>Liste von Kalenderjahr-Objekten</returns>
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Kalenderjahr>(columnName, value);
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Kalenderjahr>(columnName, value);
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Kalenderjahr>(columnName, value);
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Kalenderjahr>(columnName, value);
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Kalenderjahr>(columnName, value);
		public static IList<Kalenderjahr> ObjectsByValue(string columnName, string value) => ObjectsByValue<Kalenderjahr>(columnName, value);

		/// <summary>Liefert eine Liste von Kalenderjahr-Objekten anhand einer SQL-Bedingung</summary>
		/// <param name="sql">SQL, das man sinnbildlich in die Where-Bedingung eines
		/// SQL-Statements einsetzen kann. Z.B. Bemerkung like '%Beispiel%'
		/// </param>
		/// <returns>Liste von Kalenderjahr-Objekten</returns>
		public static IList<Kalenderjahr> ObjectsUsingSql(string sql, DatabaseSettings settings=null)
		{
			return ObjectsUsingSql<Kalenderjahr>(sql, settings);
		}

		//------------------------------------------------------------------------
		// BuildSelectStatement(String, object)
		//------------------------------------------------------------------------

		/// <summary>Sql-SelectStatement mit Spalten der Klasse und im Subselect SQL Like-Bedingung ohne represent
		/// 
		/// </summary>
		/// <param name="columnName">Spaltenname</param>
		/// <param name="value">Wert in der Spalte</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// A value that is not a string becomes null through the as cast before it reaches the
			// like condition.
			return Object.BuildSelectStatement(typeof(Kalenderjahr), new LikeCondition(columnName, value as string), false);
		}

		/// <summary>Sql-SelectStatement mit Spalten der Klasse und im Subselect SQL Equal-Bedingung ohne represen
		/// 
		/// </summary>
		/// <param name="columnName">Spaltenname</param>
		/// <param name="value">Wert in der Spalte</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(string columnName, object value)
		{
			return Object.BuildSelectStatement(typeof(Kalenderjahr), new EqualCondition(new EqualColumn(columnName), value), false);
		}

		//------------------------------------------------------------------------
		// BuildSelectStatement(Condition)
		//------------------------------------------------------------------------

		/// <summary>Sql-SelectStatement mit Spalten der Klasse mit der Bedingung 
		/// 
		/// </summary>
		/// <param name="condition">Bedingung</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(SqlCondition condition)
		{
			// The cast marks null as having no order column, so this call resolves to the overload
			// that takes a single column.
			return Object.BuildSelectStatement(typeof(Kalenderjahr), condition, (OrderByColumn)null, false);
		}

		//------------------------------------------------------------------------
		// BuildSelectStatement(Condition,OrderByColumns)
		//------------------------------------------------------------------------

		/// <summary>Sql-SelectStatement mit Spalten der Klasse mit der Bedingung mit Sortierung, siehe SqlHelper
		/// 
		/// </summary>
		/// <param name="condition">Bedingung</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(Kalenderjahr), condition, orderByColumns, null, false);
		}

		//------------------------------------------------------------------------
		// BuildSelectStatement(Condition,OrderByColumns,name)
		//------------------------------------------------------------------------

		/// <summary>Sql-SelectStatement mit Spalten der Klasse und im Subselect mit Name SQL
		/// 
		/// </summary>
		/// <param name="condition">Bedingung</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			// A single order column is wrapped in a one-element array, and a null order column is
			// passed on as null.
			return Object.BuildSelectStatement(typeof(Kalenderjahr), condition, orderByColumns==null ? null : new OrderByColumn[]{orderByColumns}, name, false);
		}

		/// <summary>Sql-SelectStatement mit Spalten der Klasse mit der Bedingung 
		/// 
		/// </summary>
		/// <param name="condition">Bedingung</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(Kalenderjahr), condition, orderByColumns, null, false);
		}

		//------------------------------------------------------------------------
		// BuildSelectStatement(Condition,OrderByColumns,name)
		//------------------------------------------------------------------------

		/// <summary>Sql-SelectStatement mit Spalten der Klasse und im Subselect mit Name SQL
		/// 
		/// </summary>
		/// <param name="condition">Bedingung</param>
		/// <returns>SQL-Statement</returns>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return Object.BuildSelectStatement(typeof(Kalenderjahr), condition, orderByColumns, tableNameInSql, false);
		}
	}
}
