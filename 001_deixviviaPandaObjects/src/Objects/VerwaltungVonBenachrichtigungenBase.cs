/*
 * Maps rows of the table "VerwaltungVonBenachrichtigungen" to objects whose only stored field
 * beyond the common columns is Owner, a reference to a User stored by Id. Values come in from
 * database rows, XML nodes and data objects, and go out as SQL update parts, XML and data objects.
 * Owner is held in the v_Owner wrapper, which IsAmended and ReinitValues also consult. The
 * Benachrichtigungen list is not a column of this table; it is loaded lazily and cached until
 * RefreshDynamicValues clears it. The static members forward to the generic Object query and
 * SQL-building helpers with this concrete type.
 */
namespace de.ixvivia.Panda.Objects.Objects;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Localisation;

using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.ValueLibrary;

using de.ixvivia.Charis.Interfaces;

using Object = de.ixvivia.Charis.Objects.Abstract.Object;

public abstract class VerwaltungVonBenachrichtigungenBase : Object
{
    public static readonly string TableName = "VerwaltungVonBenachrichtigungen";
    /// <summary>
    /// Both arrays list the same six columns, and GetColumnNamesAsString builds its select list
    /// from ColumnNames, so a new stored column has to be added here as well as to the update and
    /// load methods below.
    /// </summary>
    public static readonly string[] ColumnNames = new string[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner"};
    public static readonly string[] AllColumnNames = new string[]{"Id","Loid","CreatedOn","UpdatedOn","SortKey","Owner"};
    public static readonly string[] CompositionPropertyNames = new string[]{};
    public static readonly string IdentifyingAttributeName = "";

    public override string DbTableName { get => TableName; }

    /// <summary>
    /// Only the attribute name "Benachrichtigungen" yields a fresh Benachrichtigung; any other
    /// name, null included, gives null.
    /// </summary>
    public override Object? AddObjectFor(string attributeName)
    {
        if (attributeName == "Benachrichtigungen") return Object.NewObject<Benachrichtigung>();
        else return null;
    }

    /// <summary>
    /// Each of these five actions passes the "Benachrichtigungen" row set to the matching admin
    /// operation and returns null; they are virtual so a subclass can replace the behaviour.
    /// </summary>
    public virtual string? BenachrichtigungAusBenachrichtigungenÖffnen(IObjectAdministration admin)
    {
        admin.ActivateSelectedRow("Benachrichtigungen");
        return null;
    }

    public virtual string? BenachrichtigungInBenachrichtigungenAnlegen(IObjectAdministration admin)
    {
        admin.AddRow("Benachrichtigungen", true);
        return null;
    }

    public virtual string? BenachrichtigungAusBenachrichtigungenLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("Benachrichtigungen");
        return null;
    }

    public virtual string? BenachrichtigungAusBenachrichtigungenNachOben(IObjectAdministration admin)
    {
        admin.MoveUpSelectedRow("Benachrichtigungen");
        return null;
    }

    public virtual string? BenachrichtigungAusBenachrichtigungenNachUnten(IObjectAdministration admin)
    {
        admin.MoveDownSelectedRow("Benachrichtigungen");
        return null;
    }

    /// <summary>
    /// Returns the constant 1 whatever the object's state.
    /// </summary>
    public int GetCompositionObjectsCount()
    {
        return 1;
    }    


    /// <summary>
    /// The progress observer is advanced before anything is copied, with source's text as its
    /// message (null when source is null). Only Owner is copied here, inside quiet mode; a null
    /// source sets Owner to null, and Benachrichtigungen is not copied.
    /// </summary>
    public virtual void DeepCopyFrom(VerwaltungVonBenachrichtigungen source, ProgressObserver progressObserver = null)
    {
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        this.StartQuietMode();
        try
        {
            this.Owner = source?.Owner;
        }
        finally
        {
            this.StopQuietMode();            
        }
    }

    public override void DeepLoad()
    {
        // The start time feeds the duration log in the finally block, so the duration is logged
        // even when loading throws.
        DateTime start = DateTime.Now;
        base.DeepLoad();
        this.StartQuietMode();
        try
        {
            if (this.Id != null)  {}
            if (this.Loid != null)  {}
            if (this.CreatedOn != null)  {}
            if (this.UpdatedOn != null)  {}
            if (this.SortKey != null)  {}

            if (this.Owner != null) { }
        }
        finally
        {
            this.StopQuietMode();            
            MethodBase.GetCurrentMethod()?.LogDuration(start, ToString());
        }
    
    }


