/*
 * Maps one database table whose rows carry standard bookkeeping columns plus an Owner reference to
 * a User, and exposes a lazily loaded list of every DataMigrationTaskExecution. Owner values flow
 * in from database rows, XML or a data object into the v_Owner value object, and flow back out as
 * an Id for SQL updates, a Loid for data objects, or an XML element. The cached execution list is
 * shared state that RefreshDynamicValues clears. Static helpers forward to the generic Object
 * query methods with this entity type fixed.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using DataObjects = de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class VerwaltungVonDatenmigrationsaufgabenausführungenBase : Object {
    #region Constructors

    protected VerwaltungVonDatenmigrationsaufgabenausführungenBase() {
        // The Owner property reads and writes only through this value object, so it must exist
        // before any property access; it is bound to this instance and the name "Owner".
        v_Owner = new ReferenceByIdValue<User>(this, nameof(Owner));
    }

    #endregion Constructors
    #region Table and Column Definitions

    public static readonly string TableName = "VerwaltungVonDatenmigrationsaufgabenausführungen";

    /// <summary>
    /// Column order here decides the select list built by GetColumnNamesAsString, e.g. prefix "x"
    /// yields x.[Id], x.[Loid] and so on through x.[Owner], comma-separated.
    /// </summary>
    public static readonly string[] ColumnNames = [
        "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", 
        "Owner"
    ];

    public static readonly string[] AllColumnNames = [
        "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", 
        "Owner"
    ];

    public static readonly string[] CompositionPropertyNames = [
    ];

    public static readonly string IdentifyingAttributeName = "";
    #endregion Table and Column Definitions

    #region Attributes as object references

    public User Owner {
        get { return v_Owner._Value; }
        // Assignment is skipped when the new User equals the current one, so v_Owner only sees
        // real changes.
        set { if (!Equals(v_Owner._Value, value)) v_Owner._Value = value; }
    }
    #endregion Attributes as object references

    #region Value Objects

    public ReferenceByIdValue<User> v_Owner { get; }

    #endregion Value Objects

    #region Dynamic Properties
    protected IList<DataMigrationTaskExecution>? datenmigrationsaufgabenausführungen;
    /// <summary>
    /// Loaded once via DbSettings and cached in the field above; later reads return the same list
    /// until RefreshDynamicValues sets the field back to null.
    /// </summary>
    public IList<DataMigrationTaskExecution> Datenmigrationsaufgabenausführungen => datenmigrationsaufgabenausführungen ??= DataMigrationTaskExecutionBase.AllObjects(DbSettings);
    #endregion Dynamic Properties

    public override string DbTableName => TableName;

    /// <summary>
    /// Only the execution list attribute can create a child, a new DataMigrationTaskExecution; any
    /// other name yields null.
    /// </summary>
    public override Object? AddObjectFor(string attributeName) {
        if (attributeName == nameof(Datenmigrationsaufgabenausführungen)) {
            return NewObject<DataMigrationTaskExecution>(); 
        }
        return null;
    }

    #region Methods delegating calls to ObjectAdministration.Controller

    /// <summary>
    /// Each controller method passes the list's property name so the admin acts on that grid's
    /// selected row, and returns null.
    /// </summary>
    public virtual string? DatenmigrationsaufgabenausführungÖffnen(IObjectAdministration admin) {
        admin.ActivateSelectedRow(nameof(Datenmigrationsaufgabenausführungen));
        return null;
    }


    public virtual string? DatenmigrationsaufgabenausführungAnlegen(IObjectAdministration admin) {
        // The new row opens directly in edit mode.
        admin.AddRow(nameof(Datenmigrationsaufgabenausführungen), putRowIntoEditMode: true);
        return null;
    }


    public virtual string? DatenmigrationsaufgabenausführungLöschen(IObjectAdministration admin) {
        admin.DeleteSelectedRow(nameof(Datenmigrationsaufgabenausführungen));
        return null;
    }


    public virtual string? DatenmigrationsaufgabenausführungNachOben(IObjectAdministration admin) {
        admin.MoveUpSelectedRow(nameof(Datenmigrationsaufgabenausführungen));
        return null;
    }


    public virtual string? DatenmigrationsaufgabenausführungNachUnten(IObjectAdministration admin) {
        admin.MoveDownSelectedRow(nameof(Datenmigrationsaufgabenausführungen));
        return null;
    }
    #endregion Methods delegating calls to ObjectAdministration.Controller

    public int GetCompositionObjectsCount() => 1;

    /// <summary>
    /// A null source is allowed: the progress message is still updated and Owner becomes null.
    /// Owner is copied in quiet mode, with StopQuietMode in finally so an exception cannot leave
    /// quiet mode on.
    /// </summary>
    public virtual void DeepCopyFrom(VerwaltungVonDatenmigrationsaufgabenausführungen? source, ProgressObserver? progressObserver = null) {
        progressObserver?.IncrementCountAndUpdateMessage($"{source}");
        base.DeepCopyFrom(source);
        StartQuietMode();
        try {
            Owner = source?.Owner;
        } finally {
            StopQuietMode();
        }
    }

    public override void DeepLoad() {
        // Start time captured before the base load so the logged duration covers the whole deep
        // load.
        var latest = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try {
            // Each discard reads a property only to force its value to load; the results are not
            // used.
            _ = Id.HasValue;
            _ = Loid.HasValue;
            _ = CreatedOn.HasValue;
            _ = UpdatedOn.HasValue;
            _ = SortKey.HasValue;
            _ = Owner;
        } finally {
            StopQuietMode();
            // Runs in finally, so the duration is logged even when loading throws.
            if (MethodBase.GetCurrentMethod() is { } m) Log.LogDuration(m, latest, ToString());
        }
    }

    /// <summary>
    /// Amended if the base values changed or the Owner reference changed; no other attribute is
    /// checked here.
    /// </summary>
    public override bool IsAmended() {
        if (base.IsAmended()) {
            return true;
        }
        if (v_Owner.IsAmended()) {
            return true;
        }
        return false;
    }

    public override void ReinitValues() {
        base.ReinitValues();
        v_Owner.Reinit();
    }

    public override void ResetTransientValues() {
        base.ResetTransientValues();
    }

    protected override void WriteSingleValueCompositions() {
        base.WriteSingleValueCompositions();
    }

    protected override void DeleteCompositions() {
        base.DeleteCompositions();
    }

    protected override void RefreshDynamicValues() {
        base.RefreshDynamicValues();
        // Dropping the cache makes the next read of Datenmigrationsaufgabenausführungen query the
        // database again.
        datenmigrationsaufgabenausführungen = null;
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object?> value) {
        base.UpdateObjectFromPersistentValues(value);
        // A row lacking the Owner key leaves the current reference untouched instead of clearing
        // it.
        if (value.ContainsKey("Owner")) {
            v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }
    }

    protected override void AddUpdateAssignments(List<string> assignments) {
        base.AddUpdateAssignments(assignments);
        // This assignment and the parameter added in AddUpdateCommandParameters both use the name
        // "Owner" and must stay paired for the update command to bind.
        AddUpdateAssignment(assignments, "Owner");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
        base.AddUpdateCommandParameters(parameters);
        // The reference is stored by the User's Id, not its Loid.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
    }

    public override void OnAmended() {
        base.OnAmended();
    }

    public override void UpdateFromXml(XmlNode node) {
        base.UpdateFromXml(node);
        StartQuietMode();
        try {
            // Elements other than Loid and Owner are ignored here; the base call handles the rest.
            foreach (XmlNode xmlNode in node.ChildNodes) {
                var xmlNodeValue = xmlNode.InnerText;
                var xmlNodeReferenceLoid = xmlNode.Attributes?["Loid"]?.Value;
                switch (xmlNode.Name) {
                    case "Loid":
                        // Empty text yields a null Loid; a non-empty value that is not a valid
                        // Guid makes the constructor throw.
                        Loid = string.IsNullOrEmpty(xmlNodeValue) ? null : new Guid(xmlNodeValue);
                        // The new Loid is written to the database immediately, before later
                        // elements are processed.
                        UpdateObjectInDatabase();
                        break;
                    case "Owner":
                        // The Owner is resolved by the Loid attribute, not the element text; a
                        // missing or empty attribute clears the reference.
                        Owner = string.IsNullOrEmpty(xmlNodeReferenceLoid) ? null : ObjectByValue<User>("Loid", Guid.Parse(xmlNodeReferenceLoid));
                        break;
                }
            }
        } finally {
            StopQuietMode();
        }
    }

    public override void WriteXml(XmlWriter writer) {
        base.WriteXml(writer);
        writer.WriteElement("Owner", Owner);
        // Each execution is cast to Object so the list is written through the array overload.
        writer.WriteElement("Datenmigrationsaufgabenausführungen", Datenmigrationsaufgabenausführungen?.Select((x) => (Object?)x).ToArray());
    }

    public DataObjects.VerwaltungVonDatenmigrationsaufgabenausführungen ToDataObject() {
        var dataObject = new DataObjects.VerwaltungVonDatenmigrationsaufgabenausführungen() {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey
        
            , Owner = Owner?.Loid
        };
        // Executions without a Loid are dropped; e.g. three executions where one has a null Loid
        // give a list of two Guids.
        dataObject.Datenmigrationsaufgabenausführungen = 
            Datenmigrationsaufgabenausführungen
                ?.Where((x) => x.Loid != null)
                .Select((x) => (Guid) x.Loid!).ToList();
        return dataObject;
    }

    /// <summary>
    /// Id and SortKey are not copied back, and a null or unknown Owner Loid is passed to
    /// ObjectByLoid as is.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.VerwaltungVonDatenmigrationsaufgabenausführungen from) {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
    
        Owner = ObjectByLoid<User>(from.Owner);
    }

    public override string EntityName => "Verwaltung von Datenmigrationsaufgabenausführungen";

    public static string GetColumnNamesAsString(string prefix) {
        return ColumnNames.Select((name) => $"{prefix}.[{name}]").ToCommaSeparatedString();
    }

    public static VerwaltungVonDatenmigrationsaufgabenausführungen NewObject() {
        return NewObject<VerwaltungVonDatenmigrationsaufgabenausführungen>();
    }

    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null) {
        // A target that is not an Object, or has no Id, gives a null inverseId for the filter.
        var inverseId = (inverseAttributeTarget as Object)?.Id;
        // Without an inverse attribute name all objects are listed; otherwise only those whose
        // column matches the target's Id. Objects without an Id are skipped, and the key combines
        // the object's text with its technical Id, so two objects producing the same key would
        // make ToDictionary throw.
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseId))
            .Where((x) => x.Id.HasValue).ToDictionary((x) => $"{x} {x.v_Id.ToTechnicalString()}", (x) => x.Id!.GetValueOrDefault());
    }

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> AllObjects(DatabaseSettings? settings = null) => AllObjects<VerwaltungVonDatenmigrationsaufgabenausführungen>(settings);

    /// <summary>
    /// Returns at most 10 rows ordered by UpdatedOn then Id, so a caller pages by passing the last
    /// row's UpdatedOn and Id as knownUpTo and knownUpToId. additionalJoins and
    /// additionalConditions are inserted verbatim; conditions follow "1=1" and therefore must begin
    /// with their own "and".
    /// </summary>
    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> AllObjects(string? additionalJoins, string? additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        => ObjectsUsingSql(
            $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc"
        );

    public static VerwaltungVonDatenmigrationsaufgabenausführungen? ObjectById(int? id, DatabaseSettings? settings = null) => ObjectById<VerwaltungVonDatenmigrationsaufgabenausführungen>(id, settings);

    public static VerwaltungVonDatenmigrationsaufgabenausführungen? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null) => ObjectByLoid<VerwaltungVonDatenmigrationsaufgabenausführungen>(loid, settings);

    public static VerwaltungVonDatenmigrationsaufgabenausführungen? OwnObject() => OwnObject<VerwaltungVonDatenmigrationsaufgabenausführungen>();

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, int? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsByValue(string columnName, string? value) => ObjectsByValue<VerwaltungVonDatenmigrationsaufgabenausführungen>(columnName, value);

    public static IList<VerwaltungVonDatenmigrationsaufgabenausführungen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null) => ObjectsUsingSql<VerwaltungVonDatenmigrationsaufgabenausführungen>(sql, settings);

    /// <summary>
    /// A value that is not a string becomes a null pattern through the as cast.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object? value)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), new LikeCondition(columnName, value as string));

    public static string BuildSelectStatement(string columnName, object? value)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), new EqualCondition(new EqualColumn(columnName), value));

    public static string BuildSelectStatement(SqlCondition condition)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), condition);

    // old signature with singular order by kept for compatibility
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), condition, orderByColumns);

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), condition, orderByColumns == null ? null : new [] { orderByColumns }, name);

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), condition, orderByColumns);

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        => Object.BuildSelectStatement(typeof(VerwaltungVonDatenmigrationsaufgabenausführungen), condition, orderByColumns, tableNameInSql);
}
