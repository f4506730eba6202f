using CsvHelper;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Xml;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class ParameterFürCsvImportBase : Charis.Objects.Abstract.Object
{
    public static readonly string TableName = "ParameterFürCsvImport";

    /// <summary>
    /// The order here sets the order of columns in GetColumnNamesAsString and so in every select
    /// built from it. It must stay in step with AllColumnNames and with the table.
    /// </summary>
    public static readonly string[] ColumnNames = new[] {
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "DateipfadZurCSVDatei",
    };

    public static readonly string[] AllColumnNames = new[] {
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "DateipfadZurCSVDatei",
    };

    public static readonly string[] CompositionPropertyNames = new string[] {
    };

    /// <summary>
    /// Empty because no single attribute identifies this type.
    /// </summary>
    public static readonly string IdentifyingAttributeName = "";

    public override string DbTableName => "ParameterFürCsvImport";

    /// <summary>
    /// Internal use only.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        // This type owns no compositions, so the count is always 1, for the object itself.
        var result = 1; // Account for the object itself

        return result;
    }

    // DeepCopy ----

    /// <summary>
    /// Copies all compositions from another ParameterFürCsvImport.
    /// </summary>
    /// <param name="source">Source object to copy from.</param>
    /// <param name="progressObserver">Optional observer implementation to observe progress.</param>
    public virtual void DeepCopyFrom(ParameterFürCsvImport source, ProgressObserver progressObserver = null)
    {
        // The progress step is counted before the copy and before the null check on source, so it
        // is recorded even for a null source.
        progressObserver?.IncrementCountAndUpdateMessage(Convert.ToString(source));

        base.DeepCopyFrom(source);

        // Quiet mode wraps the assignment, and the finally block turns it off again even if the
        // setter throws, so the object is never left stuck in quiet mode.
        StartQuietMode();
        try
        {
            // A null source sets the path to null instead of keeping the current value.
            this.DateipfadZurCSVDatei = source?.DateipfadZurCSVDatei;
        }
        finally
        {
            StopQuietMode();
        }
    }

    // DeepLoad ------

    /// <summary>
    /// Load the complete cluster of objects starting with an instance of ParameterFürCsvImport.
    /// </summary>
    public override void DeepLoad()
    {
        // The start time is taken before base.DeepLoad so the logged duration includes the base
        // class load.
        var start = DateTime.Now;
        base.DeepLoad();

        StartQuietMode();
        try
        {
            // Each read is discarded on purpose; it only forces the value to load so the object is
            // fully filled in after DeepLoad.
            _ = this.Id;
            _ = this.Loid;
            _ = base.CreatedOn;
            _ = base.UpdatedOn;
            _ = base.SortKey;
            _ = this.DateipfadZurCSVDatei;
        }
        finally
        {
            StopQuietMode();

            // Duration is logged in the finally block, so it is also logged when loading throws.
            var loggedMethod = MethodBase.GetCurrentMethod();

            if (loggedMethod != null)
            {
                Charis.Conf.Tracing.Log.LogDuration(loggedMethod, start, ToString());
            }
        }
    }

    // Values --------

    protected ParameterFürCsvImportBase()
    {
        // The StringValue needs the same column name as the one used in ColumnNames,
        // UpdateObjectFromPersistentValues, AddUpdateAssignment and the XML element.
        v_DateipfadZurCSVDatei = new StringValue(this, "DateipfadZurCSVDatei");
    }

    // DateipfadZurCSVDatei ---

    /// <summary>
    /// Value of the DateipfadZurCSVDatei attribute.
    /// </summary>
    public string DateipfadZurCSVDatei
    {
        get { return v_DateipfadZurCSVDatei._Value; }
        set { v_DateipfadZurCSVDatei._Value = value; }
    }

    public StringValue v_DateipfadZurCSVDatei { get; }

    // Amendments, CRUD and Load ------

    /// <summary>
    /// Called after updates.
    /// </summary>
    public override void OnAmended()
    {
        base.OnAmended();
    }

    /// <summary>
    /// Determines whether the object or any of its values were amended since 
    /// the last read, writetransaction to the database or explicit reset of amendment status.
    /// </summary>
    public override bool IsAmended()
    {
        if (base.IsAmended()) return true;
        // The path is the only value added by this class, so it is the only one checked beyond the
        // base.
        if (v_DateipfadZurCSVDatei.IsAmended()) return true;
        return false;
    }

    /// <summary>
    /// To be called if the underlying database was fundamentally changed without
    /// the object knowing it, such as after a modification of the schema.
    /// </summary>
    public override void ReinitValues()
    {
        base.ReinitValues();

        v_DateipfadZurCSVDatei.Reinit();
    }

    /// <summary>
    /// Resets all transient, i.e. non-persisted attributes and collections, to their default values.
    /// </summary>
    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
    }

    /// <summary>
    /// Write this and directly owned composite objects to the database.
    /// </summary>
    protected override void WriteSingleValueCompositions()
    {
        base.WriteSingleValueCompositions();
    }

    /// <summary>
    /// Delete this and directly owned composite objects from the database.
    /// </summary>
    protected override void DeleteCompositions()
    {
        base.DeleteCompositions();
    }

    /// <summary>
    /// Refresh dynamic values of this object and its compositions.
    /// </summary>
    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
    }

    #region Update

    /// <summary>
    /// Apply the given values exactly as filled in, without transformations.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        // A missing key keeps the current value instead of clearing it. AssignValueQuietly sets
        // the value without counting as an amendment.
        if (value.ContainsKey("DateipfadZurCSVDatei")) v_DateipfadZurCSVDatei.AssignValueQuietly(value["DateipfadZurCSVDatei"], "DateipfadZurCSVDatei");
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);

        // The assignment name here has to match the DbParameter name added in
        // AddUpdateCommandParameters.
        AddUpdateAssignment(assignments, "DateipfadZurCSVDatei");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);

        AddDbParameter(parameters, "DateipfadZurCSVDatei", DateipfadZurCSVDatei);
    }

    #endregion

    #region Xml

    /// <summary>
    /// Update this object from the provided XmlNode.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);

        this.StartQuietMode();
        try
        {
            // Child elements this class does not know are ignored; the base class handles its own.
            foreach (XmlNode child in node.ChildNodes)
            {
                var value = child.InnerText;

                switch (child.Name)
                {
                    // A Loid read from XML is written to the database straight away, unlike the
                    // other elements, which only change the object in memory. An empty element
                    // sets the Loid to null, and text that is not a valid Guid makes the Guid
                    // constructor throw.
                    case "Loid":
                        this.Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                        this.UpdateObjectInDatabase();
                        break;
                    case "DateipfadZurCSVDatei":
                        this.DateipfadZurCSVDatei = value;
                        break;
                }
            }
        }
        finally
        {
            this.StopQuietMode();
        }
    }

    #endregion

    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);

        writer.WriteElement("DateipfadZurCSVDatei", DateipfadZurCSVDatei);
    }

    #region Data Object

    /// <summary>
    /// Returns a data object representing this object.
    /// Convenient way to write data into JSON, XML, ODBC, ...
    /// </summary>
    public DataObjects.ParameterFürCsvImport ToDataObject()
    {
        return new DataObjects.ParameterFürCsvImport()
        {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = base.CreatedOn,
                UpdatedOn = base.UpdatedOn,
                SortKey = base.SortKey,
                DateipfadZurCSVDatei = this.DateipfadZurCSVDatei,
        };
    }

    /// <summary>
    /// Fill in non-composition data from the give data object, Id will not be filled in!
    /// </summary>
    public void UpdateFromDataObject(DataObjects.ParameterFürCsvImport from)
    {
        // Id and SortKey are not copied, so the record keeps its own database identity and
        // ordering. Call this on an object that already has its Id.
        this.Loid = from.Loid;
        this.CreatedOn = from.CreatedOn;
        this.UpdatedOn = from.UpdatedOn;
        this.DateipfadZurCSVDatei = from.DateipfadZurCSVDatei;
    }

    #endregion

    /// <summary>
    /// A description of the class, to be used as prefix of error messages.
    /// </summary>
    public override string EntityName
    {
        get
        {
            return "Parameter für CSV-Import";
        }
    }

    /// <summary>
    /// Comma-separated column list prefixed to be used in select statetements.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix)
    {
        // Example: prefix "x" gives "x.[Id], x.[Loid], …, x.[DateipfadZurCSVDatei]", assuming
        // ToCommaSeparatedString puts ", " between items. The brackets allow column names
        // containing non-ASCII letters such as ü.
        return ColumnNames.Select(name => ($"{prefix}.[{name}]")).ToCommaSeparatedString();
    }

    /// <summary>
    /// Create a new Object of the requested type and assign it an Id
    /// (in the IX mechanism of the canonical schema) and a new Loid.
    /// </summary>
    public new static ParameterFürCsvImport NewObject()
    {
        return NewObject<ParameterFürCsvImport>();
    }

    /// <summary>
    /// Builds up a dictionary of Id and Oid mappings.
    /// </summary>
    /// <returns>The key mapping.</returns>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
        var inverseAttributeTargetObject = inverseAttributeTarget as Charis.Objects.Abstract.Object;
        var inverseAttributeTargetId = inverseAttributeTargetObject?.Id;
        // Objects without an Id are left out, since the map values need one. Keys combine the
        // object's text with its technical Id, so two objects whose text is the same still get
        // different keys. Without an inverseAttributeName every object of the type is read; with
        // one, only those whose column holds the target's Id, or null when the target is not an
        // Object.
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<ParameterFürCsvImport>() : ObjectsByValue<ParameterFürCsvImport>(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id.HasValue).ToDictionary(x => ($"{x} {x.v_Id.ToTechnicalString()}"), x => x.Id.GetValueOrDefault());
    }

    /// <summary>
    /// Read all Objects of this type from the database.
    /// </summary>
    public static new IList<ParameterFürCsvImport> AllObjects(DatabaseSettings settings = null)
    {
        return AllObjects<ParameterFürCsvImport>(settings);
    }

    /// <summary>
    /// Read Objects of this type from the database, with the option to define additional condtions and orderings.
    /// </summary>
    public static IList<ParameterFürCsvImport> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // At most 10 rows come back per call, ordered by UpdatedOn then Id, so a caller can page
        // by passing the last row's UpdatedOn and Id as knownUpTo/knownUpToId. The Id tie-break
        // keeps rows sharing one UpdatedOn from being skipped or repeated between pages.
        // additionalJoins and additionalConditions are pasted into the SQL text as given, and each
        // condition must start with "and" to follow "1=1".
        return ObjectsUsingSql<ParameterFürCsvImport>(
            @$"select top 10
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

    /// <summary>
    /// Returns the first object of this type with the given Id (Integer).
    /// </summary>
    public static new ParameterFürCsvImport ObjectById(int? id, DatabaseSettings settings = null)
    {
        return ObjectById<ParameterFürCsvImport>(id, settings);
    }

    /// <summary>
    /// Returns the first object of this type with the given Loid (Guid).
    /// </summary>
    public static new ParameterFürCsvImport ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
        return ObjectByLoid<ParameterFürCsvImport>(loid, settings);
    }

    /// <summary>
    /// Load an empty instance of this class just to access the meta data.
    /// </summary>
    public static new ParameterFürCsvImport OwnObject()
    {
        return OwnObject<ParameterFürCsvImport>();
    }

    public static new IList<ParameterFürCsvImport> ObjectsByValue(string columnName, bool? value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    public static IList<ParameterFürCsvImport> ObjectsByValue(string columnName, Guid? value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    public static new IList<ParameterFürCsvImport> ObjectsByValue(string columnName, DateTime? value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    public static new IList<ParameterFürCsvImport> ObjectsByValue(string columnName, int? value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    public static new IList<ParameterFürCsvImport> ObjectsByValue(string columnName, decimal? value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    public static new IList<ParameterFürCsvImport> ObjectsByValue(string columnName, string value)
    {
        return ObjectsByValue<ParameterFürCsvImport>(columnName, value);
    }

    /// <summary>
    /// Returns a List of Objects (of the given type) by the given sql statement. Warning: Don't forget to prepend a "where"!
    /// </summary>
    public static new IList<ParameterFürCsvImport> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
        return ObjectsUsingSql<ParameterFürCsvImport>(sql, settings);
    }

    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        // A non-string value becomes null through the "as" cast.
        return BuildSelectStatement(typeof(ParameterFürCsvImport), new LikeCondition(columnName, value as string), false);
    }

    public static string BuildSelectStatement(string columnName, object value)
    {
        return BuildSelectStatement(typeof(ParameterFürCsvImport), new EqualCondition(new EqualColumn(columnName), value), false);
    }

    public static string BuildSelectStatement(SqlCondition condition)
    {
        return BuildSelectStatement(typeof(ParameterFürCsvImport), condition, (OrderByColumn)null, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return BuildSelectStatement(typeof(ParameterFürCsvImport), condition, orderByColumns, null, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // A single ordering is wrapped into a one-item array; null means no ordering.
        return BuildSelectStatement(typeof(ParameterFürCsvImport), condition, orderByColumns == null ? null : new[] { orderByColumns }, name, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return BuildSelectStatement(typeof(ParameterFürCsvImport), condition, orderByColumns, null, false);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
        return BuildSelectStatement(typeof(ParameterFürCsvImport), condition, orderByColumns, tableNameInSql, false);
    }
}
