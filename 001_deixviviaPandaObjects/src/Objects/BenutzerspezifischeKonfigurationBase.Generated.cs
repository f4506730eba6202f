/*
 * Defines the persisted object behind the "BenutzerspezifischeKonfiguration" table, which holds
 * two references: Owner to a User and Mitarbeiter to a Mitarbeiter. Each reference lives in a
 * ReferenceByIdValue wrapper created by the constructor, and the public properties read and write
 * through these wrappers. The overrides chain to the base class and then handle the two wrappers:
 * change tracking via IsAmended and ReinitValues, loading via UpdateObjectFromPersistentValues,
 * and saving via the update assignments and parameters, all keyed by the same column names.
 * Copying, deep loading and XML import assign properties between StartQuietMode and StopQuietMode,
 * with StopQuietMode in a finally block. The static members pass this concrete type to the generic
 * Object helpers for queries and SQL building.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
// ReSharper disable InconsistentNaming
namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class BenutzerspezifischeKonfigurationBase : global::de.ixvivia.Charis.Objects.Abstract.Object
	{
		/// <summary>
		/// Maps the instance-level table name to the static TableName, so both always agree.
		/// </summary>
		public override string DbTableName => TableName;
		public new int GetCompositionObjectsCount()
		{
			// Returns a fixed 1. Because the method is declared with new, calls made through a
			// base-typed reference reach the base version, not this one.
			return 1;
		}
// Savely copies all values of an existing object into this one
// (This object's ID/UID will be updated and any compositions in the new object will be new as well.)
public virtual void DeepCopyFrom(BenutzerspezifischeKonfiguration source, ProgressObserver progressObserver = null)
{
	// Progress is counted before anything is copied. A null source yields a null message here.
	progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
	base.DeepCopyFrom(source);
	// No compositions here.
	// ... and now we quietly(!) update all the properties
	StartQuietMode();
	try
	{
		// Only the references are copied, so both objects then point to the same User and
		// Mitarbeiter instances. A null source clears both references.
		this.Owner = source?.Owner;
		this.Mitarbeiter = source?.Mitarbeiter;
	}
	finally
	{
		StopQuietMode();
	}
}
		public override void DeepLoad()
		{
            // Captured before base.DeepLoad so the logged duration covers the whole load.
            var startTime = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try
			{
				// Each property is read once and the result is discarded into t. Only the getters'
				// own effects matter here, not the values.
				var t = this.Id.HasValue;
				t = this.Loid.HasValue;
				t = this.CreatedOn.HasValue;
				t = this.UpdatedOn.HasValue;
				t = this.SortKey.HasValue;
				t = this.Owner != null;
				t = this.Mitarbeiter != null;
				
			}
			finally
			{
				StopQuietMode();
				// Logging sits in finally, so the duration is recorded even when a getter throws.
				Tracing.Log.LogDuration(System.Reflection.MethodInfo.GetCurrentMethod(), startTime, ToString());
			}
		}

	protected BenutzerspezifischeKonfigurationBase() : base()
	{
		// The wrappers must exist before any property is touched, because both getters and setters
		// dereference them. They receive this object and the property name.
		v_Owner = new ReferenceByIdValue<User>(this, nameof(Owner));
		v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, nameof(Mitarbeiter));
	}
		public User Owner
		{
			get => v_Owner._Value;
			set {
				// Assigns only when the value differs by Equals, so setting the same reference
				// again never writes to the wrapper.
				if(!Equals(v_Owner._Value, value))
				{
					v_Owner._Value = value;
				}
			}
		}
		public ReferenceByIdValue<User> v_Owner { get; }
		public Mitarbeiter Mitarbeiter
		{
			get => v_Mitarbeiter._Value;
			set {
				if(!Equals(v_Mitarbeiter._Value, value))
				{
					v_Mitarbeiter._Value = value;
				}
			}
		}
		public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }




		// ReSharper disable once RedundantOverriddenMember
		public override void OnAmended()
		{
			base.OnAmended();
		}

		public override bool IsAmended()
		{
			// Short-circuits: the object is amended as soon as the base or either wrapper reports
			// a change.
			if (base.IsAmended()) return true;
			if (v_Owner.IsAmended()) return true;
			if (v_Mitarbeiter.IsAmended()) return true;
			return false;
		}
		public override void ReinitValues()
		{
			base.ReinitValues();
			// Resets the base values first and then each wrapper, mirroring IsAmended.
			v_Owner.Reinit();
			v_Mitarbeiter.Reinit();
		}

		// ReSharper disable once RedundantOverriddenMember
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
			// Applies only the keys that are present, so a row missing "Owner" leaves the current
			// Owner unchanged.
			if (value.ContainsKey("Owner"))
				v_Owner.AssignValueQuietly(value["Owner"], "Owner");
			if (value.ContainsKey("Mitarbeiter"))
				v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
		}

		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			// Uses the same column names as AddUpdateCommandParameters below. Both lists must stay
			// in step, or an assignment would lack its parameter.
			AddUpdateAssignment(assignments, "Owner");
			AddUpdateAssignment(assignments, "Mitarbeiter");
		}
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// Binds the wrapper's Id, not the referenced object, as the column value.
			AddDbParameter(parameters, "Owner", v_Owner.Id);
			AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
		}
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
		// Each child element is matched by its name. Elements with other names are ignored.
		foreach (XmlNode childNode in node.ChildNodes)
		{
			var childNodeValue = childNode.InnerText;
			var childNodeAttributeLoidValue = childNode.Attributes?["Loid"]?.Value;
			switch (childNode.Name)
			{
				case "Loid":
					// Empty text gives a null Loid, while malformed text makes new Guid throw.
					// UpdateObjectInDatabase runs at once, while still in quiet mode and before
					// later child elements are applied.
					Loid = String.IsNullOrEmpty(childNodeValue) ? default(Guid?) : new Guid(childNodeValue);
					UpdateObjectInDatabase();
					break;
				case "Owner":
					// The reference is found through the child's "Loid" attribute. If the
					// attribute is missing or empty, Owner becomes null; if it is malformed,
					// Guid.Parse throws.
					Owner = String.IsNullOrEmpty(childNodeAttributeLoidValue) ? null : BenutzerspezifischeKonfigurationBase.ObjectByValue<User>("Loid", Guid.Parse(childNodeAttributeLoidValue));
					break;
				case "Mitarbeiter":
					// Falls back to a lookup by "Anzeige" using the element text only when a Loid
					// attribute is present but matches nothing. For example, <Mitarbeiter
					// Loid="…">Name</Mitarbeiter> with an unknown Loid searches for Name, whereas
					// an empty Loid gives null with no fallback.
					Mitarbeiter = String.IsNullOrEmpty(childNodeAttributeLoidValue) ? null : BenutzerspezifischeKonfigurationBase.ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(childNodeAttributeLoidValue)) ?? BenutzerspezifischeKonfigurationBase.ObjectByValue<Mitarbeiter>("Anzeige", childNodeValue);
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
			base.WriteXml(writer);
			// Writes the references as child elements after the base elements, using the same
			// names UpdateFromXml reads.
			writer.WriteElement("Owner", Owner);
			writer.WriteElement("Mitarbeiter", Mitarbeiter);
		}
		public DataObjects.BenutzerspezifischeKonfiguration ToDataObject()
		{
			// References are exported as their Loid, and a null reference becomes a null Loid.
			return new DataObjects.BenutzerspezifischeKonfiguration {
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Owner = Owner?.Loid,
				Mitarbeiter = Mitarbeiter?.Loid,
			};
		}
		public void UpdateFromDataObject(DataObjects.BenutzerspezifischeKonfiguration from)
		{
			// Id and SortKey are not taken from the data object. Both references are resolved by
			// Loid, so an unknown Loid leaves that reference as whatever ObjectByLoid returns for
			// it.
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Owner = ObjectByLoid<User>(from.Owner);
			Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
		}
		public override string EntityName => "Benutzerspezifische Konfiguration";


		public new static string GetColumnNamesAsString(string prefix)
		{
			// Each column becomes prefix.[name], for example "x" gives x.[Id] for Id, and
			// ToCommaSeparatedString joins the results.
			return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
		}

		public new static BenutzerspezifischeKonfiguration NewObject()
		{
			return Object.NewObject<BenutzerspezifischeKonfiguration>();
		}

		public new static IDictionary<string,int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
		{
			// A target that is not an Object yields a null id for the filter. Objects without an
			// Id are skipped, and each key is the object's text plus its technical Id.
			// ToDictionary throws if two objects produce the same key.
			var inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.GetValueOrDefault());
		}

		public static readonly string TableName = "BenutzerspezifischeKonfiguration";
		/// <summary>
		/// The order of ColumnNames sets the column order in GetColumnNamesAsString, and so in the
		/// AllObjects query.
		/// </summary>
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Mitarbeiter" };
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Mitarbeiter" };
		public new static readonly string[] CompositionPropertyNames = {  };
		public new static readonly string IdentifyingAttributeName = "";

		public new static IList<BenutzerspezifischeKonfiguration> AllObjects(DatabaseSettings settings = null)
		{
			return Object.AllObjects<BenutzerspezifischeKonfiguration>(settings);
		}
		public new static IList<BenutzerspezifischeKonfiguration> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			// Returns at most 10 rows, oldest UpdatedOn first with Id as the tie-breaker.
			// additionalJoins and additionalConditions are inserted as given. "1=1" lets each
			// condition begin with "and", and the knownUpTo pair adds the condition from
			// GetKnownUpToSqlCondition.
			var sql =
				$@"select top 10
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
    x.Id asc";
			return ObjectsUsingSql<BenutzerspezifischeKonfiguration>(sql);
		}
		public new static BenutzerspezifischeKonfiguration ObjectById(int? id, DatabaseSettings settings = null)
		{
			return Object.ObjectById<BenutzerspezifischeKonfiguration>(id, settings);
		}
		public new static BenutzerspezifischeKonfiguration ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
		{
			return Object.ObjectByLoid<BenutzerspezifischeKonfiguration>(loid, settings);
		}
		public new static BenutzerspezifischeKonfiguration OwnObject()
		{
			return Object.OwnObject<BenutzerspezifischeKonfiguration>();
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, bool? value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, Guid? value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, DateTime? value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, int? value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, decimal? value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsByValue(string columnName, string value)
		{
			return Object.ObjectsByValue<BenutzerspezifischeKonfiguration>(columnName, value);
		}
		public new static IList<BenutzerspezifischeKonfiguration> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
		{
			return Object.ObjectsUsingSql<BenutzerspezifischeKonfiguration>(sql, settings);
		}
		
		public static string BuildSelectStatementUsingLike(string columnName, object value)
		{
			// A value that is not a string reaches LikeCondition as null.
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), new LikeCondition(columnName, value as string));
		}
		public static string BuildSelectStatement(string columnName, object value)
		{
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), new EqualCondition(new EqualColumn(columnName), value));
		}
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), condition, (OrderByColumn)null);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), condition, orderByColumns);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		{
			// Wraps the single order column in an array, and a null order passes null rather than
			// an empty array.
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), condition, orderByColumns == null? null: new [] { orderByColumns }, name);
		}
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		{
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), condition, orderByColumns);
		}
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		{
			return Object.BuildSelectStatement(typeof(BenutzerspezifischeKonfiguration), condition, orderByColumns, tableNameInSql);
		}
	}
}
// ReSharper restore InconsistentNaming
