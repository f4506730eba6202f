using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class AktivitätskategorieTätigkeitBase : Charis.Objects.Abstract.Object
{
    public override string DbTableName => "AktivitätskategorieTätigkeit";

    public static readonly string TableName = "AktivitätskategorieTätigkeit";
    /// <summary>
    /// Order matters: GetColumnNamesAsString lists columns in this order for selects.
    /// </summary>
    public static readonly string[] ColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Aktivitätskategorie", "Tätigkeit"];
    public static readonly string[] AllColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Aktivitätskategorie", "Tätigkeit"];
    public static readonly string[] CompositionPropertyNames = [];
    public static readonly string IdentifyingAttributeName = "";


    /// <summary>
    /// Always 1: this type has no compositions, so only the object itself counts.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        int result = 1;
        return result;
    }

    ///////////////////////////////////// Deep copy ///////////////////////////////////////////////////////////////////

    public virtual void DeepCopyFrom(AktivitätskategorieTätigkeit source, ProgressObserver? progressObserver = null)
    {
        // The observer counts one step per copied object; source may be null, in which case both
        // references below become null.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

        base.DeepCopyFrom(source);

        // Quiet mode wraps the reference assignments so copying does not raise change handling for
        // each property.
        StartQuietMode();

        Aktivitätskategorie = source?.Aktivitätskategorie;
        Tätigkeit = source?.Tätigkeit;
        

        StopQuietMode();

    }

    //////////////////////// Deep load ///////////////////////////////////////////////////////////////////////////////

    public override void DeepLoad()
    {
        var methodStart = DateTime.Now;
        base.DeepLoad();

        StartQuietMode();
        try
        {
            // Reading each property forces its value to load; the locals themselves are not used.
            var tmpId = Id;
            var tmpLoid = Loid;
            var tmpCreatedOn = CreatedOn;
            var tmpUpdatedOn = UpdatedOn;
            var tmpSortKey = SortKey;
            var tmpAktivitätskategorie = Aktivitätskategorie;
            var tmpTätigkeit = Tätigkeit;
        }
        finally
        {
            // Quiet mode is ended in finally so an exception during loading does not leave the
            // object quiet.
            StopQuietMode();
            var method = MethodBase.GetCurrentMethod();
            if (method != null)
            {
                Log.LogDuration(method, methodStart, this.ToString());
            }
        }
    }

    // Properties

    public Aktivitätskategorie Aktivitätskategorie { get => v_Aktivitätskategorie._Value; set { if (!Equals(v_Aktivitätskategorie._Value,value)) { v_Aktivitätskategorie._Value = value; } } }
    public ReferenceByIdValue<Aktivitätskategorie> v_Aktivitätskategorie { get; }


    public Tätigkeit Tätigkeit { get => v_Tätigkeit._Value; set { if (!Equals(v_Tätigkeit._Value,value)) { v_Tätigkeit._Value = value; } } }
    public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }



    // Constructors, destructors, cleaners, initializers, resetters

    protected AktivitätskategorieTätigkeitBase()
    {
        // The second argument names the column each reference maps to; it must match ColumnNames.
        v_Aktivitätskategorie = new ReferenceByIdValue<Aktivitätskategorie>(this,"Aktivitätskategorie");
        v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this,"Tätigkeit");
    }
    
    public override void OnAmended()
    {
        base.OnAmended();
        // Amending this record also marks the linked category as amended; the linked Tätigkeit is
        // not notified.
        Aktivitätskategorie?.OnAmended();
    }
    
    public override bool IsAmended()
    {
        if (base.IsAmended())
        {
            return true;
        }
        // Either reference changing counts as an amendment even when base values are unchanged.
        if (v_Aktivitätskategorie.IsAmended()) return true;
        if (v_Tätigkeit.IsAmended()) return true;
        return false;
    }

    public override void ReinitValues()
    {
        base.ReinitValues();
        v_Aktivitätskategorie.Reinit();
        v_Tätigkeit.Reinit();
    }

    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }

    // Write

    /// <summary>
    /// This object will be written to the database. Now allow its single value compositions (child objects) to do the same.
    /// </summary>
    protected override void WriteSingleValueCompositions()
    {
        base.WriteSingleValueCompositions();

    }

    protected override void DeleteCompositions()
    {
        base.DeleteCompositions();
    }

    // Refresh

    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();

        // Only the category is refreshed here; Tätigkeit keeps its loaded state.
        Aktivitätskategorie?.Refresh();
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        
        // Keys are optional: a missing column leaves the current reference unchanged rather than
        // clearing it.
        if (value.ContainsKey("Aktivitätskategorie"))
        {
            v_Aktivitätskategorie.AssignValueQuietly(value["Aktivitätskategorie"], "Aktivitätskategorie");
        }
        if (value.ContainsKey("Tätigkeit"))
        {
            v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
        }
    }

    // Misc

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        
        AddUpdateAssignment(assignments, "Aktivitätskategorie");
        AddUpdateAssignment(assignments, "Tätigkeit");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        
        // The parameters carry the referenced Ids, matching the column assignments added in
        // AddUpdateAssignments; both lists must stay in the same order and naming.
        AddDbParameter(parameters, "Aktivitätskategorie", v_Aktivitätskategorie.Id);
        AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id);
    }

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);

        StartQuietMode();

        foreach (XmlNode childNode in node.ChildNodes)
        {
            var nodeValue = childNode.InnerText;
            var loid = childNode.Attributes?["Loid"]?.Value;

            switch(childNode.Name)
            {
                case "Loid":
                    if (!string.IsNullOrEmpty(nodeValue))
                    {
                        // Guid constructor throws on a malformed value. The new Loid is written to
                        // the database at once, while the other elements are only assigned in
                        // quiet mode.
                        Loid = new Guid(nodeValue);
                        UpdateObjectInDatabase();
                    }
                    break;
                
                case "Aktivitätskategorie":
                    if (!string.IsNullOrEmpty(loid))
                    {
                        // A Loid attribute takes precedence over the element text; if no object
                        // matches that Loid, the Bezeichnung lookup below still runs as a
                        // fallback.
                        Aktivitätskategorie = ObjectByValue<Aktivitätskategorie>("Loid", Guid.Parse(loid));
                    }
                    // Also true when this property was already null before this node, so the name
                    // lookup runs whenever the Loid lookup found nothing or there was no Loid.
                    if (Aktivitätskategorie == null && !string.IsNullOrEmpty(nodeValue))
                    {
                        Aktivitätskategorie = ObjectByValue<Aktivitätskategorie>("Bezeichnung", nodeValue);
                    }
                    break;
                case "Tätigkeit":
                    if (!string.IsNullOrEmpty(loid))
                    {
                        Tätigkeit = ObjectByValue<Tätigkeit>("Loid", Guid.Parse(loid));
                    }
                    if (Tätigkeit == null && !string.IsNullOrEmpty(nodeValue))
                    {
                        Tätigkeit = ObjectByValue<Tätigkeit>("Bezeichnung", nodeValue);
                    }
                    break;
            }
        }

        StopQuietMode();
    }

    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        
        // Writes the referenced objects, which UpdateFromXml reads back by Loid attribute or by
        // Bezeichnung text.
        writer.WriteElement("Aktivitätskategorie", Aktivitätskategorie);
        writer.WriteElement("Tätigkeit", Tätigkeit);
    }

    /// <summary>
    /// References are exported as Loids rather than database Ids, so the transfer object does not
    /// depend on row Ids.
    /// </summary>
    public DataObjects.AktivitätskategorieTätigkeit ToDataObject()
    {
        DataObjects.AktivitätskategorieTätigkeit result = new()
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey, 
            Aktivitätskategorie = Aktivitätskategorie?.Loid, 
            Tätigkeit = Tätigkeit?.Loid
        };
        return result;
    }

    /// <summary>
    /// Id and SortKey are not taken over; a reference whose Loid is null or unknown becomes null.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.AktivitätskategorieTätigkeit from)
    {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        
        Aktivitätskategorie = ObjectByLoid<Aktivitätskategorie >(from.Aktivitätskategorie);
        Tätigkeit = ObjectByLoid<Tätigkeit >(from.Tätigkeit);
    }
    
    /// <summary>
    /// Returns the entity name Aktivitätskategorie_Tätigkeit.
    /// </summary>
    /// <returns>Aktivitätskategorie_Tätigkeit</returns>
    public override string EntityName => "Aktivitätskategorie_Tätigkeit";

    /// <summary>
    /// Returns all column names of this table.
    /// </summary>
    /// <param name="prefix">Prefix to add to the column names.</param>
    /// <returns>All column names of this table.</returns>
    public static string GetColumnNamesAsString(string prefix)
    {
        // Example: prefix "x" gives x.[Id], x.[Loid], x.[CreatedOn], ... as one comma-separated
        // string.
        return ColumnNames
            .Select(name => prefix + ".[" + name + "]")
            .ToCommaSeparatedString();
    }

    /// <summary>
    /// Creates a new instance with a new id (Guid) assigned. To storage nothing is written.
    /// </summary>
    /// <returns>New instance</returns>
    public static AktivitätskategorieTätigkeit NewObject()
    {
        var result = NewObject<AktivitätskategorieTätigkeit>();
        return result;
    }
        
    /// <summary>
    /// A key id map, where the keys are the objects strings (using ToString) plus the id and the ids are the object ids;
    /// used in combos and listboxes
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        // A target that is not a Charis object yields a null id, so the lookup then searches for
        // rows whose inverse column matches null.
        var inverseId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
        // Without an attribute name every object is listed; rows without an Id are dropped. Keys
        // combine ToString with the technical Id so equal display texts stay distinct.
        var result = (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId))
            .Where(x => x.Id.HasValue)
            .ToDictionary(x => (string?) $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.GetValueOrDefault());
        return result;
    }

    /// <returns>All (new) instances; not cached (known only to the caller); can be expensive</returns>
    public static IList<AktivitätskategorieTätigkeit> AllObjects(DatabaseSettings? settings = null)
    {
        var result = AllObjects<AktivitätskategorieTätigkeit>(settings);
        return result;
    }

    /// <summary>
    /// For internal use for incremental loading.
    /// </summary>
    /// <param name="additionalJoins"></param>
    /// <param name="additionalConditions"></param>
    /// <param name="knownUpTo">Selects rows with UpdatedOn greater than or equals this value</param>
    /// <param name="knownUpToId">Selects rows with UpdatedOn greater than or equals this value and Id greater than this value</param>
    /// <returns>Up to 10 new instances ordered by UpdatedOn and Id; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // Paged read for incremental loading: at most 10 rows per call, ordered by UpdatedOn then
        // Id so the caller can pass the last row's UpdatedOn and Id back as knownUpTo and
        // knownUpToId to continue. additionalJoins and additionalConditions are pasted into the
        // SQL text as given, so conditions must start with "and".
        var result = ObjectsUsingSql<AktivitätskategorieTätigkeit>($@"select top 10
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
        return result;
    }

    /// <param name="id"></param>
    /// <returns>A new instance; not cached (known only to the caller)</returns>
    public static AktivitätskategorieTätigkeit? ObjectById(int? id, DatabaseSettings? settings = null)
    {
        var result = ObjectById<AktivitätskategorieTätigkeit>(id,settings);
        return result;
    }

    /// <param name="loid"></param>
    /// <returns>A new instance; not cached (known only to the caller)</returns>
    public static AktivitätskategorieTätigkeit? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
    {
        var result = ObjectByLoid<AktivitätskategorieTätigkeit>(loid, settings);
        return result;
    }

    /// <summary>
    /// Gets the first instance ordered by Id asc; a new instance with a new id (Guid) assigned if there are no objects in the storage.
    /// </summary>
    /// <returns>First instance</returns>
    public static AktivitätskategorieTätigkeit? OwnObject()
    {
        var result = OwnObject<AktivitätskategorieTätigkeit>();
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Name of the column to look in</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, bool? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Name of the column to look in</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, Guid? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Name of the column to look in</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, DateTime? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Must be a column of type integer</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, int? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Name of the column to look in</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, decimal? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new list of new instances; empty list if there are no objects
    /// </summary>
    /// <param name="columnName">Name of the column to look in</param>
    /// <param name="value">Value to look for</param>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsByValue(string columnName, string? value)
    {
        var result = ObjectsByValue<AktivitätskategorieTätigkeit>(columnName, value);
        return result;
    }

    /// <summary>
    /// Returns a new List of new instances; empty list if there are no objects
    /// </summary>
    /// <returns>New instance; not cached (known only to the caller)</returns>
    public static IList<AktivitätskategorieTätigkeit> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
        var result = ObjectsUsingSql<AktivitätskategorieTätigkeit>(sql, settings);
        return result;
    }

    /// <returns>Usable as sql condition 'column LIKE %value%'</returns>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        // A value that is not a string is passed as null to the like condition.
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), new LikeCondition(columnName, value as string));
        return result;
    }

    /// <returns>Usable as sql condition 'column = value'</returns>
    public static string BuildSelectStatement(string columnName, object value)
    {
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), new EqualCondition(new EqualColumn(columnName), value));
        return result;
    }

    /// <returns>Returns a select statement regarding to the condition given.</returns>
    public static string BuildSelectStatement(SqlCondition condition)
    {
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), condition, (OrderByColumn?)null);
        return result;
    }

    /// <returns>Returns a select statement regarding to the condition and the order by columns given.</returns>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns)
    {
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), condition, orderByColumns, (string?)null);
        return result;
    }

    /// <returns>Returns a select statement regarding to the condition and the order by columns given.</returns>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string? name)
    {
        // A single order column is wrapped in a one-element list; null stays null, meaning no
        // ordering.
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), condition, (orderByColumns == null ? null : [orderByColumns]), name);
        return result;
    }

    /// <returns>Returns a select statement regarding to the condition and the order by columns given.</returns>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
    {
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), condition, orderByColumns);
        return result;
    }

    /// <returns>Returns a select statement regarding to the condition and the order by columns given.</returns>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql)
    {
        var result = BuildSelectStatement(typeof(AktivitätskategorieTätigkeit), condition, orderByColumns, tableNameInSql);
        return result;
    }
}
