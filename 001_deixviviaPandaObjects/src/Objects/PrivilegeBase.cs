/*
 * Provides the persisted base type for the Privilege table. Instance members map a record to and
 * from XML, data objects and update statements, mostly by handing off to the inherited Charis
 * implementation. Static members look up records by Id, Loid, column value or raw SQL, and build
 * select statements. Five static properties each fetch a fixed record by its Loid every time they
 * are read. Changes made while loading or reading XML run between StartQuietMode and
 * StopQuietMode, with the stop in a finally block so quiet mode also ends when an exception is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;

using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.DataObjects;


namespace de.ixvivia.Panda.Objects.Objects;

public abstract class PrivilegeBase : de.ixvivia.Charis.Objects.Objects.Privilege {
    /// <summary>
    /// Returns the same literal as the static TableName field further down, so the two must be kept
    /// in step.
    /// </summary>
    public override string DbTableName {
        get {
            return "Privilege";
        }
    }

    /// <summary>
    /// Falls back to the base text when Name is null. This text also appears in progress messages,
    /// in duration log entries and in the keys built by KeyIdMap.
    /// </summary>
    public override string ToString() {
        if (Name != null)
            return Name.ToString();
        return base.ToString();
    }

    /// <summary>
    /// Always reports 1, which matches the empty CompositionPropertyNames array: only the object
    /// itself is counted.
    /// </summary>
    public int GetCompositionObjectsCount() {
        return 1;
    }

    public virtual void DeepCopyFrom(Privilege source, ProgressObserver progressObserver = null) {
        // Counts one progress step for this object, labelled with the source's text, which is null
        // when source is null. The observer is not handed to the base copy, which receives null
        // instead.
        progressObserver?.IncrementCountAndUpdateMessage (source?.ToString ());

        base.DeepCopyFrom ((de.ixvivia.Charis.Objects.Objects.Privilege)source, null);
        StartQuietMode ();

        try {
        }
        finally {
            StopQuietMode ();
        }
    }

    public override void DeepLoad() {
        // The start time is taken before base.DeepLoad, so the logged duration includes the base
        // load.
        var start = DateTime.Now;
        base.DeepLoad ();
        StartQuietMode ();

        try {
            _ = Id.HasValue;
            _ = Loid.HasValue;
            _ = CreatedOn.HasValue;
            _ = UpdatedOn.HasValue;
            _ = SortKey.HasValue;
        }
        finally {
            StopQuietMode ();
            // Logging sits in the finally block, so a duration is recorded even when loading
            // throws. It is skipped only if GetCurrentMethod returns null.
            var method = MethodBase.GetCurrentMethod ();
            if (method != null) {
                de.ixvivia.Charis.Conf.Tracing.Log.LogDuration (method, start, ToString ());
            }
        }
    }

    protected PrivilegeBase() { }

    public override void OnAmended() {
        base.OnAmended ();
    }

    public override bool IsAmended() {
        if (base.IsAmended ())
            return true;
        return false;
    }

    public override void ReinitValues() {
        base.ReinitValues ();
    }

    public override void ResetTransientValues() {
        base.ResetTransientValues ();
    }

    protected override void WriteSingleValueCompositions() {
        base.WriteSingleValueCompositions ();
    }

    protected override void DeleteCompositions() {
        base.DeleteCompositions ();
    }

    protected override void RefreshDynamicValues() {
        base.RefreshDynamicValues ();
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
        base.UpdateObjectFromPersistentValues (value);
    }

    protected override void AddUpdateAssignments(List<string> assignments) {
        base.AddUpdateAssignments (assignments);
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
        base.AddUpdateCommandParameters (parameters);
    }

    /// <summary>
    /// Diese Methode überschreibt das Hauptobjekt aus einem XML-Fragment.
    /// </summary>
    /// <param name="node">Main XML node</param>
    public override void UpdateFromXml(XmlNode node) {
        // The base class applies its own XML handling first. The loop below then reacts only to
        // child elements named "Loid"; every other child is ignored here.
        base.UpdateFromXml (node);
        StartQuietMode ();

        try
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                var nodeValue = childNode.InnerText;
                _ = childNode.Attributes?["Loid"]?.Value;

                switch (childNode.Name)
                {
                    case "Loid":
                        // Empty text clears Loid; any other text must parse as a Guid, or the Guid
                        // constructor throws a FormatException and the finally block still stops
                        // quiet mode. Each Loid element triggers its own immediate database
                        // update.
                        Loid = string.IsNullOrEmpty (nodeValue) ? null : new Guid (nodeValue);
                        UpdateObjectInDatabase ();
                        break;
                }
            }
        }
        finally {
            StopQuietMode ();
        }
    }

    public override void WriteXml(XmlWriter writer) {
        base.WriteXml (writer);
    }

    /// <summary>
    /// Copies the six values named in ColumnNames into a fresh data object; there are no
    /// compositions to carry over.
    /// </summary>
    public Panda.Objects.DataObjects.Privilege ToDataObject() {
        var target = new Panda.Objects.DataObjects.Privilege {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
            Name = Name
        }
        ;
        return target;
    }

    public void UpdateFromDataObject(Panda.Objects.DataObjects.Privilege from) {
        // The base copy runs first, and Loid, CreatedOn and UpdatedOn are then assigned from the
        // data object, so their final values come from it.
        base.UpdateFromDataObject ((de.ixvivia.Charis.Objects.DataObjects.Privilege)from);
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
    }


    /// <summary>
    /// Expression-bodied, so every read runs a new ObjectByLoid lookup with this fixed Guid;
    /// nothing is cached here. The same holds for the four properties below.
    /// </summary>
    public static Privilege Mitarbeiter => ObjectByLoid (new Guid ("79464907-ad6c-421c-b640-d118d77ae06d"));

    public static Privilege Personal => ObjectByLoid (new Guid ("45dc1db5-4910-4cae-88e0-6b4924d26043"));

    public static Privilege Abteilungsleitung => ObjectByLoid (new Guid ("8837d458-dd58-48ad-9aa2-12bc18dc1817"));

    public static Privilege Verwaltung => ObjectByLoid (new Guid ("f16d246e-50a6-459a-a701-41606c9d1f42"));

    public static Privilege Administrator => ObjectByLoid (new Guid ("e99c2f53-7f5d-4187-babd-0c77cbe54d9e"));


    public override string EntityName => "Berechtigung (Core)";

    /// <summary>
    /// With prefix "x", each column becomes a bracketed, qualified name such as "x.[Id]" and
    /// "x.[Loid]", and the six results are joined by ToCommaSeparatedString in ColumnNames order.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) {
        return ColumnNames
            .Select (name => prefix + ".[" + name + "]")
            .ToCommaSeparatedString ();
    }

    public static Privilege NewObject() {
        return NewObject<Privilege>();
    }

    public static readonly string TableName = "Privilege";
    /// <summary>
    /// Both arrays hold the same six names in the same order; GetColumnNamesAsString reads
    /// ColumnNames.
    /// </summary>
    public static readonly string [] ColumnNames = new [] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name" };
    public static readonly string [] AllColumnNames = new [] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Name" };
    public static readonly string [] CompositionPropertyNames = new string [0];
    public static readonly string IdentifyingAttributeName = "Name";
    /// <summary>
    /// Without an inverseAttributeName, every record is mapped. Otherwise only records whose named
    /// column equals the target's Id are mapped, and a target that is not a Charis Object yields a
    /// null Id. Records without an Id are skipped. Each key is the record's text, a space, then
    /// v_Id in technical form, and a repeated key makes ToDictionary throw.
    /// </summary>
    public static IDictionary<string, int > KeyIdMap(string inverseAttributeName = null,  object inverseAttributeTarget = null) {
        var inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
        return (string.IsNullOrEmpty (inverseAttributeName) ? AllObjects () : ObjectsByValue (inverseAttributeName, inverseAttributeTargetId))
            .Where (x => x.Id.HasValue)
            .ToDictionary (x => $"{x} {x.v_Id.ToTechnicalString ()}", x => x.Id.GetValueOrDefault ());
    }
    public static IList<Privilege> AllObjects(DatabaseSettings settings = null) {
        return AllObjects<Privilege>(settings);
    }

    public static IList<Privilege> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
        // Inserts additionalJoins and additionalConditions verbatim; conditions follow "1=1", so
        // they must begin with a connective such as "and". The query returns at most 10 rows,
        // oldest UpdatedOn first, with Id breaking ties.
        return ObjectsUsingSql<Privilege>($@"select top 10
    {GetColumnNamesAsString ("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition (knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
    }

    public static Privilege ObjectById(int? id, DatabaseSettings settings = null) {
        return ObjectById<Privilege>(id, settings);
    }

    public static Privilege ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
        return ObjectByLoid<Privilege>(loid, settings);
    }
    public static Privilege OwnObject() {
        return OwnObject<Privilege>();
    }

    /// <summary>
    /// Each overload only fixes the value type passed on to the generic lookup; null values are
    /// forwarded unchanged.
    /// </summary>
    public static IList<Privilege> ObjectsByValue(string columnName, bool? value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }
    public static IList<Privilege> ObjectsByValue(string columnName, Guid? value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }
    public static IList<Privilege> ObjectsByValue(string columnName, DateTime? value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }
    public static IList<Privilege> ObjectsByValue(string columnName, int? value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }
    public static IList<Privilege> ObjectsByValue(string columnName, decimal? value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }
    public static IList<Privilege> ObjectsByValue(string columnName, string value) {
        return ObjectsByValue<Privilege>(columnName, value);
    }

    public static IList<Privilege> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
        return ObjectsUsingSql<Privilege>(sql, settings);
    }

    public static string BuildSelectStatementUsingLike(string columnName, object value) {
        // A value that is not a string becomes null through the "as" cast before the LIKE
        // condition is built.
        return BuildSelectStatement(typeof(Privilege), new SqlHelper.LikeCondition(columnName, value as string));
    }

    public static string BuildSelectStatement(string columnName, object value) {
        // Builds an equality test between the named column and value, with no ordering.
        return BuildSelectStatement(typeof(Privilege), new SqlHelper.EqualCondition(new SqlHelper.EqualColumn(columnName), value));
    }

    public static string BuildSelectStatement(SqlHelper.SqlCondition condition) {
        return BuildSelectStatement(typeof(Privilege), condition, (SqlHelper.OrderByColumn)null, false);
    }

    public static string BuildSelectStatement(SqlHelper.SqlCondition condition, SqlHelper.OrderByColumn orderByColumns) {
        return BuildSelectStatement(typeof(Privilege), condition, orderByColumns, (string)null, false);
    }

    public static string BuildSelectStatement(SqlHelper.SqlCondition condition, SqlHelper.OrderByColumn orderByColumns, string name) {
        // A single order column is wrapped in a one-element array, and null is passed on as null
        // rather than as an empty list.
        return BuildSelectStatement(typeof(Privilege), condition, orderByColumns == null ? null : new [] { orderByColumns }, name);
    }

    public static string BuildSelectStatement(SqlHelper.SqlCondition condition, IList<SqlHelper.OrderByColumn> orderByColumns) {
        return BuildSelectStatement(typeof(Privilege), condition, orderByColumns, (string)null, false);
    }

    public static string BuildSelectStatement(SqlHelper.SqlCondition condition, IList<SqlHelper.OrderByColumn> orderByColumns, string tableNameInSql) {
        // Passes tableNameInSql through, presumably as the name the table is given in the
        // generated SQL.
        return BuildSelectStatement(typeof(Privilege), condition, orderByColumns, tableNameInSql);
    }

}
