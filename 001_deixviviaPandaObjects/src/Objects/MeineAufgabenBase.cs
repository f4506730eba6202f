namespace de.ixvivia.Panda.Objects.Objects;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using System.Xml;
using System.Collections.Generic;
using System.Data.Common;
using System;
using System.Linq;
using System.Reflection;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

#nullable enable


public abstract class MeineAufgabenBase : de.ixvivia.Charis.Objects.Abstract.Object
{   public static readonly string TableName = "MeineAufgaben";
	public static readonly string[] ColumnNames = new string[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner"};
	public static readonly string[] AllColumnNames = new string[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner"};
	public override string DbTableName => "MeineAufgaben";
	public static readonly string[] CompositionPropertyNames = new string[]{"MeineAbwesenheitsaufgaben"};
	public static readonly string IdentifyingAttributeName = "";
    
	protected de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<MeineAbwesenheitsaufgaben> meineAbwesenheitsaufgaben;
	protected int? anzahlAufgabenInMeineAbwesenheitsaufgaben;
	protected int? summeAllerMeinerAufgaben;
	public abstract int? GetAnzahlAufgabenInMeineAbwesenheitsaufgaben();
	public abstract int? GetSummeAllerMeinerAufgaben();
	
	/// <summary>
	/// <para>Number of objects made up by the <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> object and all its compositions</para>
    /// </summary>
    public int GetCompositionObjectsCount() => 1 + MeineAbwesenheitsaufgaben.GetCompositionObjectsCount();

	/// <summary>
    /// <para>Copy all values using <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> as a template. Compositions will also be copied.</para>
    /// </summary>
    public virtual void DeepCopyFrom(MeineAufgaben? source, de.ixvivia.Charis.Tools.ProgressObserver? progressObserver = null)
    {
        // The observer is advanced before copying, once for this object; the composition adds its
        // own increments through the same observer.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        // Quiet mode covers only the assignments below; base.DeepCopyFrom runs before it is
        // started.
        StartQuietMode();
        try
        {
            // A null source sets Owner to null and copies a null composition.
            Owner = source?.Owner;
			CopyMeineAbwesenheitsaufgabenFrom(source?.MeineAbwesenheitsaufgaben, progressObserver);
        }
        finally
        {
            StopQuietMode();
        }
    }

	public void CopyMeineAbwesenheitsaufgabenFrom(MeineAbwesenheitsaufgaben? sourceComp, ProgressObserver? progressObserver = null)
	{   MeineAbwesenheitsaufgaben.DeepCopyFrom(sourceComp, progressObserver);
		// The back-reference is set after the deep copy so it points to this object rather than to
		// the owner of the source composition.
		MeineAbwesenheitsaufgaben.MeineAufgaben = this as MeineAufgaben;
		// The copied composition is written at once, inside the caller's quiet mode, so it exists
		// in the database apart from this object's own save.
		MeineAbwesenheitsaufgaben.WriteToDatabase(true);
	}
	
    public override void DeepLoad()
    {
        DateTime pc1 = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
            object? dummy;
            // Each read goes through the property getter so every persistent value is loaded
            // during the deep load; the result is discarded.
            dummy = Id; dummy = Loid; dummy = CreatedOn; dummy = UpdatedOn; dummy = SortKey; dummy = Owner;
			MeineAbwesenheitsaufgaben.DeepLoad();
        }
        finally
        {
            StopQuietMode();
            // Duration is logged in finally, so it is recorded even when loading throws; it is
            // skipped if the current method cannot be resolved.
            MethodBase? method = MethodBase.GetCurrentMethod();
            if (method != null)
            de.ixvivia.Charis.Conf.Tracing.Log.LogDuration(method, pc1, ToString());
        };
    }
	
	protected MeineAufgabenBase() : base()
	{   v_Owner = new de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<User>(this, "Owner", false);
	}
	
	public User? Owner
    {
        get => v_Owner._Value;
        set
        {
            if (!Object.Equals(v_Owner._Value, value))
            {
                v_Owner._Value = value;
            }
        }
    }
	public de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<User> v_Owner { get; }
	
	public MeineAbwesenheitsaufgaben MeineAbwesenheitsaufgaben => v_MeineAbwesenheitsaufgaben._Value;
    public de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<MeineAbwesenheitsaufgaben> v_MeineAbwesenheitsaufgaben
    {
        get
        {
            // The reference wrapper is created lazily on first access, so the field stays null
            // until then and IsAmended treats null as not amended.
            if (meineAbwesenheitsaufgaben == null)
            {
                meineAbwesenheitsaufgaben = new de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<MeineAbwesenheitsaufgaben>(this, "MeineAbwesenheitsaufgaben", false);
            }
            if (meineAbwesenheitsaufgaben._Value == null)
            {
                // A missing composition is looked up by its back-reference column "MeineAufgaben"
                // and this Id; if none exists, a new one is created, so this property never yields
                // null after the getter runs.
                MeineAbwesenheitsaufgaben meineAbwesenheitsaufgabenValue = ObjectByValueDeleteOthers<MeineAbwesenheitsaufgaben>("MeineAufgaben", Id) ?? NewComposition<MeineAbwesenheitsaufgaben>("MeineAufgaben");
                this.meineAbwesenheitsaufgaben.AssignValueQuietly(meineAbwesenheitsaufgabenValue);
            }
            // AssureUptoDate runs on every access, so each read of MeineAbwesenheitsaufgaben can
            // refresh the composition.
            this.meineAbwesenheitsaufgaben._Value?.AssureUptoDate();
            return this.meineAbwesenheitsaufgaben;
        }
    }
	public int? AnzahlAufgabenInMeineAbwesenheitsaufgaben
	{   get
		{   if (anzahlAufgabenInMeineAbwesenheitsaufgaben != null)
			{   return anzahlAufgabenInMeineAbwesenheitsaufgaben;
			}
			anzahlAufgabenInMeineAbwesenheitsaufgaben = GetAnzahlAufgabenInMeineAbwesenheitsaufgaben();
			return anzahlAufgabenInMeineAbwesenheitsaufgaben;
		}
	}
	public int? SummeAllerMeinerAufgaben
	{   get
		{   if (summeAllerMeinerAufgaben != null)
			{   return summeAllerMeinerAufgaben;
			}
			summeAllerMeinerAufgaben = GetSummeAllerMeinerAufgaben();
			return summeAllerMeinerAufgaben;
		}
	}
	
    public override void OnAmended()
    {
        base.OnAmended();
    }
    
    public override bool IsAmended()
    {
        if (base.IsAmended())
        {
            return true;
        }
        if (v_Owner.IsAmended()) return true;
		// The null-conditional chain avoids triggering the lazy getter, so checking for changes
		// never creates or loads the composition.
		if (meineAbwesenheitsaufgaben?._Value?.IsAmended() ?? false) return true;
        return false;
    }

    public override void ReinitValues()
    {
        base.ReinitValues();
        v_Owner.Reinit();
    }

    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }
    
