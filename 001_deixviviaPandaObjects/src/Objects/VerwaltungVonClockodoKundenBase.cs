/*
 * Maps one row of the VerwaltungVonClockodoKunden table: the base Object columns plus one stored
 * reference, Owner, to a User. The class also exposes every ClockodoKunde as a cached list, which
 * is reloaded after RefreshDynamicValues. When a row is loaded or updated, Owner is read from the
 * persisted values and written back through an update assignment and a parameter that carries the
 * user's Id. XML and data-object conversion copy the same fields. List actions hand the
 * "ClockodoKunden" grid to IObjectAdministration, and the static helpers forward to the generic
 * base queries with the concrete VerwaltungVonClockodoKunden type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Db;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

/// <summary>
/// Abstract, so CSV import must be supplied by the concrete VerwaltungVonClockodoKunden class that
/// the static helpers create and query.
/// </summary>
public abstract class VerwaltungVonClockodoKundenBase : Object
{
    public static readonly string TableName = "VerwaltungVonClockodoKunden";

    /// <summary>
    /// Hides the base list and feeds GetColumnNamesAsString, so it must name every physical column,
    /// in the order used to build SELECT lists.
    /// </summary>
    public new static readonly string[] ColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner"];

    /// <summary>
    /// Holds the same names as ColumnNames here, because this type has no columns beyond its own
    /// row.
    /// </summary>
    public static readonly string[] AllColumnNames = ["Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner"];

    public static readonly string[] CompositionPropertyNames = [];

    public new static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Cache for the ClockodoKunden property: null means not loaded yet. The getter fills it and
    /// RefreshDynamicValues sets it back to null.
    /// </summary>
    protected IList<ClockodoKunde> clockodoKunden;

    protected VerwaltungVonClockodoKundenBase()
    {
        // The wrapper is bound to this object and the column name "Owner". Owner, IsAmended,
        // ReinitValues and the update parameters all dereference it.
        v_Owner = new ReferenceByIdValue<User>(this, "Owner");
    }

    public User Owner
    {
        get => v_Owner._Value;
        // Assigns only when the user differs, so setting an equal user leaves the wrapper
        // untouched.
        set { if (!Equals(v_Owner._Value, value)) v_Owner._Value = value;}
    }

    public ReferenceByIdValue<User> v_Owner { get; }

    public override string DbTableName => "VerwaltungVonClockodoKunden";

    /// <summary>
    /// Loads all ClockodoKunde objects with this object's DbSettings on first access, with no
    /// filter by owner; later calls return the cached list.
    /// </summary>
    public IList<ClockodoKunde> ClockodoKunden => clockodoKunden ?? (clockodoKunden = ClockodoKunde.AllObjects(DbSettings));

    public override Object AddObjectFor(string attributeName)
    {
        // Only the attribute name "ClockodoKunden" produces a new object; any other name yields
        // null.
        if (attributeName == "ClockodoKunden") return NewObject<ClockodoKunde>();
        return null;
    }

    public override void OnAmended()
    {
        base.OnAmended();
    }

    public override bool IsAmended()
    {
        // Amended when any base value or the Owner reference has changed.
        if (base.IsAmended()) return true;
        if (v_Owner.IsAmended()) return true;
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

    public abstract string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);

    /// <summary>
    /// Every list action works on the grid named "ClockodoKunden", which must match the attribute
    /// name used by AddObjectFor, and returns null.
    /// </summary>
    public virtual string ClockodoKundeAusClockodoKundenÖffnen(IObjectAdministration admin)
    {
        admin.ActivateSelectedRow("ClockodoKunden");
        return null;
    }

    public virtual string ClockodoKundeInClockodoKundenAnlegen(IObjectAdministration admin)
    {
        admin.AddRow("ClockodoKunden", true);
        return null;
    }

    public virtual string ClockodoKundeAusClockodoKundenLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("ClockodoKunden");
        return null;
    }

    public virtual string ClockodoKundeAusClockodoKundenNachOben(IObjectAdministration admin)
    {
        admin.MoveUpSelectedRow("ClockodoKunden");
        return null;
    }

    public virtual string ClockodoKundeAusClockodoKundenNachUnten(IObjectAdministration admin)
    {
        admin.MoveDownSelectedRow("ClockodoKunden");
        return null;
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
    /// Returns a fixed count of 1, whatever the object holds.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        var count = 0;
        count += 1;
        return count;
    }

    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();
        // Dropping the cache makes the next ClockodoKunden access query the database again.
        clockodoKunden = null;
    }

    public virtual void DeepCopyFrom(VerwaltungVonClockodoKunden source, Charis.Tools.ProgressObserver progressObserver = null)
    {
        // The progress message is null-safe, so a null source still counts one step.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        // Quiet mode wraps the assignment, and finally ends it even if the assignment throws; with
        // a null source, Owner becomes null.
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

    public override void DeepLoad()
    {
        var startTime = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
            // Reading each property forces its value to load while quiet mode is on; the locals
            // themselves are not used afterwards.
            var d1 = Id;
            var d2 = Loid;
            var d3 = CreatedOn;
            var d4 = UpdatedOn;
            var d5 = SortKey;
            var d6 = Owner;
        }
        finally
        {
            StopQuietMode();
            // Runs in finally, so the load time is logged even when loading fails.
            Log.LogDuration(MethodBase.GetCurrentMethod(), startTime, ToString());
        }
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        // A missing "Owner" key leaves the current reference as it is, instead of clearing it.
        if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        // Must stay in step with AddUpdateCommandParameters, which supplies the value for this
        // "Owner" assignment.
        AddUpdateAssignment(assignments, "Owner");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        // Stores the referenced user's Id, not the object itself.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
    }

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        StartQuietMode();
        try
        {
            // Child elements other than Loid and Owner are ignored.
            foreach (XmlNode child in node.ChildNodes)
            {
                var childValue = child.InnerText;
                var childLoid = child.Attributes?["Loid"]?.Value;
                switch (child.Name)
                {
                    case "Loid":
                        // An empty Loid keeps the current one, but the row is still updated in the
                        // database.
                        if (!string.IsNullOrEmpty(childValue))
                            Loid = new Guid(childValue);
                        UpdateObjectInDatabase();
                        break;
                    case "Owner":
                        // The user is found by the Loid attribute, not by the inner text. A
                        // missing or empty attribute clears Owner, and a malformed Guid makes
                        // Guid.Parse throw.
                        Owner = !string.IsNullOrEmpty(childLoid) ? ObjectByValue<User>("Loid", Guid.Parse(childLoid)) : null;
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
        // Reading ClockodoKunden here loads the full list if it is not cached yet.
        writer.WriteElement("ClockodoKunden", ClockodoKunden?.Select(x => (Object) x).ToArray());
    }

    public DataObjects.VerwaltungVonClockodoKunden ToDataObject()
    {
        var dataObject = new DataObjects.VerwaltungVonClockodoKunden
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
        };
        dataObject.Owner = Owner?.Loid;
        // Customers without a Loid are left out; for example, three customers of which one has no
        // Loid give two Guids.
        dataObject.ClockodoKunden = ClockodoKunden?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
        return dataObject;
    }

    public void UpdateFromDataObject(DataObjects.VerwaltungVonClockodoKunden from)
    {
        // Id, SortKey and the customer list are not copied back; only Loid, timestamps and Owner
        // are taken over.
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        Owner = ObjectByLoid<User>(from.Owner);
    }

    public override string EntityName => "Verwaltung von Clockodo-Kunden";

    public static string GetColumnNamesAsString(string prefix)
    {
        // With prefix "x" this yields x.[Id], x.[Loid] and so on through x.[Owner], joined into
        // one comma-separated string.
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    public static new VerwaltungVonClockodoKunden NewObject()
    {
        return NewObject<VerwaltungVonClockodoKunden>();
    }

    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
        // A target that is not an Object gives a null id for the filter.
        var associationObjectId = (inverseAttributeTarget as Object)?.Id;
        var objects = string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonClockodoKunden>() : ObjectsByValue<VerwaltungVonClockodoKunden>(inverseAttributeName, associationObjectId);
        // The key pairs the display text with the technical id, so two objects with the same text
        // still get distinct keys; objects without an Id are skipped.
        return objects.Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
    }

    public static new IList<VerwaltungVonClockodoKunden> AllObjects(DatabaseSettings settings = null)
    {
        return AllObjects<VerwaltungVonClockodoKunden>(settings);
    }

    public static IList<VerwaltungVonClockodoKunden> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // Returns at most 10 rows, sorted by UpdatedOn and then Id. additionalJoins and
        // additionalConditions are pasted into the SQL text as given, so conditions must begin
        // with a connective such as "and" to follow the 1=1.
        var sql = $@"select top 10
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
        return ObjectsUsingSql<VerwaltungVonClockodoKunden>(sql);
    }

    public static new VerwaltungVonClockodoKunden ObjectById(int? id, DatabaseSettings settings = null)
    {
        return ObjectById<VerwaltungVonClockodoKunden>(id, settings);
    }

    public new static VerwaltungVonClockodoKunden ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
        return ObjectByLoid<VerwaltungVonClockodoKunden>(loid, settings);
    }

    public new static VerwaltungVonClockodoKunden OwnObject()
    {
        return OwnObject<VerwaltungVonClockodoKunden>();
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, bool? value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, Guid? value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, DateTime? value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, int? value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, decimal? value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsByValue(string columnName, string value)
    {
        return ObjectsByValue<VerwaltungVonClockodoKunden>(columnName, value);
    }

    public static new IList<VerwaltungVonClockodoKunden> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
        return ObjectsUsingSql<VerwaltungVonClockodoKunden>(sql, settings);
    }

    public static new string BuildSelectStatementUsingLike(string columnName, object value)
    {
        // A value that is not a string reaches LikeCondition as null through the as cast.
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), new LikeCondition(columnName, value as string));
    }

    public static new string BuildSelectStatement(string columnName, object value)
    {
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), new EqualCondition(new EqualColumn(columnName), value));
    }

    public static new string BuildSelectStatement(SqlCondition condition)
    {
        // Builds the statement without ordering.
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), condition, (OrderByColumn) null, false);
    }

    public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), condition, orderByColumns, (string) null);
    }

    public static new string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // Wraps a single order column in a list; a null column stays null instead of becoming an
        // empty list.
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), condition, orderByColumns == null ? null : [orderByColumns], name);
    }

    public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), condition, orderByColumns);
    }

    public static new string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
        return BuildSelectStatement(typeof(VerwaltungVonClockodoKunden), condition, orderByColumns, tableNameInSql);
    }
}
