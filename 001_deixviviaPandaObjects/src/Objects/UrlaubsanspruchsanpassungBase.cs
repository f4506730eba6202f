/*
 * Maps rows of the Urlaubsanspruchsanpassung table to an object with a Mitarbeiter reference, a
 * valid-from date, a day count and a remark, each held in a value wrapper built in the
 * constructor. Values come in from persisted dictionaries, XML, data objects or deep copies. They
 * go out as update assignments with DB parameters, as XML elements or as data objects, and the
 * same column-name strings tie these paths together. Amendment checks, reinitialization and
 * refresh run through the base class first, then each wrapper, and reach into the referenced
 * Mitarbeiter. Static helpers pass to the generic base lookups with this type filled in.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Panda.Objects.DataObjects;

namespace de.ixvivia.Panda.Objects.Objects;

public abstract class UrlaubsanspruchsanpassungBase: de.ixvivia.Charis.Objects.Abstract.Object
{
    public static readonly string TableName = "Urlaubsanspruchsanpassung";

    /// <summary>
    /// GetColumnNamesAsString builds its select list from this array, so a column left out here is
    /// not read by the top-10 query in AllObjects.
    /// </summary>
    public static readonly string[] ColumnNames = [
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "GültigAb", "Tage", "Bemerkung"
    ];

    public static readonly string[] AllColumnNames = [
            "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Mitarbeiter", "GültigAb", "Tage", "Bemerkung"
    ];

    public static readonly string[] CompositionPropertyNames = [
        ];

    public override string DbTableName => "Urlaubsanspruchsanpassung";

    public int GetCompositionObjectsCount() => 1;

    /// <summary>
    /// Copies the three plain-value attributes after the base copy; the Mitarbeiter reference is
    /// not assigned by this method. A null source sets all three to null, because each
    /// null-conditional read yields null.
    /// </summary>
    public virtual void DeepCopyFrom(Urlaubsanspruchsanpassung source, ProgressObserver progressObserver = null)
    {
        progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

        base.DeepCopyFrom(source);

        StartQuietMode();
        // The finally block makes StopQuietMode run even if an assignment throws, so quiet mode is
        // not left switched on.
        try
        {
            GültigAb = source?.GültigAb;
            Tage = source?.Tage;
            Bemerkung = source?.Bemerkung;
        }
        finally
        {
            StopQuietMode();
        }
    }

    public override void DeepLoad()
    {
        // The time is taken before base.DeepLoad, so the logged duration covers the base load as
        // well as the reads below.
        var time = DateTime.Now;

        base.DeepLoad();

        StartQuietMode();
        try
        {
            // Each property is read and the result discarded, so that every getter runs once while
            // quiet mode is on.
            _ = Id;
            _ = Loid;
            _ = CreatedOn;
            _ = UpdatedOn;
            _ = SortKey;
            _ = Mitarbeiter;
            _ = GültigAb;
            _ = Tage;
            _ = Bemerkung;

        }
        finally
        {
            StopQuietMode();
            Log.LogDuration(MethodBase.GetCurrentMethod(), time, this.ToString());
        }
    }

    protected UrlaubsanspruchsanpassungBase()
    {
        // The name given to each wrapper matches the key used in UpdateObjectFromPersistentValues,
        // AddUpdateAssignment and AddDbParameter; renaming one without the others splits these
        // paths.
        v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
        v_GültigAb = new DateValue(this, "GültigAb");
        v_Tage = new RealValue(this, "Tage");
        v_Bemerkung = new StringValue(this, "Bemerkung");
    }

    #region Mitarbeiter

    // Attribut für Mitarbeiter
    public Mitarbeiter Mitarbeiter
    {
        get => v_Mitarbeiter._Value;
        set
        {
            // Unlike the other setters, this one skips the assignment when the new reference
            // equals the current one.
            if (!Equals(v_Mitarbeiter._Value, value))
            {
                v_Mitarbeiter._Value = value;
            }
        }
    }

    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }
    #endregion Mitarbeiter

    #region GültigAb

    // Attribut für GültigAb
    public DateTime? GültigAb
    {
        get => v_GültigAb._Value;
        set => v_GültigAb._Value = value;
    }

    public DateValue v_GültigAb { get; }
    #endregion GültigAb

    #region Tage

    // Attribut für Tage
    public decimal? Tage
    {
        get => v_Tage._Value;
        set => v_Tage._Value = value;
    }

    public RealValue v_Tage { get; }
    #endregion Tage

    #region Bemerkung

    // Attribut für Bemerkung
    public string Bemerkung
    {
        get => v_Bemerkung._Value;
        set => v_Bemerkung._Value = value;
    }

    public StringValue v_Bemerkung { get; }
    #endregion Bemerkung

    public override void OnAmended()
    {
        base.OnAmended();

        // Amendment is passed on to the referenced Mitarbeiter when one is set; a null reference
        // is skipped.
        Mitarbeiter?.OnAmended();
    }

    public override bool IsAmended()
    {
        // Returns at the first amended part, in order: base, Mitarbeiter, GültigAb, Tage,
        // Bemerkung.
        if (base.IsAmended())
            return true;

        if (v_Mitarbeiter.IsAmended())
            return true;

        if (v_GültigAb.IsAmended())
            return true;

        if (v_Tage.IsAmended())
            return true;

        if (v_Bemerkung.IsAmended())
            return true;

        return false;
    }

    public override void ReinitValues()
    {
        base.ReinitValues();

        v_Mitarbeiter.Reinit();
        v_GültigAb.Reinit();
        v_Tage.Reinit();
        v_Bemerkung.Reinit();
    }

    /// <summary>
    /// No own composition properties are listed, so this and the next two overrides run only the
    /// base behavior.
    /// </summary>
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

        // Reloads the referenced Mitarbeiter too, so a refreshed object does not keep a stale
        // employee.
        Mitarbeiter?.Refresh();
    }

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
        base.UpdateObjectFromPersistentValues(value);

        // Only keys present in the dictionary are assigned; for example, a dictionary holding only
        // "Tage" changes v_Tage and leaves the other three values as they were. A key present with
        // a null value is still assigned.
        if (value.ContainsKey("Mitarbeiter"))
        {
            v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
        }

        if (value.ContainsKey("GültigAb"))
        {
            v_GültigAb.AssignValueQuietly(value["GültigAb"], "GültigAb");
        }

        if (value.ContainsKey("Tage"))
        {
            v_Tage.AssignValueQuietly(value["Tage"], "Tage");
        }

        if (value.ContainsKey("Bemerkung"))
        {
            v_Bemerkung.AssignValueQuietly(value["Bemerkung"], "Bemerkung");
        }
    }


    protected override void AddUpdateAssignments(List<string> assignments)
    {
        base.AddUpdateAssignments(assignments);

        AddUpdateAssignment(assignments, "Mitarbeiter");
        AddUpdateAssignment(assignments, "GültigAb");
        AddUpdateAssignment(assignments, "Tage");
        AddUpdateAssignment(assignments, "Bemerkung");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
        base.AddUpdateCommandParameters(parameters);

        // The reference is written as the wrapper's Id, the foreign key, not as the Mitarbeiter
        // object.
        AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
        AddDbParameter(parameters, "GültigAb", GültigAb);
        AddDbParameter(parameters, "Tage", Tage);
        AddDbParameter(parameters, "Bemerkung", Bemerkung);
    }

    public override void UpdateFromXml(XmlNode node)
    {
        base.UpdateFromXml(node);

        StartQuietMode();
        try
        {
            // Child elements with names not matched below are ignored; an element that appears
            // twice is applied twice, and the later value wins.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                var value = childNode.InnerText;
                var loid = childNode.Attributes?["Loid"]?.Value;
                switch (childNode.Name)
                {
                    case "Loid":
                        // An empty Loid element leaves the current Loid unchanged instead of
                        // clearing it.
                        if (!string.IsNullOrEmpty(value))
                        {
                            Loid = new Guid(value);
                        }
                        break;
                    case "Mitarbeiter":
                        // A Loid attribute takes priority and is looked up by Loid (Guid.Parse
                        // throws on a malformed one); otherwise the inner text is matched against
                        // the Anzeige column.
                        Mitarbeiter = !string.IsNullOrEmpty(loid) ? ObjectByLoid<Mitarbeiter>(Guid.Parse(loid)) : ObjectByValue<Mitarbeiter>("Anzeige", value);
                        break;
                    case "GültigAb":
                        // An empty element gives null; parsing uses the invariant culture, so the
                        // text must not depend on the machine's locale.
                        GültigAb = !string.IsNullOrEmpty(value) ? DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : null;
                        break;
                    case "Tage":
                        // Parsed with the invariant culture: "1.5" gives 1.5, while "1,5" gives 15
                        // because the comma is read as a thousands separator; empty text gives
                        // null.
                        Tage = !string.IsNullOrEmpty(value) ? decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : null;
                        break;
                    case "Bemerkung":
                        // The raw inner text is stored, so an empty element yields an empty
                        // string, not null.
                        Bemerkung = value;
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

        // The elements are written after the base elements, with the names UpdateFromXml matches,
        // so the output can be read back by that method.
        writer.WriteElement("Mitarbeiter", Mitarbeiter);

        writer.WriteElement("GültigAb", GültigAb);

        writer.WriteElement("Tage", Tage);

        writer.WriteElement("Bemerkung", Bemerkung);
    }

    public DataObjects.Urlaubsanspruchsanpassung ToDataObject()
    {
        return new DataObjects.Urlaubsanspruchsanpassung
        {
            Id = Id,
            Loid = Loid,
            CreatedOn = CreatedOn,
            UpdatedOn = UpdatedOn,
            SortKey = SortKey,
            Mitarbeiter = Mitarbeiter?.Loid,
            GültigAb = GültigAb,
            Tage = Tage,
            Bemerkung = Bemerkung,
        };
    }

    public void UpdateFromDataObject(DataObjects.Urlaubsanspruchsanpassung from)
    {
        // Id and SortKey are not taken from the data object; the Mitarbeiter is looked up again by
        // Loid. A null argument throws on the first access.
        Loid = from.Loid;
        CreatedOn = from.CreatedOn;
        UpdatedOn = from.UpdatedOn;
        Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
        GültigAb = from.GültigAb;
        Tage = from.Tage;
        Bemerkung = from.Bemerkung;
    }

    #region Static methods

    public override string EntityName => nameof(Urlaubsanspruchsanpassung);

    public static string GetColumnNamesAsString(string prefix)
    {
        // Qualifies every column with the prefix and brackets, e.g. prefix "x" yields "x.[Id]",
        // "x.[Loid]" and so on, joined by ToCommaSeparatedString.
        return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    public static Urlaubsanspruchsanpassung NewObject()
    {
        return NewObject<Urlaubsanspruchsanpassung>();
    }



    /// <summary>
    /// With no inverse attribute name, all objects are mapped; otherwise only those whose named
    /// column equals the target's Id. A target that is not an Object gives a null Id.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null,object inverseAttributeTarget = null)
    {
        var inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;

        return
            (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<Urlaubsanspruchsanpassung>() : ObjectsByValue<Urlaubsanspruchsanpassung>(inverseAttributeName, value: inverseAttributeTargetId))
            .Where(x => x.Id != null)
            .ToDictionary(
                x => $"{x} {x.v_Id.ToTechnicalString()}",
                x => x.Id.GetValueOrDefault());
    }


    public static IList<Urlaubsanspruchsanpassung> AllObjects(DatabaseSettings settings = null)
    {
        return AllObjects<Urlaubsanspruchsanpassung>(settings);
    }

    /// <summary>
    /// Returns at most ten rows ordered by UpdatedOn, then Id, so a caller can pass the last row's
    /// values as knownUpTo and knownUpToId to get the next batch.
    /// </summary>
    public static IList<Urlaubsanspruchsanpassung> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
        // The joins and conditions are inserted verbatim; "1=1" lets additionalConditions start
        // with "and" even when nothing precedes it.
        var sql =
            $"""
            select top 10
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
                x.Id asc
            """;
        return ObjectsUsingSql<Urlaubsanspruchsanpassung>(sql);
    }

    public static Urlaubsanspruchsanpassung ObjectById(int? id, DatabaseSettings settings = null)
    {
        return ObjectById<Urlaubsanspruchsanpassung>(id, settings);
    }

    public static Urlaubsanspruchsanpassung ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
        return ObjectByLoid<Urlaubsanspruchsanpassung>(loid, settings);
    }

    public static Urlaubsanspruchsanpassung OwnObject()
    {
        return OwnObject<Urlaubsanspruchsanpassung>();
    }

    /// <summary>
    /// Each overload fixes the value's type, so the generic lookup gets a typed value rather than
    /// an object.
    /// </summary>
    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, bool? value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, Guid? value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, DateTime? value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, int? value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, decimal? value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsByValue(string columnName, string value)
    {
        return ObjectsByValue<Urlaubsanspruchsanpassung>(columnName, value);
    }

    public static IList<Urlaubsanspruchsanpassung> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
        return ObjectsUsingSql<Urlaubsanspruchsanpassung>(sql, settings);
    }

    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
        // A value that is not a string becomes null in the LIKE condition.
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), new LikeCondition(columnName, value as string));
    }

    public static string BuildSelectStatement(string columnName, object value)
    {
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), new EqualCondition(new EqualColumn(columnName), value));
    }

    public static string BuildSelectStatement(SqlCondition condition)
    {
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), condition, (OrderByColumn)null);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
        return BuildSelectStatement(typeof(Urlaubsanspruchsanpassung), condition, orderByColumns, null);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
        // A single order column is wrapped in a one-element list; a null column stays null rather
        // than becoming an empty list.
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), condition, orderByColumns == null ? null : [orderByColumns], name);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), condition, orderByColumns);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
        return BuildSelectStatement(typeof (Urlaubsanspruchsanpassung), condition, orderByColumns, tableNameInSql);
    }

    public static readonly string IdentifyingAttributeName = "";
    #endregion
}
