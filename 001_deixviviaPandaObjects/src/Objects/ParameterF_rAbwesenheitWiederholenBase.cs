/*
 * Stores a record with two values, AbstandInTagen (an int) and WiederholenBis (a date), on top of
 * the shared Object base, which supplies Id, Loid, CreatedOn, UpdatedOn and SortKey. The
 * constructor creates one wrapper per value, each named after its column. Those names link the
 * database load, the update assignments and parameters, the XML read and write, and the column
 * arrays, so renaming one means renaming it everywhere. Bulk assignments run in quiet mode, and a
 * finally block always ends it. The static helpers pass straight on to generic base queries typed
 * with ParameterFürAbwesenheitWiederholen.
 */
namespace de.ixvivia.Panda.Objects.Objects;

using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Data.SqlTypes;
using System.Reflection;
using System.Collections.Immutable;
using de.ixvivia.Charis.Tools;
using System.Globalization;
using System.Runtime.CompilerServices;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using System.Collections;
using static de.ixvivia.Charis.Objects.ValueTransferExtension;

public abstract class ParameterFürAbwesenheitWiederholenBase 
    : Object
{
    public override string DbTableName => TableName;

    [ExcludeFromCodeCoverage]
    public int GetCompositionObjectsCount()
    {
        // Constant result: it does not look at any loaded data.
        return 1;
    }

    public virtual void DeepCopyFrom(ParameterFürAbwesenheitWiederholen? source, ProgressObserver? progressObserver = null)
    {
        // Reports progress before copying, using the source's text; with a null source the message
        // argument is null.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

        base.DeepCopyFrom(source);

        // Quiet mode wraps only the two value assignments. The finally block ends it even if an
        // assignment throws, so the object is never left quiet.
        StartQuietMode();
        try
        {
            // A null source sets both values to null instead of leaving them unchanged.
            this.AbstandInTagen = source?.AbstandInTagen;
            this.WiederholenBis = source?.WiederholenBis;
        }
        finally
        {
            StopQuietMode();
        }
    }

    [ExcludeFromCodeCoverage]
    public override void DeepLoad()
    {
        var start = DateTime.Now;
        base.DeepLoad();

        StartQuietMode();
        try
        {
            // Each property is read and its string thrown away, so any work a getter does happens
            // inside this call and is counted in the logged duration.
            Id.ToString();
            Loid.ToString();
            CreatedOn.ToString();
            UpdatedOn.ToString();
            SortKey.ToString();
            AbstandInTagen.ToString();
            WiederholenBis.ToString();
        }
        finally
        {
            StopQuietMode();
            // Runs in finally, so the duration is logged even when loading throws.
            var method = MethodBase.GetCurrentMethod();
            if (method != null)
            {
                Log.LogDuration(method, start, this.ToString());
            }
        }
    }

    protected ParameterFürAbwesenheitWiederholenBase()
    {
        // The second constructor argument must match the column name used in ColumnNames,
        // UpdateObjectFromPersistentValues and the update assignments, or the value will not
        // round-trip to the database.
        v_AbstandInTagen = new IntegerValue(this, "AbstandInTagen");
        v_WiederholenBis = new DateValue(this, "WiederholenBis");
    }

#region Value properties

    // see #(Value<T>#_VALUE)
    public int? AbstandInTagen 
    {
        get
        {
            // The property is only a view onto the wrapper; reads and writes go through it so the
            // wrapper can track amendments.
            return v_AbstandInTagen._Value;
        }
        set
        {
            v_AbstandInTagen._Value = value;
        }
    }
    public IntegerValue v_AbstandInTagen { get; }

    // see #(Value<T>#_VALUE)
    public DateTime? WiederholenBis 
    {
        get
        {
            return v_WiederholenBis._Value;
        }
        set
        {
            v_WiederholenBis._Value = value;
        }
    }
    public DateValue v_WiederholenBis { get; }
#endregion Value properties

#region Assignments



#endregion
#region AmendmentAndReinit

    // see #(Value<T>#_AMENDMENTANDREINIT)
    public override void OnAmended()
    {
        base.OnAmended();
    }

    // see #(Value<T>#_AMENDMENTANDREINIT)
    public override bool IsAmended()
    {
        // Short-circuits: the first amended part returns true, and the later wrappers are not
        // checked.
        if (base.IsAmended())
        {
            return true;
        }

        if (this.v_AbstandInTagen.IsAmended())
        {
            return true;
        }
        if (this.v_WiederholenBis.IsAmended())
        {
            return true;
        }
        return false;
    }

    // see #(Value<T>#_AMENDMENTANDREINIT)
    public override void ReinitValues()
    {
        base.ReinitValues();

        // Runs after the base reinit, once for each value wrapper; a new value needs its own
        // Reinit line here.
        this.v_AbstandInTagen.Reinit();
        this.v_WiederholenBis.Reinit();
    }

    // see #(Value<T>#_AMENDMENTANDREINIT)
    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }

