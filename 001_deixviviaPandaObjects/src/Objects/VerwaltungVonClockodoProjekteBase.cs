using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

/// <summary>
/// Rahmenobjekt für den Import von Clockodo-Projekte aus einer CSV-Datei in das System.
/// </summary>
public abstract class VerwaltungVonClockodoProjekteBase : Object
{
    public static readonly string TableName = "VerwaltungVonClockodoProjekte";
    
       
    #region Implementing abstract members from Object
    
    public override string DbTableName => "VerwaltungVonClockodoProjekte";
    
    #endregion

    
    #region Support for add object     

    /// <summary>
    /// For the given attribute name the corresponding object is being created and returned.
    /// Called indirectly from the UI when a new object shall be created, see subclasses of AddUpdateObject.
    /// </summary>
    public override Object AddObjectFor(string attributeName)
    {
        // Only "ClockodoProjekte" yields a new object; any other attribute name returns null.
        switch (attributeName)
        {
            case "ClockodoProjekte": return NewObject<ClockodoProjekt>();
        }
        return null;
    }
    
    #endregion

    
    #region Support for collection attachments
    
    /// <summary>
    /// Opens the selected element of ClockodoProjekte.
    /// </summary>
    public virtual string ClockodoProjektAusClockodoProjekteÖffnen(IObjectAdministration admin)
    {
        admin.ActivateSelectedRow("ClockodoProjekte");
        return null;
    }

    /// <summary>
    /// Creates and adds a new element to ClockodoProjekte. 
    /// </summary>
    public virtual string ClockodoProjektInClockodoProjekteAnlegen(IObjectAdministration admin)
    {
        admin.AddRow("ClockodoProjekte", true);
        return null;
    }

