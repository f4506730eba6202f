/*
 * Defines the persisted fields of an hours-account adjustment (Stundenkontoanpassung): a
 * Mitarbeiter reference, a valid-from date, an hours amount and a remark. Each field is held in a
 * value wrapper that tracks amendment and is reset or filled from database rows. The class also
 * moves those fields to and from XML and a flat data object, and binds them to update SQL whose
 * assignment names match the parameter names. Static helpers pass the concrete type to the base
 * class's generic query and select-statement builders.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;
namespace de.ixvivia.Panda.Objects.Objects
{
	public abstract class StundenkontoanpassungBase : Object
	{
		public override string DbTableName { get { return "Stundenkontoanpassung"; } }
		public int GetCompositionObjectsCount()
		{
			return 1;
		}
		/// <summary>
		/// Copies GültigAb, Stunden and Bemerkung from source in quiet mode, after the base copy. A
		/// null source sets all three to null.
		/// </summary>
		public virtual void DeepCopyFrom(Stundenkontoanpassung source, ProgressObserver progressObserver = null)
		{
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
			base.DeepCopyFrom(source);
			StartQuietMode();
			try{
				GültigAb = source?.GültigAb;
				Stunden = source?.Stunden;
				Bemerkung = source?.Bemerkung;
			}finally{StopQuietMode();}
		}
		/// <summary>
		/// Reads every property once, including the Mitarbeiter reference, and discards the
		/// results. The finally block stops quiet mode and logs the elapsed time even if a read
		/// throws.
		/// </summary>
		public override void DeepLoad()
		{
			DateTime start = DateTime.Now;
			base.DeepLoad();
			StartQuietMode();
			try{
				var t0 = Id != null;
				var t1 = Loid != null;
				var t2 = CreatedOn != null;
				var t3 = UpdatedOn != null;
				var t4 = SortKey != null;
				var tMitarbeiter = Mitarbeiter;
				var tGültigAb = GültigAb != null;
				var tStunden = Stunden != null;
				var tBemerkung = Bemerkung != null;
			}finally{StopQuietMode();MethodBase m=MethodInfo.GetCurrentMethod();Log.LogDuration(m, start, ToString());}
		}
		/// <summary>
		/// Every field wrapper is created here and is never replaced later, so the v_ properties
		/// below are never null.
		/// </summary>
		protected StundenkontoanpassungBase()  : base()
		{
			v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
			v_GültigAb = new DateValue(this, "GültigAb");
			v_Stunden = new RealValue(this, "Stunden");
			v_Bemerkung = new StringValue(this, "Bemerkung");
		}
		public Mitarbeiter Mitarbeiter
		{
			get{ return v_Mitarbeiter._Value; }
			// Assigns only when the new reference is not Equals to the current one, so setting the
			// same Mitarbeiter again leaves its wrapper untouched. The other setters assign
			// unconditionally.
			set{ if(!Equals(v_Mitarbeiter._Value, value)){ v_Mitarbeiter._Value = value; } }
		}
		public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; } 
		public DateTime? GültigAb
		{
			get{ return v_GültigAb._Value; }
			set{ v_GültigAb._Value = value; }
		}
		public DateValue v_GültigAb { get; } 
		public Decimal? Stunden
		{
			get{ return v_Stunden._Value; }
			set{ v_Stunden._Value = value; }
		}
		public RealValue v_Stunden { get; } 
		public string Bemerkung
		{
			get{ return v_Bemerkung._Value; }
			set{ v_Bemerkung._Value = value; }
		}
		public StringValue v_Bemerkung { get; } 
		/// <summary>
		/// Marks the referenced Mitarbeiter as amended too, if one is set.
		/// </summary>
		public override void OnAmended()
		{
			base.OnAmended();
			Mitarbeiter?.OnAmended();
		}
		#nullable disable
		/// <summary>
		/// Short-circuits: true as soon as the base object or any one of the four field wrappers
		/// reports an amendment; false only when none does.
		/// </summary>
		public override bool IsAmended()
		{
			if(base.IsAmended())
			{
				return true;
			}
			if(v_Mitarbeiter.IsAmended())
			{
				return true;
			}
			if(v_GültigAb.IsAmended())
			{
				return true;
			}
			if(v_Stunden.IsAmended())
			{
				return true;
			}
			if(v_Bemerkung.IsAmended())
			{
				return true;
			}
			return false;
		}
		#nullable enable
		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Mitarbeiter.Reinit();
			v_GültigAb.Reinit();
			v_Stunden.Reinit();
			v_Bemerkung.Reinit();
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
			Mitarbeiter?.Refresh();
		}
		/// <summary>
		/// Assigns only the keys present in the row dictionary. A partial row leaves the other
		/// fields at their current values. For example, {"Stunden": 2.5} changes Stunden only.
		/// </summary>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			if(value.ContainsKey("Mitarbeiter"))
			{
				v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
			}
			if(value.ContainsKey("GültigAb"))
			{
				v_GültigAb.AssignValueQuietly(value["GültigAb"], "GültigAb");
			}
			if(value.ContainsKey("Stunden"))
			{
				v_Stunden.AssignValueQuietly(value["Stunden"], "Stunden");
			}
			if(value.ContainsKey("Bemerkung"))
			{
				v_Bemerkung.AssignValueQuietly(value["Bemerkung"], "Bemerkung");
			}
		}
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Mitarbeiter");
			AddUpdateAssignment(assignments, "GültigAb");
			AddUpdateAssignment(assignments, "Stunden");
			AddUpdateAssignment(assignments, "Bemerkung");
		}
		/// <summary>
		/// Parameter names must match the assignment names added in AddUpdateAssignments.
		/// Mitarbeiter is bound by the referenced object's Id from its wrapper, not by the object
		/// itself.
		/// </summary>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
			AddDbParameter(parameters, "GültigAb", GültigAb);
			AddDbParameter(parameters, "Stunden", Stunden);
			AddDbParameter(parameters, "Bemerkung", Bemerkung);
		}
		/// <summary>
		/// Applies child elements in document order, inside quiet mode. Element names not listed in
		/// the switch are ignored.
		/// </summary>
		public override void UpdateFromXml(XmlNode node)
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try{
				foreach(XmlNode childNode in node.ChildNodes)
				{
					string? s = childNode.InnerText;
					string? referenceKey = childNode.Attributes?["Loid"]?.Value;
					switch(childNode.Name)
					{
					case "Loid":
					{
						Loid = string.IsNullOrEmpty(s) ? null : new Guid(s);
						// Writes the object to the database as soon as the Loid element is read,
						// so only fields from elements before it are included in that write.
						UpdateObjectInDatabase();
						break;
					}
					case "Mitarbeiter":
						// Resolves the reference only from a Loid attribute: first by Loid, then
						// by the Anzeige column matching the element text. Without the attribute
						// the reference becomes null even if text is present. A malformed Guid
						// makes Guid.Parse throw.
						Mitarbeiter = string.IsNullOrEmpty(referenceKey) ? null : ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(referenceKey)) ?? ObjectByValue<Mitarbeiter>("Anzeige", s);
						break;
					case "GültigAb":
						// Empty text means null; otherwise the value is parsed with the invariant
						// culture, so the format does not depend on the machine's locale.
						GültigAb = string.IsNullOrEmpty(s) ? null : DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Stunden":
						Stunden = string.IsNullOrEmpty(s) ? null : Decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Bemerkung":
						Bemerkung = s;
						break;
					}
				}
			}finally{StopQuietMode();}
		}
		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
			writer.WriteElement("Mitarbeiter", Mitarbeiter);
			writer.WriteElement("GültigAb", GültigAb);
			writer.WriteElement("Stunden", Stunden);
			writer.WriteElement("Bemerkung", Bemerkung);
		}
		/// <summary>
		/// Flattens the reference to the Mitarbeiter's Loid so the data object holds no object
		/// graph.
		/// </summary>
		public DataObjects.Stundenkontoanpassung ToDataObject()
		{
			return new DataObjects.Stundenkontoanpassung()
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey,
				Mitarbeiter = Mitarbeiter?.Loid,
				GültigAb = GültigAb,
				Stunden = Stunden,
				Bemerkung = Bemerkung
			};
		}
		/// <summary>
		/// Copies neither Id nor SortKey. Mitarbeiter is looked up again by the Loid stored in the
		/// data object.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.Stundenkontoanpassung from)
		{
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Mitarbeiter = Object.ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
			GültigAb = from.GültigAb;
			Stunden = from.Stunden;
			Bemerkung = from.Bemerkung;
		}
		/*<GeneratedCode domain="Panda.Objects" entity="Stundenkontoanpassung">*/
		public static readonly string TableName = "Stundenkontoanpassung";
		public static readonly string[] ColumnNames = { 
			"Id", 
			"Loid", 
			"CreatedOn", 
			"UpdatedOn", 
			"SortKey", 
			"Mitarbeiter", 
			"GültigAb", 
			"Stunden", 
			"Bemerkung" };
		public static readonly string[] AllColumnNames = { 
			"Id", 
			"Loid", 
			"CreatedOn", 
			"UpdatedOn", 
			"SortKey", 
			"Mitarbeiter", 
			"GültigAb", 
			"Stunden", 
			"Bemerkung" };
		public static readonly string[] CompositionPropertyNames = { 
		};
		public override string EntityName { get { return "Stundenkontoanpassung"; } }
		/// <summary>
		/// Qualifies each column with the prefix, as in x.[Id], and joins them with
		/// ToCommaSeparatedString for use in a select list.
		/// </summary>
		public static string GetColumnNamesAsString(string prefix)
		{
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}
		public static Stundenkontoanpassung NewObject()
		{
			return NewObject<Stundenkontoanpassung>();
		}
		/// <summary>
		/// With no attribute name, it maps all objects; otherwise it maps only those whose named
		/// column equals the target object's Id. Each key is the object's text followed by its
		/// technical id, for example "Anpassung 42" mapped to 42. Objects without an Id are
		/// skipped, and two objects with the same key make ToDictionary throw.
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
		{
			int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
			var items = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Stundenkontoanpassung>() : ObjectsByValue<Stundenkontoanpassung>(inverseAttributeName, inverseAttributeTargetId);
			return items.Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => (int)x.Id!);
		}
		#nullable disable
		public static IList<Stundenkontoanpassung?> AllObjects(DatabaseSettings? settings = null)
		{
			return AllObjects<Stundenkontoanpassung>(settings);
		}
		/// <summary>
		/// Returns at most ten rows, oldest UpdatedOn first, with Id breaking ties. The known-up-to
		/// condition built from knownUpTo and knownUpToId is appended after the caller's
		/// conditions. Those conditions follow the always-true 1=1, so each must start with its own
		/// and. The joins are inserted as given.
		/// </summary>
		public static IList<Stundenkontoanpassung?> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			return ObjectsUsingSql<Stundenkontoanpassung>(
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
    x.Id asc");
		}
		public static Stundenkontoanpassung? ObjectById(int? id, DatabaseSettings? settings = null)
		{
			return ObjectById<Stundenkontoanpassung>(id, settings);
		}
		public static Stundenkontoanpassung? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
		{
			return ObjectByLoid<Stundenkontoanpassung>(loid, settings);
		}
		public static Stundenkontoanpassung OwnObject()
		{
			return OwnObject<Stundenkontoanpassung>();
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, bool? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, Guid? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, DateTime? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, int? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, decimal? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsByValue(string columnName, string? value)
		{
			return ObjectsByValue<Stundenkontoanpassung>(columnName, value);
		}
		public static IList<Stundenkontoanpassung?> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
		{
			return ObjectsUsingSql<Stundenkontoanpassung>(sql, settings);
		}
		public static string BuildSelectStatementUsingLike(string columnName, object? value)
		{
			// Only a string value is used for the LIKE condition; any other type is passed on as
			// null.
			return BuildSelectStatement(typeof(Stundenkontoanpassung), new LikeCondition(columnName, value as string));
		}
		public static string BuildSelectStatement(string columnName, object? value)
		{
			return BuildSelectStatement(typeof(Stundenkontoanpassung), new EqualCondition(new EqualColumn(columnName), value));
		}
		public static string BuildSelectStatement(SqlCondition condition)
		{
			return BuildSelectStatement(typeof(Stundenkontoanpassung), condition);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns)
		{
			return BuildSelectStatement(typeof(Stundenkontoanpassung), condition, orderByColumns);
		}
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string? name)
		{
			// Wraps a single order column in a one-item list, or passes null when none is given.
			return BuildSelectStatement(typeof(Stundenkontoanpassung), condition, orderByColumns == null ? null : new List<OrderByColumn>{ orderByColumns }, name);
		}
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
		{
			return BuildSelectStatement(typeof(Stundenkontoanpassung), condition, orderByColumns);
		}
		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql)
		{
			return BuildSelectStatement(typeof(Stundenkontoanpassung), condition, orderByColumns, tableNameInSql);
		}
		/*</GeneratedCode>*/
		public static readonly string? IdentifyingAttributeName = "";
	}
}
