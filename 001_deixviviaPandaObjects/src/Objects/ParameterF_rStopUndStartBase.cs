/*
 * Abstract persisted entity that holds three optional references (Organisation, Aktivität,
 * Tätigkeit) and one free-text field, stored in the table ParameterFürStopUndStart. The
 * constructor wraps each field in a value object, and the public properties read and write through
 * those wrappers. Amendment checks, reinitialisation, database updates, XML reading and writing,
 * and data-object conversion all work over these same four fields, so a new field must be added to
 * each of them. The lists of choosable references come from three abstract methods. Each list is
 * cached on first use and dropped again in RefreshDynamicValues. The static members pass generic
 * lookups and SQL building to the base class, typed as ParameterFürStopUndStart.
 */
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;


namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class ParameterFürStopUndStartBase : Object
	{
		protected ParameterFürStopUndStartBase()
		{
			// Each wrapper gets this object and the column name. That name is the same string used
			// later as the persistent-value key, the update column and the XML element name.
			v_Organisation = new ReferenceByIdValue<Organisation>(this, "Organisation", false);
			v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität", false);
			v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit", false);
			v_Tätigkeitsdetails = new StringValue(this, "Tätigkeitsdetails");
		}

		public override string DbTableName => "ParameterFürStopUndStart";

		public abstract IList<Organisation> GetMöglicheOrganisationen();

		public abstract IList<Aktivität> GetMöglicheAktivitäten();

		public abstract IList<Tätigkeit> GetMöglicheTätigkeiten();

		/// <summary>
		/// Maps the name of a candidate list to a new, empty object of the matching element type.
		/// Any other attribute name gives null, so callers must check for it.
		/// </summary>
		public override Object AddObjectFor(string attributeName)
		{
			switch (attributeName)
			{
				case "MöglicheOrganisationen":
					return NewObject<Organisation>();
				case "MöglicheAktivitäten":
					return NewObject<Aktivität>();
				case "MöglicheTätigkeiten":
					return NewObject<Tätigkeit>();
				default:
					return null;
			}
		}

		/// <summary>
		/// Always returns the constant 1, whatever this object holds.
		/// </summary>
		public int GetCompositionObjectsCount()
		{
			return 1;
		}

		/// <summary>
		/// A null source is allowed: the progress message is null and all four fields are set to
		/// null. Quiet mode covers only the field assignments. The finally block ends quiet mode
		/// even if an assignment throws, so the object is never left quiet.
		/// </summary>
		public virtual void DeepCopyFrom(ParameterFürStopUndStart source, ProgressObserver progressObserver = null)
		{
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			StartQuietMode();
			try
			{
				Organisation = source?.Organisation;
				Aktivität = source?.Aktivität;
				Tätigkeit = source?.Tätigkeit;
				Tätigkeitsdetails = source?.Tätigkeitsdetails;
			}
			finally
			{
				StopQuietMode();
			}
		}

		public override void DeepLoad()
		{
			// The start time is taken before base.DeepLoad, so the logged duration covers the base
			// load as well as the reads below.
			var start = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				// Each stored value is read once and the result is thrown away, so only what the
				// getters do as a side effect matters here.
				_ = Id.HasValue;
				_ = Loid.HasValue;
				_ = CreatedOn.HasValue;
				_ = UpdatedOn.HasValue;
				_ = SortKey.HasValue;
				_ = Organisation;
				_ = Aktivität;
				_ = Tätigkeit;
				_ = Tätigkeitsdetails;
			}
			finally
			{
				StopQuietMode();
				// Logging is in the finally block, so the duration is recorded even when loading
				// throws.
				var method = MethodBase.GetCurrentMethod();
				if (method != null) Log.LogDuration(method, start, ToString(), null);
			}
		}
		
		#region Relationships
		
		/// <summary>
		/// Cache for MöglicheOrganisationen. It is null until first read and reset to null by
		/// RefreshDynamicValues.
		/// </summary>
		protected IList<Organisation> möglicheOrganisationen;
		
		public IList<Organisation> MöglicheOrganisationen
		{
			// The abstract method runs only while the cache is null. If it returns null, the cache
			// stays null and the method runs again on the next read.
			get { return möglicheOrganisationen ?? (möglicheOrganisationen = GetMöglicheOrganisationen()); }
		}
		
		public Organisation Organisation
		{
			get { return v_Organisation._Value; }
			set
			{
				// Assigns to the wrapper only when the value differs by Object.Equals, so setting
				// the same reference again leaves the wrapper untouched.
				if (!Object.Equals(v_Organisation._Value, value))
				{
					v_Organisation._Value = value;
				}
			}
		}

		public ReferenceByIdValue<Organisation> v_Organisation { get; }
		
		protected IList<Aktivität> möglicheAktivitäten;
		
		public IList<Aktivität> MöglicheAktivitäten
		{
			get { return möglicheAktivitäten ?? (möglicheAktivitäten = GetMöglicheAktivitäten()); }
		}
		
		public Aktivität Aktivität
		{
			get { return v_Aktivität._Value; }
			set
			{
				if (!Object.Equals(v_Aktivität._Value, value))
				{
					v_Aktivität._Value = value;
				}
			}
		}

		public ReferenceByIdValue<Aktivität> v_Aktivität { get; }
		
		protected IList<Tätigkeit> möglicheTätigkeiten;
		
		public IList<Tätigkeit> MöglicheTätigkeiten
		{
			get { return möglicheTätigkeiten ?? (möglicheTätigkeiten = GetMöglicheTätigkeiten()); }
		}
		
		public Tätigkeit Tätigkeit
		{
			get { return v_Tätigkeit._Value; }
			set
			{
				if (!Object.Equals(v_Tätigkeit._Value, value))
				{
					v_Tätigkeit._Value = value;
				}
			}
		}

		public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }
		
		#endregion Relationships
		#region Single values
		#region Tätigkeitsdetails
		
		public String Tätigkeitsdetails
		{
			get { return v_Tätigkeitsdetails._Value; }
			// Unlike the reference setters, this one passes every value to the wrapper, even one
			// equal to the current text.
			set { v_Tätigkeitsdetails._Value = value; }
		}

		public StringValue v_Tätigkeitsdetails { get; }
		#endregion Tätigkeitsdetails

		#endregion Single values

		public override void OnAmended()
		{
			base.OnAmended();
			}

		public override bool IsAmended()
		{
			// Returns true at the first wrapper found amended; the base state is checked first.
			if (base.IsAmended()) return true;
			if (v_Organisation.IsAmended()) return true;
			if (v_Aktivität.IsAmended()) return true;
			if (v_Tätigkeit.IsAmended()) return true;
			if (v_Tätigkeitsdetails.IsAmended()) return true;
			return false;
		}

		public override void ReinitValues()
		{
			base.ReinitValues();
			// Resets each of the four wrappers after the base values. This must stay in step with
			// the list in IsAmended.
			v_Organisation.Reinit();
			v_Aktivität.Reinit();
			v_Tätigkeit.Reinit();
			v_Tätigkeitsdetails.Reinit();
		}

		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
		}

		#region Persistence

		#region To database
		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}

		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}
		#endregion To database

		#region From database
		
		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
			// Clearing the three caches makes the next read of each Mögliche… property call its
			// abstract method again.
			möglicheOrganisationen = null;
			möglicheAktivitäten = null;
			möglicheTätigkeiten = null;
		}
		
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the dictionary are applied, so a partial row leaves the other
			// fields as they were. Values are assigned quietly, through the wrapper.
			if (value.ContainsKey("Organisation")) v_Organisation.AssignValueQuietly(value["Organisation"], "Organisation");
			if (value.ContainsKey("Aktivität")) v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
			if (value.ContainsKey("Tätigkeit")) v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
			if (value.ContainsKey("Tätigkeitsdetails")) v_Tätigkeitsdetails.AssignValueQuietly(value["Tätigkeitsdetails"], "Tätigkeitsdetails");
		}
		#endregion From database

		#endregion Persistence
		#region Command parameters handling
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// The column names here must match the parameter names added in
			// AddUpdateCommandParameters.
			AddUpdateAssignment(assignments, "Organisation");
			AddUpdateAssignment(assignments, "Aktivität");
			AddUpdateAssignment(assignments, "Tätigkeit");
			AddUpdateAssignment(assignments, "Tätigkeitsdetails");
		}

		protected override void AddUpdateCommandParameters(System.Collections.Generic.List<System.Data.Common.DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// Reference columns take the referenced object's Id from the wrapper, not the object
			// itself. The text column takes the string.
			AddDbParameter(parameters, "Organisation", v_Organisation.Id);
			AddDbParameter(parameters, "Aktivität", v_Aktivität.Id);
			AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
			AddDbParameter(parameters, "Tätigkeitsdetails", Tätigkeitsdetails);
		}
		#endregion Command parameters handling
		#region Xml handling
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				// Child elements are handled in document order, and element names not listed below
				// are skipped. An element that appears twice overwrites the earlier value.
				foreach (XmlNode childNode in node.ChildNodes)
				{
					var value = childNode.InnerText;
					var loidAttribute = childNode.Attributes?["Loid"]?.Value;
					switch (childNode.Name)
					{
						case "Loid":
							// An empty Loid element clears the Loid. Text that is not a valid Guid
							// makes the Guid constructor throw. The database update runs right
							// away, still in quiet mode.
							Loid = string.IsNullOrEmpty(value) ? (Guid?)null : new Guid(value);
							UpdateObjectInDatabase();
							break;
						
						case "Organisation":
							// With no Loid attribute, the reference is cleared whatever the
							// element text says. Otherwise it looks up by Loid and, if nothing is
							// found, by the Anzeige column matching the element text. A malformed
							// attribute makes Guid.Parse throw.
							Organisation = string.IsNullOrEmpty(loidAttribute) ? null : (ObjectByValue<Organisation>("Loid", Guid.Parse(loidAttribute), null) ?? ObjectByValue<Organisation>("Anzeige", value, null));
							break;
						
						
						case "Aktivität":
							// Unlike Organisation, the match is searched only among the candidate
							// list, first by Loid and then by Bezeichnung. Example: Loid="…" with
							// text "X" and no Loid match picks the first candidate whose
							// Bezeichnung is "X", or null if none has it.
							Aktivität = string.IsNullOrEmpty(loidAttribute) ? null : (MöglicheAktivitäten?.FirstOrDefault(x => Guid.Parse(loidAttribute).Equals(x.Loid)) ?? MöglicheAktivitäten?.FirstOrDefault(x => object.Equals(x.Bezeichnung, value)));
							break;
						
						
						case "Tätigkeit":
							// Same rule as Aktivität, searched among MöglicheTätigkeiten.
							Tätigkeit = string.IsNullOrEmpty(loidAttribute) ? null : (MöglicheTätigkeiten?.FirstOrDefault(x => Guid.Parse(loidAttribute).Equals(x.Loid)) ?? MöglicheTätigkeiten?.FirstOrDefault(x => object.Equals(x.Bezeichnung, value)));
							break;
						
						
						case "Tätigkeitsdetails":
							Tätigkeitsdetails = value;
							break;
						
					}
				}
			}
			finally
			{
				StopQuietMode();
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			// Reading each candidate list here fills its cache if it is empty, so writing XML can
			// call the abstract Get… methods. Each list is written just before its selected
			// reference.
			base.WriteXml(writer);
			writer.WriteElement("MöglicheOrganisationen", MöglicheOrganisationen?.Select(x => (Object)x).ToArray());
			writer.WriteElement("Organisation", Organisation);
			writer.WriteElement("MöglicheAktivitäten", MöglicheAktivitäten?.Select(x => (Object)x).ToArray());
			writer.WriteElement("Aktivität", Aktivität);
			writer.WriteElement("MöglicheTätigkeiten", MöglicheTätigkeiten?.Select(x => (Object)x).ToArray());
			writer.WriteElement("Tätigkeit", Tätigkeit);
			writer.WriteElement("Tätigkeitsdetails", Tätigkeitsdetails);
		}
		#endregion Xml handling

		#region Object conversion
		/// <summary>
		/// Converts this object to the corresponding data transfer object.
		/// </summary>
		public DataObjects.ParameterFürStopUndStart ToDataObject()
		{
			// Candidates without a Loid are left out. For example, three candidates with one
			// unsaved give a list of two Guids. References are exported by Loid only, so null when
			// unset or unsaved.
			return new DataObjects.ParameterFürStopUndStart
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				MöglicheOrganisationen = MöglicheOrganisationen?.Where(x => x.Loid != null)?.Select(x => (Guid)x.Loid)?.ToList(),
				Organisation = this.Organisation?.Loid,
				MöglicheAktivitäten = MöglicheAktivitäten?.Where(x => x.Loid != null)?.Select(x => (Guid)x.Loid)?.ToList(),
				Aktivität = this.Aktivität?.Loid,
				MöglicheTätigkeiten = MöglicheTätigkeiten?.Where(x => x.Loid != null)?.Select(x => (Guid)x.Loid)?.ToList(),
				Tätigkeit = this.Tätigkeit?.Loid,
				Tätigkeitsdetails = this.Tätigkeitsdetails
			};
		}

		/// <summary>
		/// Updates this object from a data transfer object.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.ParameterFürStopUndStart from)
		{
			// Id and SortKey are not read back, although ToDataObject exports them. The candidate
			// lists in the data object are ignored. References are resolved by Loid, so a null
			// Loid clears the field.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Organisation = ObjectByLoid<Organisation>(from.Organisation);
			Aktivität = ObjectByLoid<Aktivität>(from.Aktivität);
			Tätigkeit = ObjectByLoid<Tätigkeit>(from.Tätigkeit);
			Tätigkeitsdetails = from.Tätigkeitsdetails;
		}

		#endregion Object conversion

		public override string EntityName => "Parameter für Stop und Start";

		#region Generic access
		/// <summary>
		/// Same string as DbTableName, for use by static code.
		/// </summary>
		public static readonly string TableName = "ParameterFürStopUndStart";
		/// <summary>
		/// Used by GetColumnNamesAsString and so by the SQL in AllObjects. AllColumnNames currently
		/// holds the same names in the same order.
		/// </summary>
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Organisation", "Aktivität", "Tätigkeit", "Tätigkeitsdetails" };
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Organisation", "Aktivität", "Tätigkeit", "Tätigkeitsdetails"  };
		/// <summary>
		/// Empty, which fits the write and delete overrides adding nothing of their own.
		/// </summary>
		public static readonly string[] CompositionPropertyNames = { };
		public static readonly string IdentifyingAttributeName = "";

		public static string GetColumnNamesAsString(string prefix)
		{
			// Example: prefix "x" turns the column Id into x.[Id], and the other columns likewise,
			// in ColumnNames order.
			return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
		}

		public static ParameterFürStopUndStart NewObject()
		{
			return NewObject<ParameterFürStopUndStart>();
		}

		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// A target that is not an Object, or that has no Id, is filtered with a null Id. With
			// no inverse attribute name, all objects are used.
			var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
			// Objects without an Id are skipped. Each key is the object's text plus its technical
			// Id, and a duplicate key makes ToDictionary throw ArgumentException.
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId))
				.Where(x => x.Id != null)
				.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
		}

		public static IList<ParameterFürStopUndStart> AllObjects(Charis.Conf.DatabaseSettings settings = null)
		{
			return AllObjects<ParameterFürStopUndStart>(settings);
		}

		public static IList<ParameterFürStopUndStart> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows. The join and condition strings are inserted into the SQL as
			// given, so additionalConditions must fit after "where 1=1". Ordering by UpdatedOn,
			// then Id, keeps rows with equal timestamps in a fixed order for the known-up-to
			// condition.
			return ObjectsUsingSql($@"select top 10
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

		public static ParameterFürStopUndStart ObjectById(int? id, Charis.Conf.DatabaseSettings settings = null)
		{
			return ObjectById<ParameterFürStopUndStart>(id, settings);
		}

		public static ParameterFürStopUndStart ObjectByLoid(Guid? loid, Charis.Conf.DatabaseSettings settings = null)
		{
			return ObjectByLoid<ParameterFürStopUndStart>(loid, settings);
		}

		public static ParameterFürStopUndStart OwnObject()
		{
			return OwnObject<ParameterFürStopUndStart>();
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, bool? value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, Guid? value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, DateTime? value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, int? value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, decimal? value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsByValue(string columnName, string value)
		{
			return ObjectsByValue<ParameterFürStopUndStart>(columnName, value);
		}

		public static IList<ParameterFürStopUndStart> ObjectsUsingSql(string sql, Charis.Conf.DatabaseSettings settings = null)
		{
			return ObjectsUsingSql<ParameterFürStopUndStart>(sql, settings);
		}

		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// A value that is not a string is passed to the LIKE condition as null.
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), new LikeCondition(columnName, value as string));
		}

		public static string BuildSelectStatement(string columnName, object value)
		{
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), new EqualCondition(new EqualColumn(columnName), value));
		}

		public static string BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), condition);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), condition, orderByColumns);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			// A single order column is wrapped in a one-element array, and null stays null.
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
		}

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), condition, orderByColumns);
		}

		/// <summary>
		/// Same as the overload above, with the table name used inside the SQL passed on as well.
		/// </summary>
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return BuildSelectStatement(typeof(ParameterFürStopUndStart), condition, orderByColumns, tableNameInSql);
		}
		#endregion "Generic access"
	}
}