    protected VerwaltungVonBenachrichtigungenBase()
    {
        // v_Owner must exist before any access to Owner, because both the getter and the setter go
        // through it.
        v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
    }

    public User Owner
    {
        get { return v_Owner._Value; }
        // Assigning a User equal to the current one by object.Equals leaves the wrapper untouched.
        set { if (!object.Equals(v_Owner._Value, value)) v_Owner._Value = value; }
    }

    public ReferenceByIdValue<User> v_Owner { get; }

    protected IList<Benachrichtigung> benachrichtigungen;
    /// <summary>
    /// The first read loads the list with this object's DbSettings and caches it; later reads
    /// return the same list until RefreshDynamicValues sets the field back to null.
    /// </summary>
    public IList<Benachrichtigung> Benachrichtigungen => benachrichtigungen ??= BenachrichtigungBase.AllObjects(this.DbSettings);

    public override void OnAmended()
    {
        base.OnAmended();
    }

    public override bool IsAmended()
    {
        // The base state is checked first and short-circuits; otherwise only a change held in
        // v_Owner counts as an amendment.
        bool parent = base.IsAmended();
        if (parent) return true;
        if (v_Owner.IsAmended()) return true;
        return false;
    }

    public override void ReinitValues()
    {
        base.ReinitValues();
        // Owner is reinitialised after the base values, so both are back in their initial state
        // afterwards.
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
        // Dropping the cached list makes the next Benachrichtigungen read load it again.
        benachrichtigungen = null;
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        // A dictionary without an "Owner" key leaves Owner unchanged, so partial value sets are
        // allowed.
        if (value.ContainsKey("Owner")) 
        {
            v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        // Adds the "Owner" assignment after those of the base class.
        AddUpdateAssignment(assignments, "Owner");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        // The parameter carries v_Owner.Id, the referenced User's Id, not the object itself,
        // matching how the column stores the reference.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
    }

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        this.StartQuietMode();
        try
        {
            // Child elements are matched by name; Benachrichtigungen and any unknown element are
            // skipped, so the list is never read back from XML here.
            foreach (XmlNode n in node.ChildNodes)
            {
                var innerText = n.InnerText;
                var loid = n.Attributes?["Loid"]?.Value;
                switch (n.Name)
                {
                    case nameof(Loid):
                        // Empty text clears Loid; malformed text makes Guid.Parse throw a
                        // FormatException. The object is written to the database at once with the
                        // new Loid.
                        Loid = string.IsNullOrEmpty(innerText) ? null : Guid.Parse(innerText);
                        UpdateObjectInDatabase();
                        break;

                    case nameof(Owner):
                        // Owner is taken from the element's Loid attribute, not its inner text,
                        // and resolved by looking up a User whose "Loid" column matches; a missing
                        // or empty attribute clears Owner.
                        Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid",Guid.Parse(loid));
                        break;
                    case nameof(Benachrichtigungen): break;
                    default: break;
                }
            }
        }
        finally
        {
            this.StopQuietMode();            
        }
    }


    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        // Reading Benachrichtigungen here triggers the lazy load if the list is not cached yet.
        writer.WriteElement(nameof(Owner), Owner);
        writer.WriteElement(nameof(Benachrichtigungen), Benachrichtigungen?.Select<Benachrichtigung, Object>(x => x).ToArray());
    }

    public de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonBenachrichtigungen ToDataObject()
    {
        var result = new de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonBenachrichtigungen
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
        };
        // References shrink to Loids: Owner becomes its Loid or null.
        result.Owner = Owner?.Loid;
        // Items without a Loid are dropped, so with three items of which one has a null Loid the
        // data object gets two Guids.
        result.Benachrichtigungen = Benachrichtigungen?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
        return result;
    }

    public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.VerwaltungVonBenachrichtigungen from)
    {
        // Id, SortKey and Benachrichtigungen are not taken over, and a null argument throws a
        // NullReferenceException on the first access.
        this.Loid = from.Loid;
        this.CreatedOn = from.CreatedOn;
        this.UpdatedOn = from.UpdatedOn;
        // Owner is resolved by looking up the User whose Loid is from.Owner.
        Owner = ObjectByLoid<User>(from.Owner);
    }


    public override string EntityName { get => "Verwaltung von Benachrichtigungen"; }

    public static string GetColumnNamesAsString(string prefix)
    {
        // Each column becomes prefix.[name], e.g. with "x" the list starts x.[Id] and ends
        // x.[Owner], joined by ToCommaSeparatedString.
        return ColumnNames.Select(name => prefix+ ".[" + name + "]").ToCommaSeparatedString();
    }

    public static VerwaltungVonBenachrichtigungen NewObject()
    {
        return Object.NewObject<VerwaltungVonBenachrichtigungen>();
    }

    /// <summary>
    /// Without an inverse attribute name all objects are used, otherwise those whose attribute
    /// equals the target's Id; a target that is not an Object yields a null Id. Objects without an
    /// Id are left out, each key is the object's text plus its technical Id, and two equal keys
    /// make ToDictionary throw an ArgumentException.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        var targetId = (inverseAttributeTarget as Object)?.Id;
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(inverseAttributeName, targetId))
        .Where(x => x.Id.HasValue).ToDictionary(
            x => x + " " + x.v_Id.ToTechnicalString(),
            x => (int)x.Id);
    }
    

    public static IList<VerwaltungVonBenachrichtigungen> AllObjects(DatabaseSettings? settings = null)
    {
        return Object.AllObjects<VerwaltungVonBenachrichtigungen>(settings);
    }

    public static IList<VerwaltungVonBenachrichtigungen> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // Returns at most 10 rows ordered by UpdatedOn, then Id, and the known-up-to condition
        // lets a caller continue after the last row it already has. The joins and conditions are
        // placed into the SQL text as given; because of "where 1=1", a non-empty
        // additionalConditions must begin with a connective such as "and". This overload passes no
        // DatabaseSettings.
        var sql = $@"select top 10
            {GetColumnNamesAsString("x")} 
            from 
            {TableName} x
            {additionalJoins}
            where 1=1
            {additionalConditions}
            {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
            order by x.UpdatedOn asc, x.Id asc";

        return Object.ObjectsUsingSql<VerwaltungVonBenachrichtigungen>(sql);
    }

    public static VerwaltungVonBenachrichtigungen? ObjectById(int? id, DatabaseSettings? settings = null)
    {
        return Object.ObjectById<VerwaltungVonBenachrichtigungen>(id, settings);
    }

    public static VerwaltungVonBenachrichtigungen? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
    {
        return Object.ObjectByLoid<VerwaltungVonBenachrichtigungen>(loid, settings);
    }

    public static VerwaltungVonBenachrichtigungen OwnObject()
    {
        return Object.OwnObject<VerwaltungVonBenachrichtigungen>();
    }

    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, bool? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }

    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, Guid? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }

    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, DateTime? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }

    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, int? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }

    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, decimal? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }
    
    public static IList<VerwaltungVonBenachrichtigungen> ObjectsByValue(string columnName, string? value)
    {
        return Object.ObjectsByValue<VerwaltungVonBenachrichtigungen>(columnName, value);
    }

    
    public static IList<VerwaltungVonBenachrichtigungen> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
        return Object.ObjectsUsingSql<VerwaltungVonBenachrichtigungen>(sql, settings);
    }


    
    /// <summary>
    /// A value that is not a string reaches the LikeCondition as null.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        return Object.BuildSelectStatement(
            typeof(VerwaltungVonBenachrichtigungen),
            new LikeCondition(columnName, value as string),
            false);
    }
    
    

    
    public static string BuildSelectStatement(string columnName, object? value)
    {
        return Object.BuildSelectStatement(
            typeof(VerwaltungVonBenachrichtigungen),
            new EqualCondition(new EqualColumn(columnName), value),
            false);
    }

    
    public static string BuildSelectStatement(SqlCondition condition)
    {
        // Uses no ordering and passes false as the final flag like every other builder here.
        return Object.BuildSelectStatement(typeof(VerwaltungVonBenachrichtigungen),condition, (OrderByColumn)null,  false);
    }

    
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return Object.BuildSelectStatement(typeof(VerwaltungVonBenachrichtigungen),condition, orderByColumns, null,  false);
    }

    
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // A single order column is wrapped in a one-element array, while null stays null so no
        // ordering is applied.
        return Object.BuildSelectStatement(typeof(VerwaltungVonBenachrichtigungen),condition, orderByColumns == null ? null : new [] { orderByColumns }, name,  false);
    }
    
    
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return Object.BuildSelectStatement(typeof(VerwaltungVonBenachrichtigungen),condition, orderByColumns, null,  false);
    }

    
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
        return Object.BuildSelectStatement(typeof(VerwaltungVonBenachrichtigungen),condition, orderByColumns,tableNameInSql, false);
    }    
}
