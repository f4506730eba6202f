/*
 * Maps rows of the Mitarbeiterverweis table to objects holding three references stored by id
 * (VerwaltungVonArbeitstage, KonfigurationTrack, Mitarbeiter), and carries them through database
 * updates, XML and data objects. Each reference lives in a ReferenceByIdValue built in the
 * constructor. The typed properties read and write its _Value, while the amendment, reinit,
 * persistence and update-parameter overrides walk the same three holders in the same order.
 * MöglicheMitarbeiter comes from the subclass through GetMöglicheMitarbeiter and is cached in a
 * field until RefreshDynamicValues clears it. The static helpers forward to the generic Object
 * queries with Mitarbeiterverweis as the type argument.
 */
#nullable enable

using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using System.Data.Common;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class MitarbeiterverweisBase : Object
{
	public static readonly string TableName = "Mitarbeiterverweis";

	/// <summary>
	/// Feeds GetColumnNamesAsString and so the select list of the paged AllObjects query;
	/// AllColumnNames holds the same eight names.
	/// </summary>
	public static readonly string[] ColumnNames =
	{
		"Id",
		"Loid",
		"CreatedOn",
		"UpdatedOn",
		"SortKey",
		"VerwaltungVonArbeitstage",
		"KonfigurationTrack",
		"Mitarbeiter"
	};

	public static readonly string[] AllColumnNames =
	{
		"Id",
		"Loid",
		"CreatedOn",
		"UpdatedOn",
		"SortKey",
		"VerwaltungVonArbeitstage",
		"KonfigurationTrack",
		"Mitarbeiter"
	};

	public static readonly string[] CompositionPropertyNames =
	{
	};

	public static readonly string IdentifyingAttributeName = "";

	/// <summary>
	/// Cache behind MöglicheMitarbeiter; null means not yet computed, so a subclass that returns
	/// null makes every access call GetMöglicheMitarbeiter again.
	/// </summary>
	protected IList<Mitarbeiter>? möglicheMitarbeiter;
	public abstract IList<Mitarbeiter>? GetMöglicheMitarbeiter();

	public override string DbTableName => "Mitarbeiterverweis";

	/// <summary>
	/// Only the exact, case-sensitive name "MöglicheMitarbeiter" yields a new Mitarbeiter; any
	/// other attribute name gets null.
	/// </summary>
	public override Object? AddObjectFor(string attributeName)
	{
		if (attributeName == "MöglicheMitarbeiter")
			return NewObject<Mitarbeiter>();
		return null;
	}

	public int GetCompositionObjectsCount()
	{
		return 1;
	}

	/// <summary>
	/// After the base copy, KonfigurationTrack and Mitarbeiter are assigned in quiet mode, so the
	/// copy points at the same referenced instances; a null source clears both, and finally ends
	/// quiet mode even if a setter throws.
	/// </summary>
	public virtual void DeepCopyFrom(Mitarbeiterverweis? source, ProgressObserver? progressObserver = null)
	{
		progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
		base.DeepCopyFrom(source);

		StartQuietMode();
		try
		{
			KonfigurationTrack = source?.KonfigurationTrack;
			Mitarbeiter = source?.Mitarbeiter;
		}
		finally
		{
			StopQuietMode();
		}
	}

	/**
	 * DeepLoad all objects in the object tree (useful for debugging purposes).
	 * No progress/estimate support.
	 */
	public override void DeepLoad()
	{
		// Captured before base.DeepLoad so the logged duration covers the whole load.
		var startedOn = DateTime.Now;
		base.DeepLoad();
		StartQuietMode();
		try
		{
			// Each discard reads a property through its getter so every column and reference value
			// is touched; the results themselves are not used.
			_ = Id;
			_ = Loid;
			_ = CreatedOn;
			_ = UpdatedOn;
			_ = SortKey;
			_ = VerwaltungVonArbeitstage;
			_ = KonfigurationTrack;
			_ = Mitarbeiter;
		}
		finally
		{
			StopQuietMode();
			{
				// GetCurrentMethod can return null, so the duration is logged only when it does
				// not; being in finally, it is logged even after an exception.
				var x = MethodBase.GetCurrentMethod();
				if (x is not null) Log.LogDuration(x, startedOn, ToString());
			}
		}
	}

	/// <summary>
	/// The holders must exist before any property access, because every reference property and
	/// override dereferences them; each is given this object and its column name.
	/// </summary>
	protected MitarbeiterverweisBase()
	{
		v_VerwaltungVonArbeitstage = new ReferenceByIdValue<VerwaltungVonArbeitstage>(this, "VerwaltungVonArbeitstage");
		v_KonfigurationTrack = new ReferenceByIdValue<KonfigurationTrack>(this, "KonfigurationTrack");
		v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
	}

	public VerwaltungVonArbeitstage? VerwaltungVonArbeitstage
	{
		get => v_VerwaltungVonArbeitstage._Value;
		// Assigns only when the value differs by Equals, so setting the current reference again,
		// or null over null, leaves _Value untouched.
		set { if (!Equals(v_VerwaltungVonArbeitstage._Value, value)) v_VerwaltungVonArbeitstage._Value = value; }
	}

	public ReferenceByIdValue<VerwaltungVonArbeitstage> v_VerwaltungVonArbeitstage { get; }

	public KonfigurationTrack? KonfigurationTrack
	{
		get => v_KonfigurationTrack._Value;
		set { if (!Equals(v_KonfigurationTrack._Value, value)) v_KonfigurationTrack._Value = value; }
	}

	public ReferenceByIdValue<KonfigurationTrack> v_KonfigurationTrack { get; }

	public Mitarbeiter? Mitarbeiter
	{
		get => v_Mitarbeiter._Value;
		set { if (!Equals(v_Mitarbeiter._Value, value)) v_Mitarbeiter._Value = value; }
	}

	public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

	/// <summary>
	/// First access calls GetMöglicheMitarbeiter and stores the result; later accesses return the
	/// cached list until RefreshDynamicValues resets the field.
	/// </summary>
	public IList<Mitarbeiter>? MöglicheMitarbeiter => möglicheMitarbeiter ?? (möglicheMitarbeiter = GetMöglicheMitarbeiter());

	/// <summary>
	/// Passes the amendment on to the referenced VerwaltungVonArbeitstage, when one is set.
	/// </summary>
	public override void OnAmended()
	{
		base.OnAmended();
		VerwaltungVonArbeitstage?.OnAmended();
	}

	/// <summary>
	/// True as soon as the base or any one of the three reference holders reports a change, checked
	/// in order.
	/// </summary>
	public override bool IsAmended()
	{
		if (base.IsAmended()) return true;
		if (v_VerwaltungVonArbeitstage.IsAmended()) return true;
		if (v_KonfigurationTrack.IsAmended()) return true;
		if (v_Mitarbeiter.IsAmended()) return true;
		return false;
	}

	public override void ReinitValues()
	{
		base.ReinitValues();
		v_VerwaltungVonArbeitstage.Reinit();
		v_KonfigurationTrack.Reinit();
		v_Mitarbeiter.Reinit();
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

	/// <summary>
	/// Clearing the cache makes the next MöglicheMitarbeiter read recompute the list, and the
	/// referenced VerwaltungVonArbeitstage is refreshed too.
	/// </summary>
	protected override void RefreshDynamicValues()
	{
		base.RefreshDynamicValues();
		möglicheMitarbeiter = null;
		VerwaltungVonArbeitstage?.Refresh();
	}

	/// <summary>
	/// Only keys present in the dictionary are assigned, quietly; a missing key leaves that
	/// reference as it was, while a present key with a null value is still assigned.
	/// </summary>
	protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
	{
		base.UpdateObjectFromPersistentValues(value);
		if (value.ContainsKey("VerwaltungVonArbeitstage"))
		{
			v_VerwaltungVonArbeitstage.AssignValueQuietly(value["VerwaltungVonArbeitstage"], "VerwaltungVonArbeitstage");
		}
		if (value.ContainsKey("KonfigurationTrack"))
		{
			v_KonfigurationTrack.AssignValueQuietly(value["KonfigurationTrack"], "KonfigurationTrack");
		}
		if (value.ContainsKey("Mitarbeiter"))
		{
			v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
		}
	}

	protected override void AddUpdateAssignments(List<string> assignments)
	{
		base.AddUpdateAssignments(assignments);
		AddUpdateAssignment(assignments, "VerwaltungVonArbeitstage");
		AddUpdateAssignment(assignments, "KonfigurationTrack");
		AddUpdateAssignment(assignments, "Mitarbeiter");
	}

	protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
	{
		base.AddUpdateCommandParameters(parameters);
		// Each parameter carries the referenced Id rather than the object, matching the assignment
		// names added above in the same order.
		AddDbParameter(parameters, "VerwaltungVonArbeitstage", v_VerwaltungVonArbeitstage.Id);
		AddDbParameter(parameters, "KonfigurationTrack", v_KonfigurationTrack.Id);
		AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
	}

	public override void UpdateFromXml(XmlNode node)
	{
		base.UpdateFromXml(node);
	    StartQuietMode();
	    try
	    {
	        foreach (XmlNode n in node.ChildNodes)
	        {
	            // Reference elements are identified by their Loid attribute, while the inner text
	            // is used for the Loid element itself and as the display fallback for Mitarbeiter.
	            var value = n.InnerText; var loid = n.Attributes?["Loid"]?.Value;
	            switch (n.Name)
	            {
	                case "Loid":
						// Empty text clears Loid; otherwise new Guid throws on malformed text. The
						// object is then written to the database at once, before later child nodes
						// are handled.
						Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
						UpdateObjectInDatabase();
						break;
	                case "VerwaltungVonArbeitstage":
						// A missing or empty Loid attribute clears the reference; otherwise the
						// object is looked up by Loid, and Guid.Parse throws on a malformed value.
						VerwaltungVonArbeitstage = string.IsNullOrEmpty(loid)? null : ObjectByValue<VerwaltungVonArbeitstage>("Loid", new Guid?(Guid.Parse(loid)));
	                    break;
	                case "KonfigurationTrack":
						KonfigurationTrack = string.IsNullOrEmpty(loid)? null : ObjectByValue<KonfigurationTrack>("Loid", new Guid?(Guid.Parse(loid)));
	                    break;
	                case "Mitarbeiter":
						// With a Loid attribute present but no match, the lookup retries by
						// Anzeige using the element text; without the attribute the reference is
						// cleared. Elements with other names fall through the switch unchanged.
						Mitarbeiter = string.IsNullOrEmpty(loid)? null : ObjectByValue<Mitarbeiter>("Loid", new Guid?(Guid.Parse(loid))) ?? ObjectByValue<Mitarbeiter>("Anzeige", value);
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
		writer.WriteElement("VerwaltungVonArbeitstage", VerwaltungVonArbeitstage);
		writer.WriteElement("KonfigurationTrack", KonfigurationTrack);
		writer.WriteElement("Mitarbeiter", Mitarbeiter);
		// Reading MöglicheMitarbeiter here fills the cache if it is empty; the list is cast to
		// Object so WriteElement receives an array.
		writer.WriteElement("MöglicheMitarbeiter", (MöglicheMitarbeiter)?.Select(x => (Object)x).ToArray());
	}

	/// <summary>
	/// References become Loids; an unset reference gives null, and Id is copied as it stands.
	/// </summary>
	public DataObjects.Mitarbeiterverweis ToDataObject()
	{
		var result = new DataObjects.Mitarbeiterverweis()
		{
			Id = Id,
			Loid = Loid,
			CreatedOn = CreatedOn,
			UpdatedOn = UpdatedOn,
			SortKey = SortKey,
		};
		result.VerwaltungVonArbeitstage = VerwaltungVonArbeitstage?.Loid;
		result.KonfigurationTrack = KonfigurationTrack?.Loid;
		result.Mitarbeiter = Mitarbeiter?.Loid;
		// Candidates without a Loid are dropped, so three candidates with one unsaved yield a list
		// of two; a null candidate list stays null.
		result.MöglicheMitarbeiter = MöglicheMitarbeiter
			?.Where(x => x.Loid.HasValue)
			.Select(x => x.Loid!.Value)
			.ToList();
		return result;
	}

	/// <summary>
	/// Id and SortKey are not taken over; each reference is resolved by Loid and becomes null when
	/// no object matches.
	/// </summary>
	public void UpdateFromDataObject(DataObjects.Mitarbeiterverweis from)
	{
		Loid = from.Loid;
		CreatedOn = from.CreatedOn;
		UpdatedOn = from.UpdatedOn;
		VerwaltungVonArbeitstage = ObjectByLoid<VerwaltungVonArbeitstage>(from.VerwaltungVonArbeitstage);
		KonfigurationTrack = ObjectByLoid<KonfigurationTrack>(from.KonfigurationTrack);
		Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
	}

	public override string EntityName => "Mitarbeiterverweis";

	public static string GetColumnNamesAsString(string prefix)
	{
		// Each column becomes prefix.[name], so prefix "x" turns "Loid" into x.[Loid].
		return (from name in ColumnNames select prefix + ".[" + name + "]").ToCommaSeparatedString();
	}

	public static Mitarbeiterverweis NewObject()
	{
		return Object.NewObject<Mitarbeiterverweis>();
	}

	/// <summary>
	/// Without an inverse name every object is listed; otherwise only those whose inverse column
	/// equals the target's Id, which is null when the target is not an Object. Objects without Id
	/// are skipped, and ToDictionary throws if two keys collide.
	/// </summary>
	public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
	{
		int? id = (inverseAttributeTarget as Object)?.Id;
		return
			(string.IsNullOrEmpty(inverseAttributeName)
				? AllObjects<Mitarbeiterverweis>()
				: ObjectsByValue<Mitarbeiterverweis>(inverseAttributeName, id))
			.Where(x => x.Id.HasValue)
			.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
	}

	public static IList<Mitarbeiterverweis> AllObjects(DatabaseSettings? settings = null)
	{
		return AllObjects<Mitarbeiterverweis>(settings);
	}

	/// <summary>
	/// Returns at most 10 rows ordered by UpdatedOn then Id, so a caller can page by passing the
	/// last row's UpdatedOn and Id as knownUpTo. Joins and conditions are inserted as raw SQL text,
	/// and because the where clause starts with 1=1, each condition must begin with its own "and".
	/// </summary>
	public static IList<Mitarbeiterverweis> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
	{
		return ObjectsUsingSql<Mitarbeiterverweis>(
			$"""
			select top 10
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
			    x.Id asc
			""");
	}

	public static Mitarbeiterverweis? ObjectById(int? id, DatabaseSettings? settings = null)
	{
		return ObjectById<Mitarbeiterverweis>(id, settings);
	}

	public static Mitarbeiterverweis? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
	{
		return ObjectByLoid<Mitarbeiterverweis>(loid, settings);
	}

	public static Mitarbeiterverweis OwnObject()
	{
		return Object.OwnObject<Mitarbeiterverweis>();
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, bool? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, Guid? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, DateTime? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, int? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, decimal? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsByValue(string columnName, string? value)
	{
		return Object.ObjectsByValue<Mitarbeiterverweis>(columnName, value);
	}

	public static IList<Mitarbeiterverweis> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
	{
		return Object.ObjectsUsingSql<Mitarbeiterverweis>(sql, settings);
	}

	public static string BuildSelectStatementUsingLike(string columnName, object value)
	{
		// A value that is not a string reaches LikeCondition as null through the as cast.
		return BuildSelectStatement(typeof(Mitarbeiterverweis), new LikeCondition(columnName, value as string));
	}

	public static string BuildSelectStatement(string columnName, object value)
	{
		return BuildSelectStatement(typeof(Mitarbeiterverweis), new EqualCondition(new EqualColumn(columnName), value));
	}

	public static string BuildSelectStatement(SqlCondition condition)
	{
		return BuildSelectStatement(typeof(Mitarbeiterverweis), condition, (OrderByColumn?)null);
	}

	public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns)
	{
		return BuildSelectStatement(typeof(Mitarbeiterverweis), condition, orderByColumns);
	}

	public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string name)
	{
		// A single order column is wrapped in a one-element array so the overload taking a list
		// and a name can be used; null stays null.
		return BuildSelectStatement(typeof(Mitarbeiterverweis), condition, orderByColumns == null? null : new[] { orderByColumns}, name);
	}

	public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
	{
		return BuildSelectStatement(typeof(Mitarbeiterverweis), condition, orderByColumns);
	}

	public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string tableNameInSql)
	{
		return BuildSelectStatement(typeof(Mitarbeiterverweis), condition, orderByColumns, tableNameInSql);
	}
}