    /// <summary>
    /// Deletes the selected element of ClockodoProjekte.
    /// </summary>
    public virtual string ClockodoProjektAusClockodoProjekteLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("ClockodoProjekte");
        return null;
    }

    /// <summary>
    /// Moves the selected element of ClockodoProjekte up.
    /// </summary>
    public virtual string ClockodoProjektAusClockodoProjekteNachOben(IObjectAdministration admin)
    {
        admin.MoveUpSelectedRow("ClockodoProjekte");
        return null;
    }

    /// <summary>
    /// Moves the selected element of ClockodoProjekte down.
    /// </summary>
    public virtual string ClockodoProjektAusClockodoProjekteNachUnten(IObjectAdministration admin)
    {
        admin.MoveDownSelectedRow("ClockodoProjekte");
        return null;
    }
    
    /// <summary>
    /// The count is fixed at one, matching the single collection ClockodoProjekte handled above.
    /// </summary>
    public int GetCompositionObjectsCount() => 1;
    
    #endregion

    
    #region Import from csv support
        
    /// <summary>
    /// Subclasses implement the CSV import; the admin and parameter objects are passed straight
    /// through.
    /// </summary>
    public abstract string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
    
    #endregion

    #region Implementing IDeepCopy
    
    /// <summary>
    /// Copies all attributes of a given Verwaltung von Clockodo-Projekte. 
    /// </summary>
    /// <param name="source">The object which is being copied.</param>
    /// <param name="progressObserver">The progress observer. Leave null if only a single object is being copied.</param>
    public virtual void DeepCopyFrom(VerwaltungVonClockodoProjekte source, ProgressObserver progressObserver = null)
    {
        // With a null source the message receives null rather than throwing, and Owner below is
        // set to null.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        // Quiet mode wraps the assignment so copying Owner happens without the usual change
        // handling; the finally block ends quiet mode even if the assignment throws.
        StartQuietMode();
        try
        {
            Owner = source?.Owner;
        }
        finally
        {
            StopQuietMode();
        }
    }
    #endregion
    
    #region Backlinks

    protected VerwaltungVonClockodoProjekteBase()
    {
        // The Owner reference is stored by id under the attribute name "Owner"; that name must
        // match the column in ColumnNames and the keys used in XML and persistent values.
        v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
    } 

    #endregion

    #region Normal Attributes

    public User Owner
    {
        get
        {
            return v_Owner._Value;
        }
        set
        {
            // The reference is only assigned when it differs, so setting the same user again
            // leaves the value untouched and the object's amended state unaffected.
            if (!Equals(v_Owner._Value, value))
            {
                v_Owner._Value = value;
            }
        }
    }
    
    public ReferenceByIdValue<User> v_Owner { get; }   
    #endregion
   
    #region Collections, embedded Compositions und Obsoleted compositions

    protected IList<ClockodoProjekt> clockodoProjekte;

    /// <summary>
    /// The list is loaded once on first access and cached; RefreshDynamicValues clears it so the
    /// next access reloads. It holds all ClockodoProjekt objects for the database settings, not
    /// only those linked to this record.
    /// </summary>
    public IList<ClockodoProjekt> ClockodoProjekte => clockodoProjekte
        ?? (clockodoProjekte = ClockodoProjektBase.AllObjects(DbSettings));
    #endregion
            
    #region Deep loading

    public override void DeepLoad()
    {
        DateTime dt = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
			// Each discard reads a property purely for its side effect of loading the value, so
			// the whole object is in memory before it is used elsewhere.
			_ = Id;
			_ = Loid;
			_ = CreatedOn;
			_ = UpdatedOn;
			_ = SortKey;
			_ = Owner;
		}
        finally
        {
            StopQuietMode();
            // The duration is logged in finally so timing is recorded even when loading fails.
            Log.LogDuration(MethodBase.GetCurrentMethod(), dt, ToString());
        }
    }
    #endregion

    #region Implementing inherited and abstract members
	
    public override void OnAmended()
    {
        base.OnAmended();
    }

    /// <summary>
    /// Returns true if at least one of the attributes carries a modified value. 
    /// </summary>
    public override bool IsAmended()
    {
        if (base.IsAmended()) return true;      
        if (v_Owner.IsAmended()) return true;
        return false;
    }
    
    /// <summary>
    /// All values are initialized from the content of the database.
    /// </summary>
    public override void ReinitValues()
    {
		base.ReinitValues();
        v_Owner.Reinit();

    }
    
    /// <summary>
    /// Initalizes all values that shall have a transient default value for a new object.
    /// </summary>
    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }

    // Writes the objects to the database for all SingleValueCompositions. This is required to assign a valid embedded-user.
    protected override void WriteSingleValueCompositions()
    {
        base.WriteSingleValueCompositions();
    }

     // Deletes compositions.
    protected override void DeleteCompositions()
    {
        base.DeleteCompositions();
    }
    
    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
        // Drops the cached project list so the next read of ClockodoProjekte queries the database
        // again instead of returning stale rows.
        clockodoProjekte = null;
    }
    
    /// <summary>
    /// Updates the object's attributes from the specified persistent values dictionary.
    /// </summary>
    /// <param name="value">The persistent values to update from.</param>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
           // Owner is only assigned when the dictionary contains it; a missing key keeps the
           // current value instead of clearing it.
           if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner"); 
    }
    
    /// <summary>
    /// Adds an assignment for the Base of the Verwaltung von Clockodo-Projekte into the list of assignments.
    /// </summary>
    /// <param name="assignments">The list of assignments into which the method inserts its own.</param>
    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        AddUpdateAssignment(assignments, "Owner");
    }

    /// <summary>
    /// Adds parameters for the Base of the Verwaltung von Clockodo-Projekte into the list of parameters.
    /// </summary>
    /// <param name="parameters">The list of parameters into which the method inserts its own.</param>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        // The parameter takes the referenced user's id, matching the integer reference stored in
        // the Owner column.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
    }	
    #endregion Implementing inherited and abstract members

    #region Xml serialization
    /// <summary>
    /// Copies values of the given XmlNode into the object's attributes.
    /// When called in embedded mode, the object is updated in the database - otherwise not.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        StartQuietMode();
        try
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                var value = childNode.InnerText;
                // The Owner element carries the user's Loid as an attribute rather than as inner
                // text, so both are read for every child node.
                var id = childNode.Attributes?["Loid"]?.Value;
                switch (childNode.Name)
                {
						// An empty Loid element leaves the current Loid unchanged.
						case "Loid": if (!string.IsNullOrEmpty(value)) Loid = new Guid(value); break;
						// A missing or empty Loid attribute clears Owner; a present one is parsed
						// with Guid.Parse and throws on malformed text.
						case "Owner": Owner = string.IsNullOrEmpty(id) ? null : ObjectByValue<User>("Loid", Guid.Parse(id)); break;
				 }		
            }
        }
        finally
        {
            StopQuietMode();
        }
    }

    /// <summary>
    /// Writes the Verwaltung von Clockodo-Projekte's attributes to the given XmlWriter.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        writer.WriteElement("Owner", Owner);
        // The projects are written as base Object instances so the shared element writer handles
        // them; a null list passes null through.
        writer.WriteElement("ClockodoProjekte", ClockodoProjekte?.Select(x => (Object)x).ToArray());
    }

    #endregion Xml serialization  

    #region Support for the generic EF layer in Edm
	    
    /// <summary>
    /// Returns a serializable DataObject that is filled with values from this object.
    /// </summary>
    public DataObjects.VerwaltungVonClockodoProjekte ToDataObject() => new DataObjects.VerwaltungVonClockodoProjekte()
	{
		Id = Id, 
		Loid = Loid, 
		CreatedOn = CreatedOn, 
		UpdatedOn = UpdatedOn, 
		SortKey = SortKey,
        Owner = Owner?.Loid,
        ClockodoProjekte = ClockodoProjekte?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
    };

    /// <summary>
    /// Copies all values of the DataObject to the Verwaltung von Clockodo-Projekte's attributes, except the Id.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.VerwaltungVonClockodoProjekte from)
    {
        // The Id is deliberately not copied, so the database identity of this object stays as it
        // is.
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
		// A null Owner Loid in the transfer object is passed on to the lookup as null.
		Owner = ObjectByLoid<User>(from.Owner);
    }
    #endregion
	
    #region Constant properties
    
	public override string EntityName => "Verwaltung von Clockodo-Projekte";
    /// <summary>
    /// The order and names here build the select column list in GetColumnNamesAsString; a new
    /// persisted attribute needs an entry here and in AllColumnNames.
    /// </summary>
    public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };

	public static readonly string[] AllColumnNames =
	{
		"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner",
	};
    /// <summary>
    /// For prefix "x" this yields "x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn], x.[SortKey],
    /// x.[Owner]".
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
    public static readonly string[] CompositionPropertyNames = {};
    public static readonly string IdentifyingAttributeName = "";

    #endregion

        #region Static object builders

    public static VerwaltungVonClockodoProjekte NewObject() => NewObject<VerwaltungVonClockodoProjekte>();

    /// <summary>
    /// Returns a map which maps keys to Ids of a given VerwaltungVonClockodoProjekte.
    /// The map only contains non-deleted objects.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) => (string.IsNullOrEmpty(inverseAttributeName)
            ? AllObjects<VerwaltungVonClockodoProjekte>()
            : ObjectsByValue<VerwaltungVonClockodoProjekte>(inverseAttributeName, (inverseAttributeTarget as Object)?.Id))
        .Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
    
    /// <summary>
    /// Retrieves all non-deleted objects of the specified type from the database.
    /// </summary>
    public static IList<VerwaltungVonClockodoProjekte> AllObjects(DatabaseSettings settings = null) => AllObjects<VerwaltungVonClockodoProjekte>(settings);

    /// <summary>
    /// Queries the database for objects, starting AFTER the specified (time, id) pair and ordered by time ascending, to get all objects.
    /// This allows to retrieve only the not yet loaded objects.
    /// </summary>
    /// <param name="additionalJoins">Additional join clauses, must start with an empty space character</param>
    /// <param name="additionalConditions">Additional conditions, must start with an empty space character</param>
    /// <param name="knownUpTo">Timestamp which is/was the last UpdatedOn for the previous batch of fetches</param>
    /// <param name="knownUpToId">Id of the last object of the previous batch of fetches with the timestamp knownUpTo</param>
    public static IList<VerwaltungVonClockodoProjekte> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql<VerwaltungVonClockodoProjekte>(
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
    
    /// <summary>
    /// Retrieves an object of the specified type by its unique Id.
    /// </summary>
    public static VerwaltungVonClockodoProjekte ObjectById(int? id, DatabaseSettings settings = null) => ObjectById<VerwaltungVonClockodoProjekte>(id, settings);
	     
    /// <summary>
    /// Retrieves an object of the specified type by its unique Loid.
    /// </summary>
    public static VerwaltungVonClockodoProjekte ObjectByLoid(Guid? loid, DatabaseSettings settings = null) => ObjectByLoid<VerwaltungVonClockodoProjekte>(loid, settings);
    
    /// <summary>
    /// Retrieves an object of the specified type owned by the user who is currently logged in.
    /// </summary>
    public static VerwaltungVonClockodoProjekte OwnObject() => OwnObject<VerwaltungVonClockodoProjekte>();
    
    
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, int? value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsByValue(string columnName, string value) => ObjectsByValue<VerwaltungVonClockodoProjekte>(columnName, value);
    public static IList<VerwaltungVonClockodoProjekte> ObjectsUsingSql(string sql, DatabaseSettings settings = null) => ObjectsUsingSql<VerwaltungVonClockodoProjekte>(sql, settings);
    
    #endregion
    	#region BuildSelectStatement* variants with 1-3 parameters
		
    /// <summary>
    /// Returns a select statement to retrieve data into the given fields, using "LIKE condition", using the table name automatically.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
        => BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), new LikeCondition(columnName, value as string));

	/// <summary>
	/// Returns a select statement to retrieve from the database using the table name automatically.
	/// </summary>
    public static string BuildSelectStatement(string columnName, object value)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), new EqualCondition(new EqualColumn(columnName), value));

	/// <summary>
	/// Returns a select statement to retrieve from the database using the table name automatically.
	/// </summary>
    public static string BuildSelectStatement(SqlCondition condition)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), condition);

	/// <summary>
	/// Returns a select statement to retrieve into the given fields, using the table name automatically.
	/// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), condition, orderByColumns);
	
	/// <summary>
	/// Returns a select statement to retrieve into the given fields, using the table name automatically.
	/// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
	
	/// <summary>
	/// Returns a select statement to retrieve into the given fields, using the table name automatically.
	/// </summary>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), condition, orderByColumns);

	/// <summary>
	/// Returns a select statement to retrieve into the given fields. 
	/// </summary>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
		=> BuildSelectStatement(typeof(VerwaltungVonClockodoProjekte), condition, orderByColumns, tableNameInSql);

    #endregion
}