#endregion

    /// <summary>
    /// CompositionPropertyNames is empty, so these overrides add nothing beyond the base call.
    /// </summary>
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




    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        
        // Only keys present in the dictionary are assigned. A missing key leaves the current value
        // untouched, while a key with a null value overwrites it.
        if (value.ContainsKey("AbstandInTagen"))
        {
            v_AbstandInTagen.AssignValueQuietly(value["AbstandInTagen"], "AbstandInTagen");
        }

        if (value.ContainsKey("WiederholenBis"))
        {
            v_WiederholenBis.AssignValueQuietly(value["WiederholenBis"], "WiederholenBis");
        }
    }

    protected override void AddUpdateAssignments( List<string> assignments )
    {
        base.AddUpdateAssignments(assignments);
        // Assignments and parameters are added in the same order and under the same names; a value
        // added to one method has to be added to the other.
        AddUpdateAssignment(assignments, "AbstandInTagen");
        AddUpdateAssignment(assignments, "WiederholenBis");
    }
    protected override void AddUpdateCommandParameters( List<System.Data.Common.DbParameter> parameters )
    {
        base.AddUpdateCommandParameters(parameters);
        AddDbParameter(parameters, "AbstandInTagen", AbstandInTagen);
        AddDbParameter(parameters, "WiederholenBis", WiederholenBis);
    }

    public override void UpdateFromXml( XmlNode node )
    {
        base.UpdateFromXml(node);

        StartQuietMode();
        try
        {
            // Child elements are matched by name; any name not listed below is ignored.
            foreach( XmlNode child in node.ChildNodes )
            {
                string value = child.InnerText;
                var projectionBase_loid = child.Attributes?["Loid"]?.Value;
                switch(child.Name)
                {
                   case "Loid":
                       // An empty Loid element clears the Loid. Either way the object is written
                       // to the database at once, before the remaining children are read.
                       Loid = !String.IsNullOrEmpty(value) ? new Guid(value) : null;
                       this.UpdateObjectInDatabase();
                       break;
                    case "AbstandInTagen":
                        // Empty text gives null. Otherwise the text is parsed with the invariant
                        // culture, so "12" becomes 12, and non-numeric text throws FormatException
                        // out of this method after quiet mode has been ended.
                        AbstandInTagen = String.IsNullOrEmpty(value) ? null : Int32.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "WiederholenBis":
                        // Empty text gives null; other text is parsed with the invariant culture
                        // and throws on an unreadable date.
                        WiederholenBis = String.IsNullOrEmpty(value) ? null : DateTime.Parse(value, CultureInfo.InvariantCulture);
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
        // The element names written here are the ones UpdateFromXml looks for, so output from this
        // method can be read back by it.
        writer.WriteElement("AbstandInTagen", AbstandInTagen);
        writer.WriteElement("WiederholenBis", WiederholenBis);
    }

    public DataObjects.ParameterFürAbwesenheitWiederholen ToDataObject()
    {
        // Copies all seven columns, including Id and SortKey.
        return new DataObjects.ParameterFürAbwesenheitWiederholen
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
            AbstandInTagen = AbstandInTagen,
            WiederholenBis = WiederholenBis
        };
    }

    public void UpdateFromDataObject(DataObjects.ParameterFürAbwesenheitWiederholen from)
    {
        // Unlike ToDataObject, this does not copy Id or SortKey, so the object keeps its own
        // identity and ordering.
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        AbstandInTagen = from.AbstandInTagen;
        WiederholenBis = from.WiederholenBis;
    }

    public static readonly string TableName = "ParameterFürAbwesenheitWiederholen"; // #(Class#_TABLENAME) 
    /// <summary>
    /// Order matters here: GetColumnNamesAsString builds the select list from this array.
    /// </summary>
    public static readonly string[] ColumnNames = new[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","AbstandInTagen","WiederholenBis"}; // #(Value<T>#_COLUMNNAMES), used in SQL statements only
    public static readonly string[] AllColumnNames = new[]{ "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "AbstandInTagen", "WiederholenBis" }; // used for generating database structure
    
    public override string EntityName => "Parameter für Abwesenheit wiederholen";
    public static string GetColumnNamesAsString(string prefix)
    {
        // For prefix "x", each name such as "Id" becomes "x.[Id]", and the results are joined into
        // one comma-separated list.
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }
    public static ParameterFürAbwesenheitWiederholen NewObject()
    {
        return NewObject<ParameterFürAbwesenheitWiederholen>();
    }

    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        // A target that is not an Object, or is null, gives a null target Id.
        var targetId = (inverseAttributeTarget as Object)?.Id;
        // A null or empty attribute name selects every object. Otherwise only objects whose column
        // equals the target Id are returned. Objects without an Id are dropped, and each key is
        // the object's text followed by its technical Id string, so keys must be unique for
        // ToDictionary to succeed.
        return (inverseAttributeName == null || String.IsNullOrEmpty(inverseAttributeName) ? AllObjects<ParameterFürAbwesenheitWiederholen>() : ObjectsByValue<ParameterFürAbwesenheitWiederholen>(inverseAttributeName, targetId))
            .Where( x => x.Id != null )
            .ToDictionary( x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.Value );
    }

    public static IList<ParameterFürAbwesenheitWiederholen> AllObjects(DatabaseSettings? settings = null)
    {
        return AllObjects<ParameterFürAbwesenheitWiederholen>(settings);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // Returns at most ten rows, ordered by UpdatedOn and then Id, both ascending. The "1=1"
        // lets additionalConditions and the known-up-to condition each begin with "and".
        return ObjectsUsingSql<ParameterFürAbwesenheitWiederholen>(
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

    public static ParameterFürAbwesenheitWiederholen ObjectById(int? id, DatabaseSettings? settings = null)
    {
        // This method and the lookups below are thin wrappers that fix the type argument for the
        // generic base methods.
        return ObjectById<ParameterFürAbwesenheitWiederholen>(id, settings);
    }

    public static ParameterFürAbwesenheitWiederholen ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
    {
        return ObjectByLoid<ParameterFürAbwesenheitWiederholen>(loid, settings);
    }

    public static ParameterFürAbwesenheitWiederholen OwnObject()
    {
        return OwnObject<ParameterFürAbwesenheitWiederholen>();
    }

    /// <summary>
    /// The overloads differ only in the type of value; each passes the column name and value
    /// straight to the generic query.
    /// </summary>
    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, bool? value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, Guid? value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, DateTime? value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, int? value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, decimal? value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsByValue(string columnName, string value)
    {
        return ObjectsByValue<ParameterFürAbwesenheitWiederholen>(columnName, value);
    }

    public static IList<ParameterFürAbwesenheitWiederholen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
        return ObjectsUsingSql<ParameterFürAbwesenheitWiederholen>(sql, settings);
    }

    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        // A value that is not a string becomes null through the "as" cast before it reaches the
        // LIKE condition.
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), new LikeCondition(columnName, value as string));
    }
    public static string BuildSelectStatement(string columnName, object value)
    {
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), new EqualCondition(new EqualColumn(columnName), value));
    }

    public static string BuildSelectStatement(SqlCondition condition)
    {
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), condition, orderByColumns: null);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), condition, orderByColumns, null);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // A single order column is wrapped in a one-element array, and null stays null, so the
        // base method sees either no ordering or exactly one column.
        OrderByColumn[]? orderByColumnsList = orderByColumns == null ? null : [orderByColumns];
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), condition, orderByColumnsList, name);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
    {
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), condition, orderByColumns, null);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql)
    {
        return Object.BuildSelectStatement(typeof(ParameterFürAbwesenheitWiederholen), condition, orderByColumns, tableNameInSql);
    }

    public static readonly string[] CompositionPropertyNames = []; // #(Class#_COMPOSITIONPROPERTYNAMES) 
    public static readonly string IdentifyingAttributeName = ""; // Either "" or non-inverse string or int attribute with Length=300 attribute value, #(Class#_IDENTIFYINGATTRIBUTENAME) 
}