    protected override void WriteSingleValueCompositions()
    {
        base.WriteSingleValueCompositions();
        // The composition is written with false here, while the copy path passes true.
        this.MeineAbwesenheitsaufgaben?.WriteToDatabase(false);
		}
    
    protected override void DeleteCompositions()
    {
        base.DeleteCompositions();
        // Accessing the property can create a composition before it is deleted, because the getter
        // never returns null.
        this.MeineAbwesenheitsaufgaben?.DeleteInDatabase();
		}

    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
        // Clearing both cached counts forces the next read to call the abstract getters again.
        anzahlAufgabenInMeineAbwesenheitsaufgaben = null;
        summeAllerMeinerAufgaben = null;
    }
    
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        // Owner is assigned only when the key is present, so a partial value set leaves the
        // current reference unchanged.
        if (value.ContainsKey("Owner"))
        {
            // Assigned quietly so loading persistent values does not mark the object as amended.
            v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }
	}
    
    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        // The assignment name must match the parameter name "Owner" added in
        // AddUpdateCommandParameters.
        AddUpdateAssignment(assignments, "Owner");
    }
    
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        // The parameter carries the referenced Id, not the object; a null Owner gives a null Id.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
	}

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        StartQuietMode();
        try
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                string? innerText = childNode.InnerText;
                string? valueString;
                switch (childNode.Name)
                {
                    case "Loid":
                        if (!string.IsNullOrEmpty(innerText))
                        {
                            // new Guid throws FormatException on text that is not a Guid; an empty
                            // element is skipped and Loid stays as it was.
                            Guid? v = new Guid(innerText);
                            Loid = v;
                            // The Loid change is written to the database as soon as it is read,
                            // before the other child elements are processed.
                            UpdateObjectInDatabase();
                        }

                        break;
                    case "Owner":
                        // Owner is resolved by the Loid attribute, not by the element text; a
                        // missing or empty attribute clears Owner.
                        valueString = childNode.Attributes?["Loid"]?.Value;
                        // Guid.Parse throws on a malformed attribute, and an unknown Loid sets
                        // Owner to null.
                        Owner = string.IsNullOrEmpty(valueString) ? null : ObjectByValue<de.ixvivia.Panda.Objects.Objects.User>("Loid", System.Guid.Parse(valueString));
                        break;
                    case "MeineAbwesenheitsaufgaben":
                        foreach (XmlNode compositionNode in childNode.ChildNodes)
                        {
                            // Every child node updates the same composition found by this Id, so
                            // with several child nodes the last one wins.
                            var value = ObjectByValue<MeineAbwesenheitsaufgaben>("MeineAufgaben", Id) ?? NewComposition<MeineAbwesenheitsaufgaben>("MeineAufgaben");
                            value.UpdateFromXml(compositionNode);
                            // The back-reference is set after UpdateFromXml so the XML content
                            // cannot replace it.
                            value.MeineAufgaben = this as MeineAufgaben;
                            value.UpdateObjectInDatabase();
                        }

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
        writer.WriteElement("Owner", Owner);
		writer.IncludeElement("MeineAbwesenheitsaufgaben", MeineAbwesenheitsaufgaben);
		// Both counts are written after the composition, and reading them can call the abstract
		// getters if they are not cached.
		writer.WriteElement("AnzahlAufgabenInMeineAbwesenheitsaufgaben", AnzahlAufgabenInMeineAbwesenheitsaufgaben);
		writer.WriteElement("SummeAllerMeinerAufgaben", SummeAllerMeinerAufgaben);
    }

    public de.ixvivia.Panda.Objects.DataObjects.MeineAufgaben ToDataObject()
    {
        return new de.ixvivia.Panda.Objects.DataObjects.MeineAufgaben()
        {
            Id = this.Id,
            Loid = this.Loid,
            CreatedOn = this.CreatedOn,
            UpdatedOn = this.UpdatedOn,
            SortKey = this.SortKey,
			Owner = this.Owner?.Loid
			, MeineAbwesenheitsaufgaben = this.MeineAbwesenheitsaufgaben?.Loid
			, AnzahlAufgabenInMeineAbwesenheitsaufgaben = AnzahlAufgabenInMeineAbwesenheitsaufgaben
			, SummeAllerMeinerAufgaben = SummeAllerMeinerAufgaben
        };
    }
    
    /// <summary>
    /// Id and SortKey are not taken from the transfer object, and neither are the composition or
    /// the counts.
    /// </summary>
    public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.MeineAufgaben from)
    {
        this.Loid = from.Loid;
        this.CreatedOn = from.CreatedOn;
        this.UpdatedOn = from.UpdatedOn;
		// Owner is looked up by Loid; an unknown or null Loid leaves Owner null.
		Owner = ObjectByLoid<de.ixvivia.Panda.Objects.Objects.User>(from.Owner);
	}

	public override string EntityName => "Meine Aufgaben";
	
	public static string GetColumnNamesAsString(string prefix)
	{
		// With prefix "x" this gives "x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn], x.[SortKey],
		// x.[Owner]".
		return (from name in ColumnNames select $"{prefix}.[{name}]").ToCommaSeparatedString();
	}
	
	public static MeineAufgaben NewObject()
	{
		return NewObject<MeineAufgaben>();
	}
	/// <summary>
    /// Objects to be mapped as pairs of a unique string and the identifying int.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        // targetId is null when the target is not an Object or has no Id.
        int? targetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
        // Objects without an Id are left out; ToDictionary throws if two objects give the same key
        // text.
        return (from x in (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue<de.ixvivia.Panda.Objects.Objects.MeineAufgaben>(inverseAttributeName, targetId)) where x.Id != null select x).ToDictionary((MeineAufgaben x) => $"{x} {x.v_Id.ToTechnicalString()}", (MeineAufgaben x) => x.Id ?? 0);
    }
	/// <summary>
	/// <para>Fetches all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects. Be careful when using this in context with more than one user!
	/// It might not fetch all objects in your table because of the restrictions of your group of users!</para>
	/// </summary>
	/// <returns>All <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects.</returns>
    public static System.Collections.Generic.IList<MeineAufgaben> AllObjects(DatabaseSettings? settings = null)
    {
	    return AllObjects<MeineAufgaben>(settings);
    }
	/// <summary>
	/// <para>Fetches <see cref="MeineAufgaben"/> objects considering the provided knownUpTo and knownUpToId restrictions. The additionalJoins string and the additionalConditions
	/// must be in correct SQL syntax. If using KnownUpToRestrictions you have to provide parameter values "p0" and "p1", to represent DateTime and Id. No further parameter
	/// may be used, sorting is expected to be ascendingly.</para>
	/// <para>For complex restrictive conditions additionalConditions might contain nested SQL. However, you should keep the structure query pattern. The resulting query might not be
	/// manipulated otherwise, so don't touch the following statements.</para>
	/// </summary>
	/// <param name="additionalJoins">If you need further joins use specific syntax starting with "INNER JOIN, LEFT JOIN, ...". Do not write "FROM" .. yourself!</param>
	/// <param name="additionalConditions">If you need further conditions start with "AND" ...</param>
	/// <param name="knownUpTo">If you need KnownUpTo restrictions provide the DateTime object of the youngest data object</param>
	/// <param name="knownUpToId">If you need KnownUpTo restrictions provide the Id of the youngest data object</param>
	/// <returns>A list <see cref="MeineAufgaben"/> objects. </returns>
	public static System.Collections.Generic.IList<MeineAufgaben> AllObjects(string? additionalJoins, string? additionalConditions, System.DateTime? knownUpTo, int? knownUpToId)
	{
        // The query returns at most 10 rows, ordered by UpdatedOn then Id ascending, to match the
        // known-up-to paging condition.
        string sql = $@"select top 10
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
        return ObjectsUsingSql<MeineAufgaben>(sql);
	}
	/// <summary>
	/// Fetches the <see cref="MeineAufgaben"/> object using its primary key (the Id).
	/// </summary>
	/// <param name="id">Primary key of the object</param>
	/// <returns>null if the Id was not found</returns>
    public static MeineAufgaben? ObjectById(int? id, DatabaseSettings? settings = null)
    {
	    return ObjectById<MeineAufgaben>(id, settings);
    }
	public static MeineAufgaben? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
	{
		return ObjectByLoid<MeineAufgaben>(loid, settings);
	}
    /// <summary>
	/// <para>Find the <see cref="MeineAufgaben"/> object without parents (regarding composition)</para>
	/// </summary>
	public static MeineAufgaben? OwnObject()
	{
		return OwnObject<MeineAufgaben>();
	}

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName (e.g. ObjectsByValue("MaxID", 5)</para>
    /// </summary>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, bool? value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName (e.g. ObjectsByValue("MaxID", 5)</para>
    /// </summary>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, Guid? value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName (e.g. ObjectsByValue("MaxID", 5)</para>
    /// </summary>
    /// <param name="columnName">Name of the DB column which is added to where statement</param>
    /// <param name="value">Data value the column should match</param>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, DateTime? value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName (e.g. ObjectsByValue("MaxID", 5)</para>
    /// </summary>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, int? value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName (e.g. ObjectsByValue("MaxID", 5)</para>
    /// </summary>
    /// <param name="columnName">Name of the DB column which is added to where statement</param>
    /// <param name="value">Data value the column should match</param>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, decimal? value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> ordered by UpdatedOn and Id
    /// with matching value in db column named columnName</para>
    /// </summary>
    /// <param name="columnName">Name of the DB column which is added to where statement</param>
    /// <param name="value">Data value the column should match</param>
    public static System.Collections.Generic.IList<MeineAufgaben> ObjectsByValue(string columnName, string value)
    {
	    return ObjectsByValue<MeineAufgaben>(columnName, value);
    }

    /// <summary>
    /// <para>Fetch the list of all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/>. Mandatory attribute names are Id, Loid and UpdatedOn.
    /// If preloading is demanded, the sql will be changed to select from view_MeineAufgaben.</para>
    /// </summary>
    public static IList<MeineAufgaben> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
	    return ObjectsUsingSql<MeineAufgaben>(sql, settings);
    }

    /// <summary>
    /// <para>Builds a sql string considering every passed column name as like condition
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed arguments.
	/// Names can contain * as wildcards.</para>
    /// </summary>
    /// <param name="columnName">Name of db column</param>
    /// <param name="value">Data value to use</param>
    static public string BuildSelectStatementUsingLike(string columnName, object value)
    {
	    // A value that is not a string becomes null in the like condition.
	    return BuildSelectStatement(typeof(MeineAufgaben), new LikeCondition(columnName, value as string));
    }

    /// <summary>
    /// <para>Builds a sql string considering every passed column name as equality condition
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed arguments</para>
    /// </summary>
    /// <param name="columnName">Name of db column</param>
    /// <param name="value">Data value to use</param>
    static public string BuildSelectStatement(string columnName, object value)
    {
	    return BuildSelectStatement(typeof(MeineAufgaben), new EqualCondition(new EqualColumn(columnName), value));
    }

    /// <summary>
    /// <para>Builds a sql string considering the passed ConditionByValue objects
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed condition.
    /// Use new ConditionByValue(column, value) to create such an object.</para>
    /// </summary>
    static public string BuildSelectStatement(SqlCondition condition)
    {
	    return BuildSelectStatement(typeof(MeineAufgaben), condition);
    }

    /// <summary>
    /// <para>Builds a sql string considering the passed ConditionByValue objects
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed condition.
    /// Use new ConditionByValue(column, value) to create such an object.</para>
    /// </summary>
    static public string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return BuildSelectStatement(typeof(MeineAufgaben), condition, orderByColumns);
    }

    /// <summary>
    /// <para>Builds a sql string considering the passed ConditionByValue objects
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed condition.
    /// Use new ConditionByValue(column, value) to create such an object.</para>
    /// </summary>
    static public string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // A null order column is passed on as a null list, not as a list holding null.
        return BuildSelectStatement(typeof(MeineAufgaben), condition, orderByColumns == null ? null : [orderByColumns], name);
    }

    /// <summary>
    /// <para>Builds a sql string considering the passed ConditionByValue objects
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed condition.
    /// Use new ConditionByValue(column, value) to create such an object.</para>
    /// </summary>
    static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return BuildSelectStatement(typeof(MeineAufgaben), condition, orderByColumns);
    }

    /// <summary>
    /// <para>Builds a sql string considering the passed ConditionByValue objects
    /// to select all <see cref="de.ixvivia.Panda.Objects.Objects.MeineAufgaben"/> objects that match the passed condition.
    /// Use new ConditionByValue(column, value) to create such an object.</para>
    /// </summary>
    static public string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
        return BuildSelectStatement(typeof(MeineAufgaben), condition, orderByColumns, tableNameInSql);
    }

}
