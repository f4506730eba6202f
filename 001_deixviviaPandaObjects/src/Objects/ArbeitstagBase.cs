/*
 * Base class for a persisted working-day record: it holds an employee reference, a date, and
 * target, actual and deviation hours, each in a value holder that tracks whether it was amended.
 * The same five values are moved in several ways. They are loaded from persistent data, written
 * back through SQL update assignments and parameters, read from and written to XML, and converted
 * to and from DataObjects.Arbeitstag. Time entries are not stored in these holders; they are
 * loaded lazily through the abstract GetZeiterfassungseinträge and cached in a field that
 * RefreshDynamicValues clears. Bulk assignments run between StartQuietMode and StopQuietMode, and
 * StopQuietMode sits in a finally block so quiet mode ends even when an assignment throws.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Values.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
	/// <summary>
	/// <para lang="de">
	/// Bitte die partielle Klasse Arbeitstag verwenden!
	/// </para>
	/// </summary>
	public abstract class ArbeitstagBase : Object
	{
		/// <summary>
		/// Cache behind Zeiterfassungseinträge, where null means not loaded yet.
		/// RefreshDynamicValues sets it back to null so the next access loads again.
		/// </summary>
		protected IList<Zeiterfassungseintrag> zeiterfassungseinträge = null;
		/// <summary>
		/// Subclasses supply the actual loading. If it returns null, the cache stays null and every
		/// later access calls it again.
		/// </summary>
		public abstract IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();

		#region static stuff

			public static readonly string TableName = "Arbeitstag";
			public override string DbTableName => TableName;

			/// <summary>
			/// Column list used by GetColumnNamesAsString to build select lists. Each name must
			/// match a key handled in UpdateObjectFromPersistentValues and an assignment in
			/// AddUpdateAssignments.
			/// </summary>
			public static readonly string[] ColumnNames = new string[] {
			    "Id"
			    , "Loid"
			    , "CreatedOn"
			    , "UpdatedOn"
			    , "SortKey"
			    , "Mitarbeiter"
			    , "Datum"
			    , "SollStunden"
			    , "IstStunden"
			    , "AbweichungInStunden"
			};

			public static readonly string[] AllColumnNames = new string[] {
			    "Id"
			    , "Loid"
			    , "CreatedOn"
			    , "UpdatedOn"
			    , "SortKey"
			    , "Mitarbeiter"
			    , "Datum"
			    , "SollStunden"
			    , "IstStunden"
			    , "AbweichungInStunden"
			};

			/// <summary>
			/// Empty, so no property of this class is listed as a composition.
			/// </summary>
			public static readonly string[] CompositionPropertyNames = new string[] {
			};

            public static readonly string IdentifyingAttributeName = "";

			/// <summary>
			/// Wraps each column name with the prefix and joins them. For example, prefix "x" turns
			/// "Id" into x.[Id], "Loid" into x.[Loid], and so on for all ten columns.
			/// </summary>
			public static string GetColumnNamesAsString (string prefix) {
			    return StringListExtension.ToCommaSeparatedString(ColumnNames
			            .Select(name => (string) $"{prefix}.[{name}]")
			        );
			}
		#endregion

		public override Object AddObjectFor(string attributeName) {
			// Only the name "Zeiterfassungseinträge" yields a new Zeiterfassungseintrag; any other
			// name, null included, returns null.
			if (attributeName == "Zeiterfassungseinträge") return Object.NewObject<Zeiterfassungseintrag>();

			return null;
		}

		public int GetCompositionObjectsCount() => 1;

		/// <summary>
		/// A null source is tolerated here: the progress message receives null and all four values
		/// become null. Mitarbeiter and the time entries are not copied by this method.
		/// </summary>
		public virtual void DeepCopyFrom(Arbeitstag source, ProgressObserver progressObserver = null) {

			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

			base.DeepCopyFrom(source);
			StartQuietMode();
			try {
				Datum = source?.Datum;
				SollStunden = source?.SollStunden;
				IstStunden = source?.IstStunden;
				AbweichungInStunden = source?.AbweichungInStunden;
			} finally {
				StopQuietMode();
			}
		}

		/// <summary>
		/// <para lang="de">
		/// Dieses Element mit allen Beziehungen laden - ganz bis zu den Blättern.
		/// </para>
		/// </summary>
		public override void DeepLoad()
		{
            // Captured before base.DeepLoad so the logged duration includes the base class's
            // loading.
            var start = DateTime.Now;
			
			base.DeepLoad();

			StartQuietMode();
			try {

				// Each property getter is read once; the locals are never used afterwards, so only
				// the getters' own effects matter. Zeiterfassungseinträge is not read here.
				var id = Id;
				var loid = Loid;
				var createdOn = CreatedOn;
				var updatedOn = UpdatedOn;
				var sortKey = SortKey;

				var v0_Mitarbeiter = Mitarbeiter;

				var v1_Datum = Datum;
				var v2_SollStunden = SollStunden;
				var v3_IstStunden = IstStunden;
				var v4_AbweichungInStunden = AbweichungInStunden;
			} finally {
				StopQuietMode();
				// Logging happens in the finally block, so a duration is recorded even when
				// loading throws; it is skipped if GetCurrentMethod returns null.
				var method = MethodBase.GetCurrentMethod();
				if (method != null) Log.LogDuration(method, start, ToString());
			}
		}

		/// <summary>
		/// Prevent instantiation from other than subclasses.
		/// </summary>
		protected ArbeitstagBase() {
			// Each holder is bound to this object and to its column name, which is the same name
			// used for persistence, update assignments and XML element names.
			v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
			v_Datum = new DateValue(this, "Datum");
			v_SollStunden = new RealValue(this, "SollStunden");
			v_IstStunden = new RealValue(this, "IstStunden");
			v_AbweichungInStunden = new RealValue(this, "AbweichungInStunden");
		}


		public Mitarbeiter Mitarbeiter {
			get => v_Mitarbeiter._Value;
			set {
				// Assigns only when the new employee differs, so setting the same employee leaves
				// the holder untouched. The other setters assign unconditionally.
				if (!Equals(v_Mitarbeiter._Value, value)) v_Mitarbeiter._Value = value;
			}
		}
		public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

		public DateTime? Datum {
			get => v_Datum._Value;
			set => v_Datum._Value = value;
		}
		public DateValue v_Datum { get; }

		/// <summary>
		/// <para lang="de">
		/// Wochenstunden bzw. Teilstunden des entsprechenden Tages, gemäß eingetragenem Stundenplan.
		/// </para>
		/// </summary>
		public decimal? SollStunden {
			get => v_SollStunden._Value;
			set => v_SollStunden._Value = value;
		}
		public RealValue v_SollStunden { get; }

		public decimal? IstStunden {
			get => v_IstStunden._Value;
			set => v_IstStunden._Value = value;
		}
		public RealValue v_IstStunden { get; }

		public decimal? AbweichungInStunden {
			get => v_AbweichungInStunden._Value;
			set => v_AbweichungInStunden._Value = value;
		}
		public RealValue v_AbweichungInStunden { get; }

		public IList<Zeiterfassungseintrag> Zeiterfassungseinträge {
			// Loads on first access and then returns the cached list until RefreshDynamicValues
			// clears it.
			get => zeiterfassungseinträge ?? (zeiterfassungseinträge = GetZeiterfassungseinträge());
		}

		/// <summary>
		/// <para lang="de">
		/// Diese Methode wird automatisch aufgerufen, wenn etwas am Objekt selbst oder einer Beziehung verändert wurde.
		/// Bei Subklassen den Aufruf an Kindelemente nicht vergessen!
		/// </para>
		/// </summary>
		public override void OnAmended() {
			base.OnAmended();
			// Passes the notification on to the referenced employee; nothing is passed on when no
			// employee is set.
			Mitarbeiter?.OnAmended();
		}

		/// <summary>
		/// <para lang="de">
		/// Gibt einen booleschen Wert zurück,
		/// ob irgendein Attribut des Objekts oder einer Klasse,
		/// die von diesem Objekt aus direkt oder indirekt erreichbar ist,
		/// verändert worden ist.
		/// </para>
		/// </summary>
		public override bool IsAmended() {
			// Returns true at the first amended holder. For Mitarbeiter only the reference holder
			// is checked, not the employee object's own values.
			if (base.IsAmended()) return true;
			if (v_Mitarbeiter.IsAmended()) return true;
			if (v_Datum.IsAmended()) return true;
			if (v_SollStunden.IsAmended()) return true;
			if (v_IstStunden.IsAmended()) return true;
			if (v_AbweichungInStunden.IsAmended()) return true;
			return false;
		}

		/// <summary>
		/// <para lang="de">
		/// Macht für alle Attribute und Beziehungen "IsAmended" wieder "FALSE".
		/// Muss bei Subklassen implementiert werden!
		/// </para>
		/// </summary>
		public override void ReinitValues() {
			// Resets every holder checked in IsAmended, so a new holder must be added to both
			// methods.
			base.ReinitValues();
			v_Mitarbeiter.Reinit();
			v_Datum.Reinit();
			v_SollStunden.Reinit();
			v_IstStunden.Reinit();
			v_AbweichungInStunden.Reinit();
		}

		public override void ResetTransientValues() {
			base.ResetTransientValues();
		}

		#region instantiation (constructors, etc.)
		#endregion

		#region CRUD stuff

        protected override void WriteSingleValueCompositions () {
			base.WriteSingleValueCompositions();
		}

		protected override void DeleteCompositions () {
			base.DeleteCompositions();
		}

		protected override void RefreshDynamicValues () {
			base.RefreshDynamicValues();
			// Dropping the cache forces the time entries to be reloaded on their next access.
			zeiterfassungseinträge = null;
			Mitarbeiter?.Refresh();
		}

		/// <summary>
		/// Only keys present in the dictionary are assigned; a missing key leaves the current value
		/// unchanged rather than clearing it.
		/// </summary>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
			base.UpdateObjectFromPersistentValues(value);
			if (value.ContainsKey("Mitarbeiter")) v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
			if (value.ContainsKey("Datum")) v_Datum.AssignValueQuietly(value["Datum"], "Datum");
			if (value.ContainsKey("SollStunden")) v_SollStunden.AssignValueQuietly(value["SollStunden"], "SollStunden");
			if (value.ContainsKey("IstStunden")) v_IstStunden.AssignValueQuietly(value["IstStunden"], "IstStunden");
			if (value.ContainsKey("AbweichungInStunden")) v_AbweichungInStunden.AssignValueQuietly(value["AbweichungInStunden"], "AbweichungInStunden");
        }

		/// <summary>
		/// The column names here must match the parameter names added in
		/// AddUpdateCommandParameters.
		/// </summary>
		protected override void AddUpdateAssignments(List<string> assignments) {
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Mitarbeiter");
			AddUpdateAssignment(assignments, "Datum");
			AddUpdateAssignment(assignments, "SollStunden");
			AddUpdateAssignment(assignments, "IstStunden");
			AddUpdateAssignment(assignments, "AbweichungInStunden");
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
			base.AddUpdateCommandParameters(parameters);
			// The employee is written by the holder's Id, not by the Mitarbeiter object.
			AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
			AddDbParameter(parameters, "Datum", Datum);
			AddDbParameter(parameters, "SollStunden", SollStunden);
			AddDbParameter(parameters, "IstStunden", IstStunden);
			AddDbParameter(parameters, "AbweichungInStunden", AbweichungInStunden);
		}
		
		#endregion
		#region XML stuff

		public override void UpdateFromXml(XmlNode node) {
			base.UpdateFromXml(node);
			StartQuietMode();
			try {
				// Child elements with any other name are ignored, and Loid is set only when its
				// text is non-empty.
				foreach (XmlNode n in node.ChildNodes) {
					var innerText = n.InnerText;
					var idAsString = n.Attributes?["Loid"]?.Value;
					switch (n.Name) {
						case "Loid":
							if (! string.IsNullOrEmpty(innerText))
								Loid = new Guid(innerText);
							break;
						case "Mitarbeiter":
							// The employee is looked up first by the element's Loid attribute. If
							// the attribute is missing or no object is found, it falls back to an
							// employee whose "Anzeige" value equals the element text. A malformed
							// Loid makes Guid.Parse throw.
							Mitarbeiter = string.IsNullOrEmpty(idAsString) ? null : ObjectByLoid<Mitarbeiter>(Guid.Parse(idAsString));
							if (Mitarbeiter == null) Mitarbeiter = ObjectByValue<Mitarbeiter>("Anzeige", innerText);
							break;
						case "Datum":
							// Parsing uses the invariant culture, so "1.5" reads as one and a half
							// on any machine; empty text gives null.
							Datum = string.IsNullOrEmpty(innerText) ? null : DateTime.Parse(innerText, CultureInfo.InvariantCulture);
							break;
						case "SollStunden":
							SollStunden = string.IsNullOrEmpty(innerText) ? null : decimal.Parse(innerText, CultureInfo.InvariantCulture);
							break;
						case "IstStunden":
							IstStunden = string.IsNullOrEmpty(innerText) ? null : decimal.Parse(innerText, CultureInfo.InvariantCulture);
							break;
						case "AbweichungInStunden":
							AbweichungInStunden = string.IsNullOrEmpty(innerText) ? null : decimal.Parse(innerText, CultureInfo.InvariantCulture);
							break;
					}
				}
			} finally {
				StopQuietMode();
			}
		}

		public override void WriteXml(XmlWriter writer) {
			base.WriteXml(writer);
			writer.WriteElement("Mitarbeiter", Mitarbeiter);
			writer.WriteElement("Datum", Datum);
			writer.WriteElement("SollStunden", SollStunden);
			writer.WriteElement("IstStunden", IstStunden);
			writer.WriteElement("AbweichungInStunden", AbweichungInStunden);
			// Reading Zeiterfassungseinträge here triggers the lazy load; the entries are written
			// as an array of base objects.
			writer.WriteElement("Zeiterfassungseinträge", Zeiterfassungseinträge?.Select(x => (Object) x).ToArray());
		}
		#endregion
		#region Data object stuff

		/// <summary>
		/// <para lang="de">
		/// Wandle dieses Objekt in ein neues DataObjects.Arbeitstag um.
		/// </para>
		/// </summary>
		public DataObjects.Arbeitstag ToDataObject()
		{
			var result = new DataObjects.Arbeitstag
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey
			};
			// The employee is stored by Loid, and is null when no employee is set.
			result.Mitarbeiter = Mitarbeiter?.Loid;
			result.Datum = Datum;
			result.SollStunden = SollStunden;
			result.IstStunden = IstStunden;
			result.AbweichungInStunden = AbweichungInStunden;
			// Entries without a Loid are dropped from the list. Reading the property loads the
			// entries if they are not cached.
			result.Zeiterfassungseinträge = Zeiterfassungseinträge?.Where(x => x.Loid != null).Select(x => (Guid) x.Loid).ToList();

			return result;
		}

		/// <summary>
		/// <para lang="de">
		/// Kopiere den Inhalt des übergebenen 'DataObjects' in dieses Element.
		/// (Beziehungen müssen von Subklassen behandelt werden!)
		/// </para>
		/// </summary>
		/// <param name="from"> - Data-Objekt, aus dem gelesen wird</param>
		public void UpdateFromDataObject(DataObjects.Arbeitstag from)
		{
			// Id is not copied, and the list of time entry Loids is not read back here. The
			// employee is resolved by looking up its Loid.
			Loid = @from.Loid;
			CreatedOn = @from.CreatedOn;
			UpdatedOn = @from.UpdatedOn;

			Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
			Datum = @from.Datum;
			SollStunden = @from.SollStunden;
			IstStunden = @from.IstStunden;
			AbweichungInStunden = @from.AbweichungInStunden;
		}
		#endregion

		public override string EntityName => "Arbeitstag";
		public static Arbeitstag NewObject() => Object.NewObject<Arbeitstag>();
		/// <summary>
		/// Keys combine the object's string form with its technical Id string; objects without an
		/// Id are skipped. With an inverse attribute name, only objects whose column equals the
		/// target's Id are taken. A target that is not an Object gives a null value.
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
			return ((string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Arbeitstag>()
				: ObjectsByValue<Arbeitstag>(inverseAttributeName, (inverseAttributeTarget as Object)?.Id)))
				.Where(x => x.Id != null)
				.ToDictionary(x => (string) $"{x} {x.v_Id.ToTechnicalString()}", x => (int) x.Id);
		}

		public static IList<Arbeitstag> AllObjects(DatabaseSettings settings = null)
			=> AllObjects<Arbeitstag>(settings);
		public static IList<Arbeitstag> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			// Returns at most 10 rows, oldest UpdatedOn first and Id as tie-breaker.
			// additionalJoins and additionalConditions are inserted into the SQL text as given;
			// conditions follow "1=1", so they must begin with a connective such as "and".
			return ObjectsUsingSql<Arbeitstag>($@"select top 10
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
		public static Arbeitstag ObjectById(int? id, DatabaseSettings settings = null)
			=> ObjectById<Arbeitstag>(id, settings);
		public static Arbeitstag ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
			=> ObjectByLoid<Arbeitstag>(loid, settings);
		/// <summary>
		/// Passes null as the only argument to the generic OwnObject.
		/// </summary>
		public static Arbeitstag OwnObject() => OwnObject<Arbeitstag>(null);

		public static IList<Arbeitstag> ObjectsByValue(string columnName, bool? value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsByValue(string columnName, Guid? value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsByValue(string columnName, DateTime? value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsByValue(string columnName, int? value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsByValue(string columnName, decimal? value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsByValue(string columnName, string value)
			=> Object.ObjectsByValue<Arbeitstag>(columnName, value, null);
		public static IList<Arbeitstag> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
			=> Object.ObjectsUsingSql<Arbeitstag>(sql, settings);

		/// <summary>
		/// <para lang="de">
		/// Erstellt eine Select-Anweisung für alle Objekte, bei denen die durch <c>columnName</c>
		/// bezeichnete Spalte auf <c>value</c> zutrifft. Dabei wird <c>value</c> automatisch mit
		/// Jokerzeichen versehen. Enthält <c>value</c> bereits Jokerzeichen, kann hier
		/// der SQL-Like-Operator verwendet werden. <br />
		/// Achtung: Diese Methode ist beliebig ausbaubar - wir stellen aber nur die häufigsten Anwendungsfälle bereit. <br />
		/// </para>
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value) {
			// A value that is not a string reaches LikeCondition as null.
			return Object.BuildSelectStatement(typeof(Arbeitstag), new LikeCondition(columnName, value as string));
		}
		public static string BuildSelectStatement(string columnName, object value) {
			return Object.BuildSelectStatement(typeof(Arbeitstag), new EqualCondition(new EqualColumn(columnName), value));
		}
		public static string BuildSelectStatement(SqlCondition condition) {
			return Object.BuildSelectStatement(typeof(Arbeitstag), condition, (OrderByColumn) null);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
			return Object.BuildSelectStatement(typeof(Arbeitstag), condition, orderByColumns);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
			// A single order column is wrapped in a one-element array; null stays null instead of
			// becoming an empty array.
			return Object.BuildSelectStatement(typeof(Arbeitstag), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
		}
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
			=> Object.BuildSelectStatement(typeof(Arbeitstag), condition, orderByColumns);
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
			=> Object.BuildSelectStatement(typeof(Arbeitstag), condition, orderByColumns, tableNameInSql);
	}
}
