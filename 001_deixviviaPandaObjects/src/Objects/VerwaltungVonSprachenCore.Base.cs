/*
 * Maps the VerwaltungVonSprachenCore table to an object with one stored reference, Owner, held in
 * a ReferenceByIdValue<User>. It also exposes a Sprachen list that is loaded lazily from the
 * Language objects and is not a column of this table. Static members forward finders and SQL
 * builders to the generic Object helpers, typed as the derived VerwaltungVonSprachenCore, so that
 * class is what gets created. Instance overrides add Owner to each base persistence step: loading,
 * update SQL, amendment checks, reinit, XML import and export, and data-object conversion.
 * Copying, deep loading and XML import assign values between StartQuietMode and StopQuietMode, and
 * StopQuietMode runs in a finally block.
 */
#nullable enable

using System;
using System.Linq;

using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using System.Xml;
using System.Xml.XPath;

using System.Reflection;

using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.SqlHelper;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class VerwaltungVonSprachenCoreBase : Object
{
    public static readonly string TableName = "VerwaltungVonSprachenCore";

    public override string DbTableName
    {
        get { return TableName; }
    }

    /// <summary>
    /// Feeds GetColumnNamesAsString and so the paged AllObjects query. Here it holds the same
    /// entries as AllColumnNames.
    /// </summary>
    public static readonly string[] ColumnNames =
    [
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "Owner",
    ];

    public static readonly string[] AllColumnNames =
    [
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "Owner",
    ];


    public static readonly string[] CompositionPropertyNames =
    [
    ];

    public static readonly string IdentifyingAttributeName = "";

    /// <summary>
    /// Cache behind the Sprachen property. It is filled on first read and cleared by
    /// RefreshDynamicValues.
    /// </summary>
    protected IList<Language>? sprachen;

    /// <summary>
    /// Only "Sprachen" creates a new child, a Language. Any other attribute name yields null.
    /// </summary>
    public override Object? AddObjectFor (string attributeName)
    {
        if (attributeName == "Sprachen")
        {
            return NewObject<Language>();
        }

        return null;
    }

    public virtual string? SpracheAusSprachenÖffnen(IObjectAdministration admin)
    {
        admin.ActivateSelectedRow( "Sprachen");
        return null;
    }

    public virtual string? SpracheInSprachenAnlegen(IObjectAdministration admin)
    {
        admin.AddRow( "Sprachen", true);
        return null;
    }

    /// <summary>
    /// Unlike the other Sprachen actions, this returns a German notice for the user, which points
    /// to data migration tasks for deleting model data in target databases.
    /// </summary>
    public virtual string? SpracheAusSprachenLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow( "Sprachen");
        return "Bitte verwenden Sie Datenmigrationsaufgaben um Modelldaten in den Zieldatenbanken zu löschen.";
    }

    public virtual string? SpracheAusSprachenNachOben(IObjectAdministration admin)
    {
        admin.MoveUpSelectedRow( "Sprachen");
        return null;
    }

    public virtual string? SpracheAusSprachenNachUnten(IObjectAdministration admin)
    {
        admin.MoveDownSelectedRow( "Sprachen");
        return null;
    }

    public int GetCompositionObjectsCount()
    {
        return 1;
    }

    /// <summary>
    /// Reports progress before copying. Owner is then copied inside quiet mode, and a null source
    /// leaves Owner null.
    /// </summary>
    public virtual void DeepCopyFrom(VerwaltungVonSprachenCore source, ProgressObserver? progressObserver = null)
    {
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

        base.DeepCopyFrom(source);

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

    /// <summary>
    /// Each discarded read forces that property to load. The finally block logs the elapsed time
    /// even when loading throws, and it is skipped only if GetCurrentMethod returns null.
    /// </summary>
    public override void DeepLoad()
    {
        DateTime start = DateTime.Now;

        base.DeepLoad();

        StartQuietMode();

        try
        {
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

            MethodBase? method = MethodBase.GetCurrentMethod();

            if (method != null)
            {
                Log.LogDuration(method, start, ToString());
            }
        }
    }


    /// <summary>
    /// Each column is qualified with the prefix and bracketed, so "x" turns Id into "x.[Id]". The
    /// pieces are then joined by ToCommaSeparatedString.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix)
    {
        return ColumnNames
            .Select(name => $"{prefix}.[{name}]")
            .ToCommaSeparatedString();
    }


    public static VerwaltungVonSprachenCore NewObject()
    {
        return NewObject<VerwaltungVonSprachenCore>();
    }

    /// <summary>
    /// With no attribute name, every object is used. Otherwise only objects whose column matches
    /// the target's Id are used, and a target that is not an Object matches on a null Id. Objects
    /// without an Id are skipped. ToDictionary throws if two objects produce the same key.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(
        string? inverseAttributeName = null,
        object? inverseAttributeTarget = null)
    {
        int? inverseAttributeTargetId =
            (inverseAttributeTarget as Object)?.Id;

        return (string.IsNullOrEmpty(inverseAttributeName)
            ? VerwaltungVonSprachenCore.AllObjects()
            : ObjectsByValue<VerwaltungVonSprachenCore>(inverseAttributeName, inverseAttributeTargetId))
        .Where(x => x.Id != null)
        .ToDictionary(
            x => $"{x} {x.v_Id.ToTechnicalString()}",
            x => x.Id!.Value);
    }

    public static IList<VerwaltungVonSprachenCore> AllObjects(DatabaseSettings? settings = null)
    {
        return Object.AllObjects<VerwaltungVonSprachenCore>(settings);
    }

    /// <summary>
    /// Returns at most 10 rows, ordered by UpdatedOn and then by Id, so rows with equal UpdatedOn
    /// keep a fixed order. The joins and conditions are inserted as written, so conditions must
    /// start with a connector such as "and" to follow "1=1".
    /// </summary>
    public static IList<VerwaltungVonSprachenCore> AllObjects(
        string additionalJoins,
        string additionalConditions,
        DateTime? knownUpTo,
        int? knownUpToId)
    {
        return ObjectsUsingSql<VerwaltungVonSprachenCore>(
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
    x.Id asc"
        );
    }

    public static VerwaltungVonSprachenCore? ObjectById(int? id, DatabaseSettings? settings = null)
    {
        return Object.ObjectById<VerwaltungVonSprachenCore>(id, settings);
    }

    public static VerwaltungVonSprachenCore? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
    {
        return Object.ObjectByLoid<VerwaltungVonSprachenCore>(loid, settings);
    }

    public static VerwaltungVonSprachenCore? OwnObject()
    {
        return Object.OwnObject<VerwaltungVonSprachenCore>();
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, bool? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, Guid? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, DateTime? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, int? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, decimal? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsByValue(string columnName, string? value)
    {
        return Object.ObjectsByValue<VerwaltungVonSprachenCore>(columnName, value);
    }

    public static IList<VerwaltungVonSprachenCore> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
        return Object.ObjectsUsingSql<VerwaltungVonSprachenCore>(sql, settings);
    }

    /// <summary>
    /// The value is cast with "as string", so any non-string value reaches LikeCondition as null.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object? value)
    {
        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            new LikeCondition(columnName, value as string),
            useCommandParameter: false);
    }

    public static string BuildSelectStatement(
        string columnName, object value)
    {
        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            new EqualCondition(
                new EqualColumn(columnName),
                value),
            useCommandParameter: false);
    }

    public static string BuildSelectStatement(SqlCondition? condition)
    {

        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            condition,
            (OrderByColumn?)null,
            useCommandParameter: false);
    }

    public static string BuildSelectStatement(
        SqlCondition? condition, OrderByColumn? orderByColumns)
    {

        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            condition,
            orderByColumns,
            tableNameInSql: null,
            useCommandParameter: false);
    }

    /// <summary>
    /// A single order column is wrapped in a one-element list, a null column stays null, and name
    /// is passed in the table-name position.
    /// </summary>
    public static string BuildSelectStatement(
        SqlCondition? condition,
        OrderByColumn? orderByColumns,
        string? name)
    {

        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            condition,
            orderByColumns == null
                ? null
                : [orderByColumns],
            name,
            useCommandParameter: false);
    }

    public static string BuildSelectStatement(
        SqlCondition? condition,
        IList<OrderByColumn>? orderByColumns)
    {

        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            condition,
            orderByColumns,
            tableNameInSql: null,
            useCommandParameter: false);
    }

    public static string BuildSelectStatement(
        SqlCondition? condition,
        IList<OrderByColumn>? orderByColumns,
        string tableNameInSql)
    {

        return Object.BuildSelectStatement(
            typeof(VerwaltungVonSprachenCore),
            condition,
            orderByColumns,
            tableNameInSql,
            useCommandParameter: false);
    }

    /// <summary>
    /// v_Owner must exist before Owner is read or set, because both go through it.
    /// </summary>
    protected VerwaltungVonSprachenCoreBase()
    {
        v_Owner = new ReferenceByIdValue<User>(
            this,
            "Owner",
            /* isCalculated */
            false
        );
    }
    public User? Owner
    {
        get
        {
            return v_Owner._Value;
        }

        set
        {
            // Assigning an equal value leaves v_Owner untouched.
            if (!Equals (v_Owner._Value, value))
            {
                v_Owner._Value = value;
            }
        }
    }

    public ReferenceByIdValue<User> v_Owner {
        get;
    }

    /// <summary>
    /// Loads all Language objects through this object's DbSettings and does not filter them by this
    /// object.
    /// </summary>
    public IList<Language>? Sprachen
    {
        get
        {
            return sprachen ??= LanguageBase.AllObjects(DbSettings);
        }
    }

    public override void OnAmended()
    {

        base.OnAmended();
    }

    /// <summary>
    /// The object counts as changed if either the base values or the Owner reference changed.
    /// </summary>
    public override bool IsAmended()
    {

        if (base.IsAmended())
        {
            return true;
        }

        if (v_Owner.IsAmended())
        {
            return true;
        }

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

    }

    protected override void DeleteCompositions()
    {

        base.DeleteCompositions();

    }

    protected override void RefreshDynamicValues()
    {
        base.RefreshDynamicValues();

        // Dropping the cache makes the next read of Sprachen query the Language objects again.
        sprachen = null;
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);

        // If the Owner key is missing, the current Owner is kept.
        if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);

        // This assignment and the Owner parameter added in AddUpdateCommandParameters must stay
        // paired.
        AddUpdateAssignment(assignments, "Owner");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);

        // The parameter is bound to the referenced User's Id, not to its Loid.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
    }

    /// <summary>
    /// Child elements are matched by name, and unknown elements are ignored.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);

        StartQuietMode();

        try
        {
            foreach (XmlNode attributeNode in node.ChildNodes)
            {
                string attributeValue = attributeNode.InnerText;
                string? loid = attributeNode.Attributes?["Loid"]?.Value;
            
                switch (attributeNode.Name)
                {
                    case "Loid":
                        // Empty text gives a null Loid, and malformed text makes the Guid
                        // constructor throw FormatException. The row is written right after the
                        // Loid is set.
                        Loid = string.IsNullOrEmpty(attributeValue) ? null : new Guid(attributeValue);
                        UpdateObjectInDatabase();
                        break;

                    case "Owner":
                        // The User is looked up by the element's Loid attribute, not by its text.
                        // A missing or empty attribute clears Owner.
                        Owner = string.IsNullOrEmpty(loid)
                            ? null
                            : ObjectByValue<User>("Loid", Guid.Parse(loid));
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

        // Reading Sprachen here triggers its lazy load, and a null list is passed on as null.
        writer.WriteElement(
            "Sprachen",
            Sprachen?.Select(x => (Object)x).ToArray());
    }

    /// <summary>
    /// References are exported as Loids. Languages without a Loid are dropped from Sprachen.
    /// </summary>
    public DataObjects.VerwaltungVonSprachenCore ToDataObject()
    {
        return new DataObjects.VerwaltungVonSprachenCore
        {
        Id = Id,
        Loid = Loid,
        CreatedOn = CreatedOn,
        UpdatedOn = UpdatedOn,
        SortKey = SortKey,
        Owner = Owner?.Loid,
        Sprachen = Sprachen?
            .Where(x => x.Loid.HasValue)
            .Select(x => x.Loid!.Value)
            .ToList(),
        };
    }

    /// <summary>
    /// Id, SortKey and Sprachen are not taken from the data object. Owner is resolved again by its
    /// Loid.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.VerwaltungVonSprachenCore from)
    {
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        Owner = ObjectByLoid<User>(from.Owner);
    }

    public override string EntityName
    {
        get
        {
            return "Verwaltung von Sprachen (Core)";
        }
    }
}
