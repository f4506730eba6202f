using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class VerwaltungVonMitarbeiterBase : Object
{

    #region members
    protected string? anzeige;
    protected IList<Mitarbeiter>? mitarbeiter;
    #endregion

    #region properties
    public override string DbTableName
    {
        get { return TableName; }
    }

    public override string EntityName
    {
        get { return "Verwaltung von Mitarbeiter"; }
    }

    public User? Owner
    {
        get { return v_Owner._Value; }
        set
        {
            // A reference is only reassigned when it differs by Equals, so setting the same object
            // again does not touch the value.
            if (! Equals(v_Owner._Value ,value))
            {
                v_Owner._Value = value;
            }
        }
    }
    public ReferenceByIdValue<User> v_Owner { get; }

    public string? Suchbegriff
    {
        get { return v_Suchbegriff._Value; }
        set
        {
            v_Suchbegriff._Value = value;
        }
    }
    public StringValue v_Suchbegriff { get; }

    public Abteilung? Abteilung
    {
        get { return v_Abteilung._Value; }
        set
        {
            if (! Equals(v_Abteilung._Value ,value))
            {
                v_Abteilung._Value = value;
            }
        }
    }
    public ReferenceByIdValue<Abteilung> v_Abteilung { get; }

    public bool? AuchFremd
    {
        get { return v_AuchFremd._Value; }
        set
        {
            v_AuchFremd._Value = value;
        }
    }
    public BooleanValue v_AuchFremd { get; }

    public bool? AuchAusgetretene
    {
        get { return v_AuchAusgetretene._Value; }
        set
        {
            v_AuchAusgetretene._Value = value;
        }
    }
    public BooleanValue v_AuchAusgetretene { get; }


    /// A localized and formatted representation of the object/entity that normally corresponds to the entity's name.
    /// It can be used as header in the UI or as label or in similar places.
    /// 
    public string? Anzeige
    {
        get
        {
            // A null result from GetAnzeige is not cached either, so GetAnzeige runs on every read
            // until it returns a value.
            if (anzeige != null)
            {
                return anzeige;
            }
            anzeige = GetAnzeige();
            return anzeige;

        }
    }
    public abstract string? GetAnzeige();

    public IList<Mitarbeiter>? Mitarbeiter
    {
        get
        {
            // The list is cached until RefreshDynamicValues clears it. If GetMitarbeiter returns
            // null, nothing is cached and the next read calls it again.
            return mitarbeiter ??= GetMitarbeiter();
        }
    }
    public abstract IList<Mitarbeiter>? GetMitarbeiter();
    #endregion

    protected VerwaltungVonMitarbeiterBase()
    {
        v_Owner = new ReferenceByIdValue<User>(this, "Owner", isMandatory: false);
        v_Suchbegriff = new StringValue(this, "Suchbegriff");
        v_Abteilung = new ReferenceByIdValue<Abteilung>(this, "Abteilung", isMandatory: false);
        v_AuchFremd = new BooleanValue(this, "AuchFremd");
        v_AuchAusgetretene = new BooleanValue(this, "AuchAusgetretene");
    }


    public override Object? AddObjectFor(string attributeName)
    {
        switch (attributeName)
        {
                // Only "Mitarbeiter" creates a new element. Any other name returns null, so
                // callers must handle null.
                case "Mitarbeiter":
                return NewObject<Mitarbeiter>();
                default: 
            return null;
        }
    }


    /// Element öffnen.
    /// <param name="admin"></param>
    /// <returns></returns>
    public virtual string? MitarbeiterAusMitarbeiterÖffnen(IObjectAdministration admin)
    {
        // Each of these actions only forwards the "Mitarbeiter" name to the administration.
        // Returning null adds no message.
        admin.ActivateSelectedRow("Mitarbeiter");
        return null;
    }

    /// In Mitarbeiter anlegen.
    /// <param name="admin"></param>
    /// <returns></returns>
    public virtual string? MitarbeiterInMitarbeiterAnlegen(IObjectAdministration admin)
    {
        admin.AddRow("Mitarbeiter", true);
        return null;
    }

    /// Löschen.
    /// <param name="admin"></param>
    /// <returns></returns>
    public virtual string? MitarbeiterAusMitarbeiterLöschen(IObjectAdministration admin)
    {
        admin.DeleteSelectedRow("Mitarbeiter");
        return null;
    }

    /// Nach oben.
    /// <param name="admin"></param>
    /// <returns></returns>
    public virtual string? MitarbeiterAusMitarbeiterNachOben(IObjectAdministration admin)
    {
        admin.MoveUpSelectedRow("Mitarbeiter");
        return null;
    }

    /// Nach unten.
    /// <param name="admin"></param>
    /// <returns></returns>
    public virtual string? MitarbeiterAusMitarbeiterNachUnten(IObjectAdministration admin)
    {
        admin.MoveDownSelectedRow("Mitarbeiter");
        return null;
    }

    public int GetCompositionObjectsCount()
    {
        // Always 1, matching the single composition row list "Mitarbeiter" handled in
        // AddObjectFor.
        return 1;
    }

    #region ==================== Events ====================

    /// Called when something has changed.
    /// 
    public override void OnAmended()
    {
        base.OnAmended();
    }

    #endregion

    #region ==================== Copy, Load and Save ====================

    /// Determines whether the state of this object has been amended since it has been persisted last.
    /// 
    public override bool IsAmended()
    {
        // Any single amended value marks the object amended. A new attribute must be added here,
        // or edits to it would not be detected.
        if (base.IsAmended()) { return true; }
        if (v_Owner.IsAmended()) { return true; }
        if (v_Suchbegriff.IsAmended()) { return true; }
        if (v_Abteilung.IsAmended()) { return true; }
        if (v_AuchFremd.IsAmended()) { return true; }
        if (v_AuchAusgetretene.IsAmended()) { return true; }
        return false;
    }

    /// Reinitializes the state of this object to recognize it as unchanged.
    /// 
    public override void ReinitValues()
    {
        // Make sure that Reinit is called first on all non-compositional values before calling Reinit on others!
        base.ReinitValues();
        {
            // Reinit runs after base.ReinitValues, as the comment above requires.
            v_Owner.Reinit();
            v_Suchbegriff.Reinit();
            v_Abteilung.Reinit();
            v_AuchFremd.Reinit();
            v_AuchAusgetretene.Reinit();
        }
    }

    /// Resets some transient values of this object.
    /// 
    public override void ResetTransientValues()
    {
        base.ResetTransientValues();
        {
            // no transient values
        }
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
        // These derived caches must be dropped on refresh, or Anzeige and Mitarbeiter would keep
        // showing values computed from the old state.
        anzeige = null;
        mitarbeiter = null;
    }

    #endregion

    #region ==================== Database ====================

    /// Deep-copies from a given source.
    /// <param name="source">The source is not modified.</param>
    /// <param name="progressObserver"></param>
    /// 
    public virtual void DeepCopyFrom(VerwaltungVonMitarbeiter? source, ProgressObserver? progressObserver = null)
    {
        // The progress count goes up even when the source is null.
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
        base.DeepCopyFrom(source);
        // base.DeepCopyFrom runs before quiet mode starts, so only the assignments below are
        // quiet. A null source clears all five attributes.
        StartQuietMode();
        try
        {
            Owner = source?.Owner;
            Suchbegriff = source?.Suchbegriff;
            Abteilung = source?.Abteilung;
            AuchFremd = source?.AuchFremd;
            AuchAusgetretene = source?.AuchAusgetretene;
        }
        finally
        {
            StopQuietMode();
        }
    }

    /// Deep-loads all non-compositional attribute values from the database.
    /// 
    public override void DeepLoad()
    {
        var start = DateTime.Now;
        base.DeepLoad();
        StartQuietMode();
        try
        {
            // Each getter is read only for its side effect of loading the value, and the result is
            // discarded. The "!= null" form only turns nullable value types into a discard.
            // Removing a line would leave that attribute unloaded after DeepLoad.
            _ = Id != null;
            _ = Loid != null;
            _ = CreatedOn != null;
            _ = UpdatedOn != null;
            _ = SortKey != null;
            _ = Owner;
            _ = Suchbegriff;
            _ = Abteilung;
            _ = AuchFremd != null;
            _ = AuchAusgetretene != null;
        }
        finally
        {
            StopQuietMode();
            // This runs in the finally block, so the duration is logged even when loading throws.
            var method = MethodBase.GetCurrentMethod();
            if (method != null)
            {
                Log.LogDuration(method, start, ToString());
            }
        }
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);
        // Keys that are absent leave the current value untouched. A present key with a null value
        // is assigned, which clears the attribute.
        if (value.ContainsKey("Owner")) { v_Owner.AssignValueQuietly(value["Owner"], "Owner"); }
        if (value.ContainsKey("Suchbegriff")) { v_Suchbegriff.AssignValueQuietly(value["Suchbegriff"], "Suchbegriff"); }
        if (value.ContainsKey("Abteilung")) { v_Abteilung.AssignValueQuietly(value["Abteilung"], "Abteilung"); }
        if (value.ContainsKey("AuchFremd")) { v_AuchFremd.AssignValueQuietly(value["AuchFremd"], "AuchFremd"); }
        if (value.ContainsKey("AuchAusgetretene")) { v_AuchAusgetretene.AssignValueQuietly(value["AuchAusgetretene"], "AuchAusgetretene"); }
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);
        AddUpdateAssignment(assignments, "Owner");
        AddUpdateAssignment(assignments, "Suchbegriff");
        AddUpdateAssignment(assignments, "Abteilung");
        AddUpdateAssignment(assignments, "AuchFremd");
        AddUpdateAssignment(assignments, "AuchAusgetretene");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);
        // References are written as their database Id, not as the object. An unsaved User or
        // Abteilung therefore contributes its Id, which may be null.
        AddDbParameter(parameters, "Owner", v_Owner.Id);
        AddDbParameter(parameters, "Suchbegriff", Suchbegriff);
        AddDbParameter(parameters, "Abteilung", v_Abteilung.Id);
        AddDbParameter(parameters, "AuchFremd", AuchFremd);
        AddDbParameter(parameters, "AuchAusgetretene", AuchAusgetretene);
    }

    /// Updates a few non-compositional attribute values from XML.
    /// <param name="node"></param>
    /// 
    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);
        StartQuietMode();
        try
        {
            // Child elements are applied in document order, and unknown names are skipped. An
            // element that appears twice is applied twice, so the last one wins.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                var text = childNode.InnerText;
                var loidText = childNode.Attributes?["Loid"]?.Value;
                switch (childNode.Name)
                {
                    case "Loid":
                        if (!string.IsNullOrEmpty(text))
                        {
                            // The Guid constructor throws on text that is not a Guid. The new Loid
                            // is written to the database straight away, because
                            // UpdateObjectInDatabase is called while the remaining child nodes are
                            // still unprocessed.
                            Loid = new Guid(text);
                            UpdateObjectInDatabase();
                        }
                        break;

                        case "Owner":
                            // Guid.Parse throws a FormatException on a malformed Loid attribute,
                            // which aborts the whole update. Quiet mode is still stopped by the
                            // finally block. A Loid that matches no User leaves Owner null.
                            Owner = string.IsNullOrEmpty(loidText) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidText));
                            break;

                        case "Suchbegriff":
                            Suchbegriff = text;
                            break;

                        case "Abteilung":
                            Abteilung = string.IsNullOrEmpty(loidText) ? null : ObjectByValue<Abteilung>("Loid", Guid.Parse(loidText));
                            // The name lookup runs whenever the Loid lookup gave null. That covers
                            // a missing or empty Loid attribute and also a Loid that matches no
                            // stored Abteilung. In both cases the element text is tried as the
                            // Name, so a readable name can stand in for the reference.
                            Abteilung ??= ObjectByValue<Abteilung>("Name", text);;
                            break;

                        case "AuchFremd":
                            // bool.Parse accepts only "True" or "False", in any letter case and
                            // with surrounding whitespace. Values such as "1" or "yes" throw. An
                            // empty element clears the flag to null instead of setting it to
                            // false.
                            AuchFremd = string.IsNullOrEmpty(text) ? null : bool.Parse(text);
                            break;

                        case "AuchAusgetretene":
                            AuchAusgetretene = string.IsNullOrEmpty(text) ? null : bool.Parse(text);
                            break;

                    default:
                        // ignored
                        break;
                }
            }
        }
        finally
        {
            StopQuietMode();
        }
    }
    #endregion

    #region ==================== XML ====================

    public override void WriteXml(XmlWriter writer)
    {
        base.WriteXml(writer);
        
        writer.WriteElement("Owner",Owner);
        
        writer.WriteElement("Suchbegriff",Suchbegriff);
        
        writer.WriteElement("Abteilung",Abteilung);
        
        writer.WriteElement("AuchFremd",AuchFremd);
        
        writer.WriteElement("AuchAusgetretene",AuchAusgetretene);
        
        // Anzeige is exported but never read back in UpdateFromXml, because it is derived.
        writer.WriteElement("Anzeige",Anzeige);
        
        // Materialized into an array before writing. A null list writes the element with no items.
        writer.WriteElement("Mitarbeiter", Mitarbeiter?.Select(x => x).ToArray());
        
    }
    # endregion

    # region ==================== JSON ====================

    /// Gets this object as the respective data object.
    /// 
    public DataObjects.VerwaltungVonMitarbeiter ToDataObject()
    {
        return new DataObjects.VerwaltungVonMitarbeiter
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
                Owner = Owner?.Loid,
                Suchbegriff = Suchbegriff,
                Abteilung = Abteilung?.Loid,
                AuchFremd = AuchFremd,
                AuchAusgetretene = AuchAusgetretene,
                Anzeige = Anzeige,
                Mitarbeiter = Mitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid!.Value).ToList(),
        };
    }

    /// Updates this business object from the given data object.
    /// <param name="from"></param>
    /// 
    public void UpdateFromDataObject(DataObjects.VerwaltungVonMitarbeiter from)
    {
        // Id and SortKey are not taken from the data object; only the fields below are. A Loid
        // that is null or unknown in the data object clears Owner or Abteilung to null.
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
            Owner = ObjectByLoid<User>(from.Owner);
            Suchbegriff = from.Suchbegriff;
            Abteilung = ObjectByLoid<Abteilung>(from.Abteilung);
            AuchFremd = from.AuchFremd;
            AuchAusgetretene = from.AuchAusgetretene;
    }
    #endregion

    #region ==================== Static ====================

    public static readonly string TableName = "VerwaltungVonMitarbeiter";

    /// <summary>
    /// Must stay in step with the columns in AddUpdateAssignments and with the keys read in
    /// UpdateObjectFromPersistentValues. A column that is missing in one of them is not loaded or
    /// not saved.
    /// </summary>
    public static readonly string[] ColumnNames = [
        "Id",
        "Loid",
        "CreatedOn",
        "UpdatedOn",
        "SortKey",
        "Owner",
        "Suchbegriff",
        "Abteilung",
        "AuchFremd",
        "AuchAusgetretene"
    ];

        public static readonly string[] AllColumnNames = [
                "Id",
                "Loid",
                "CreatedOn",
                "UpdatedOn",
                "SortKey",
                "Owner",
                "Suchbegriff",
                "Abteilung",
                "AuchFremd",
                "AuchAusgetretene"
        ];

        public static readonly string[] CompositionPropertyNames = [
        ];

        /// <summary>
        /// Empty, so this entity has no identifying attribute.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";

        public static string GetColumnNamesAsString(string prefix)
    {
        // For the prefix "x" this gives "x.[Id], x.[Loid], x.[CreatedOn], …", joined in the order
        // of ColumnNames. The select in AllObjects depends on that order matching the table.
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    /// <summary>
    /// Creates a new instance of this class. Use this instead of calling new directly.
    /// </summary>
    /// <returns>The new object</returns>
    public static VerwaltungVonMitarbeiter NewObject()
    {
        return Object.NewObject<VerwaltungVonMitarbeiter>();
    }
    
    public static IDictionary<string, int> KeyIdMap(string? inverseAttributeName = null, object? inverseAttributeTarget = null)
    {
        // A target that is not an Object yields a null Id, which is then looked up as a null
        // value.
        var inverseTargetId = (inverseAttributeTarget as Object)?.Id;
        // Without an inverse attribute name, every object is listed. Objects without an Id are
        // skipped. Keys are ToString plus the technical Id text, and ToDictionary throws if two
        // objects produce the same key.
        return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseTargetId))
            .Where(x => x.Id != null)
            .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.Value);
    }

    public static IList<VerwaltungVonMitarbeiter> AllObjects(DatabaseSettings? settings = null)
    {
        return AllObjects<VerwaltungVonMitarbeiter>(settings);
    }

    /// Gets up to ten objects from the database that match the given conditions.
    /// <param name="additionalJoins">Additional joins.</param>
    /// <param name="additionalConditions">Additional conditions.</param>
    /// <param name="knownUpTo"></param>
    /// <param name="knownUpToId"></param>
    /// <returns>The objects.</returns>
    public static IList<VerwaltungVonMitarbeiter> AllObjects(string? additionalJoins, string? additionalConditions,
        DateTime? knownUpTo, int? knownUpToId)
    {
        // Returns at most 10 rows, ordered by UpdatedOn and then Id. That ordering lets a caller
        // page on by passing the last seen UpdatedOn and Id as knownUpTo and knownUpToId.
        // additionalJoins and additionalConditions are pasted into the SQL text unchanged. Because
        // they follow "1=1", each condition must start with "and".
        var sql =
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
    x.Id asc";
        var result = ObjectsUsingSql<VerwaltungVonMitarbeiter>(sql);
        return result;
    }

    /// Gets an object from the database by its Id.
    /// <param name="id">The Id.</param>
    /// <param name="settings"></param>
    /// <returns>The object or null, if no object could be found.</returns>
    public static VerwaltungVonMitarbeiter? ObjectById(int? id, DatabaseSettings? settings = null)
    {
        return ObjectById<VerwaltungVonMitarbeiter>(id, settings);
    }

    /// Gets an object from the database by its Loid.
    /// <param name="loid">The Loid.</param>
    /// <param name="settings"></param>
    /// <returns>The object or null, if no object could be found.</returns>
    public static VerwaltungVonMitarbeiter? ObjectByLoid(Guid? loid, DatabaseSettings? settings = null)
    {
        return ObjectByLoid<VerwaltungVonMitarbeiter>(loid, settings);
    }
    
    public static VerwaltungVonMitarbeiter? OwnObject()
    {
        return OwnObject<VerwaltungVonMitarbeiter>();
    }

    /// <summary>
    /// Gets objects from the database using the lookup attribute.
    /// </summary>
    /// <param name="columnName">The lookup attribute.</param>
    /// <param name="value">The value of the lookup attribute</param>
    /// <returns>The objects found.</returns>
    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, bool? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    /// <summary>
    /// Gets objects from the database using the lookup attribute.
    /// </summary>
    /// <param name="columnName">The lookup attribute.</param>
    /// <param name="value">The value of the lookup attribute</param>
    /// <returns>The objects found.</returns>
    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, Guid? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    /// <summary>
    /// Gets objects from the database using the lookup attribute.
    /// </summary>
    /// <param name="columnName">The lookup attribute.</param>
    /// <param name="value">The value of the lookup attribute</param>
    /// <returns>The objects found.</returns>
    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, DateTime? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    /// <summary>
    /// Gets objects from the database using the lookup attribute.
    /// </summary>
    /// <param name="columnName">The lookup attribute.</param>
    /// <param name="value">The value of the lookup attribute</param>
    /// <returns>The objects found.</returns>
    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, int? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    /// <summary>
    /// Gets objects from the database using the lookup attribute.
    /// </summary>
    /// <param name="columnName">The lookup attribute.</param>
    /// <param name="value">The value of the lookup attribute</param>
    /// <returns>The objects found.</returns>
    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, decimal? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    public static IList<VerwaltungVonMitarbeiter> ObjectsByValue(string columnName, string? value)
    {
        return ObjectsByValue<VerwaltungVonMitarbeiter>(columnName, value);
    }

    public static IList<VerwaltungVonMitarbeiter> ObjectsUsingSql(string sql, DatabaseSettings? settings = null)
    {
        return ObjectsUsingSql<VerwaltungVonMitarbeiter>(sql, settings);
    }

    /// <summary>
    /// Builds a Sql SELECT statement to load objects by name using the LIKE operator.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string BuildSelectStatementUsingLike(string columnName, object? value)
    {
        // A value that is not a string becomes null in the LIKE condition.
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), new LikeCondition(columnName, value as string));
    }
    
    /// <summary>
    /// Builds a Sql SELECT statement to load objects by name using the equal operator.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string BuildSelectStatement(string columnName, object? value)
    {
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), new EqualCondition(new EqualColumn(columnName), value));
    }
    
    /// <summary>
    /// Builds a Sql SELECT statement to load objects using a condition
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    public static string BuildSelectStatement(SqlCondition condition)
    {
        // The cast selects the overload with a single order column, because a bare null would be
        // ambiguous.
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), condition, (OrderByColumn?)null);
    }
    
    /// <summary>
    /// Builds a Sql SELECT statement to load objects using a complex order by
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="orderByColumns"></param>
    /// <returns></returns>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns)
    {
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), condition, orderByColumns, null);
    }

    /// <summary>
    /// Builds a Sql SELECT statement to load objects with a name using a complex order by with a custom table name in Sql.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="orderByColumns"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn? orderByColumns, string? name)
    {
        // A single order column is wrapped in a one-element array. Null means no explicit
        // ordering.
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
    }

    /// <summary>
    /// Builds a Sql SELECT statement to load objects using a complex order by
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="orderByColumns"></param>
    /// <returns></returns>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns)
    {
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), condition, orderByColumns, null);
    }
        /// <summary>
    /// Builds a Sql SELECT statement to load objects using a complex order by with a custom table name in Sql.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="orderByColumns"></param>
    /// <param name="tableNameInSql"></param>
    /// <returns></returns>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string? tableNameInSql)
    {
        return BuildSelectStatement(typeof(VerwaltungVonMitarbeiter), condition, orderByColumns, tableNameInSql);
    }
    #endregion

}
