#pragma warning disable 1591

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantCast
// ReSharper disable ArrangeStaticMemberQualifier
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable ConditionIsAlwaysTrueOrFalse

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Metadata;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Panda.Objects.Objects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
  public abstract class AbwesenheitsartstypBase : Object
  {
    /// <summary>
    /// Returns the database table name.
    /// </summary>
    public override string DbTableName { get { return "Abwesenheitsartstyp"; } }

    /// <summary>
    /// Returns a string representation for the current object.
    /// </summary>
    public override string ToString()
    {
      // Falls back to the base representation while Bezeichnung is null, for example on a new
      // object.
      if (Bezeichnung != null) return Bezeichnung.ToString();
      return base.ToString();
    }

    /// <summary>
    /// Returns the number of composition objects (In case of a deep copy).
    /// </summary>
    public int GetCompositionObjectsCount()
    {
      // The object has no compositions, so a deep copy counts only itself.
      int count = 1;
      return count;
    }

    /// <summary>
    /// Creates a deep copy for the current object.
    /// </summary>
    public virtual void DeepCopyFrom(Abwesenheitsartstyp source, ProgressObserver progressObserver = null)
    {
      // Reported before copying so the observer counts this object even if the copy fails; source
      // may be null.
      progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

      base.DeepCopyFrom(source);

      // Quiet mode is active only for this class's own assignment, after the base class has copied
      // its values.
      StartQuietMode();

      try
      {
        // A null source copies a null Bezeichnung and does not throw.
        Bezeichnung = source?.Bezeichnung;
      }
      finally
      {
        StopQuietMode();
      }
    }

    /// <summary>
    /// Prefetches all values which are relevant key figures for the objects performance.
    /// </summary>
    public override void DeepLoad()
    {
      // Each property is read once so its value is loaded now rather than on first use; the locals
      // are never used.
      var start = DateTime.Now;
      base.DeepLoad();
      StartQuietMode();

      try
      {
        var id = Id;
        var loid = Loid;
        var createdOn = CreatedOn;
        var updatedOn = UpdatedOn;
        var sortKey = SortKey;
        var bezeichnung = Bezeichnung;
      }
      finally
      {
        StopQuietMode();
        // The duration is logged in the finally block, so it is recorded even when loading throws.
        Log.LogDuration(MethodBase.GetCurrentMethod(), start, ToString());
      }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    protected AbwesenheitsartstypBase() : base()
    {
      // The name passed in must match the column and dictionary key "Bezeichnung" used by the load
      // and update methods.
      v_Bezeichnung = new StringValue(this, "Bezeichnung");
    }

    /// <summary>
    /// Returns or sets the value of Bezeichnung.
    /// </summary>
    public string Bezeichnung
    {
      get { return v_Bezeichnung._Value; }
      set { v_Bezeichnung._Value = value; }
    }
    
    /// <summary>
    /// Returns the value container Bezeichnung.
    /// </summary>
    public StringValue v_Bezeichnung { get; }

    /// <summary>
    /// Clears the isAmended flags.
    /// </summary>
    public override void OnAmended()
    {
      base.OnAmended();
    }

    /// <summary>
    /// Returns if the object or one of its compositions has been changed.
    /// </summary>
    public override bool IsAmended()
    {
      if (base.IsAmended()) return true;
      // Bezeichnung is the only value of this class whose change counts as an amendment.
      if (v_Bezeichnung.IsAmended()) return true;
      return false;
    }

    /// <summary>
    /// Resets all values from their initial value.
    /// </summary>
    public override void ReinitValues()
    {
      base.ReinitValues();
      v_Bezeichnung.Reinit();
    }

    /// <summary>
    /// Resets all transient values.
    /// </summary>
    public override void ResetTransientValues()
    {
      base.ResetTransientValues();
    }

    /// <summary>
    /// Writes all single value compositions.
    /// </summary>
    protected override void WriteSingleValueCompositions()
    {
      base.WriteSingleValueCompositions();
    }

    /// <summary>
    /// Deletes all compositions.
    /// </summary>
    protected override void DeleteCompositions()
    {
      base.DeleteCompositions();
    }

    /// <summary>
    /// Refreshes all dynamic values.
    /// </summary>
    protected override void RefreshDynamicValues()
    {
      base.RefreshDynamicValues();
    }

    /// <summary>
    /// Updates this object from a dictionary containing the persistent attribute values.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
      base.UpdateObjectFromPersistentValues(value);

      // A missing key leaves Bezeichnung unchanged, so partial value sets are allowed.
      if (value.ContainsKey("Bezeichnung"))
      {
        // Assigned quietly, so loading from the database should not mark the value as amended.
        v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung");
      }
    }

    /// <summary>
    /// Adds the updated attributes to the assignments list.
    /// </summary>
    protected override void AddUpdateAssignments(List<string> assignments)
    {
      base.AddUpdateAssignments(assignments);
      // The assignment name here and the parameter name below must match, since both refer to the
      // same column.
      AddUpdateAssignment(assignments, "Bezeichnung");
    }

    /// <summary>
    /// Adds the updated attributes as SQL command parameters.
    /// </summary>
    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
      base.AddUpdateCommandParameters(parameters);
      AddDbParameter(parameters, "Bezeichnung", Bezeichnung);
    }

    /// <summary>
    /// Updates this object from a xml node.
    /// Elements that are not available remain unchanged.
    /// </summary>
    public override void UpdateFromXml(XmlNode node)
    {
      base.UpdateFromXml(node);

      // Quiet mode wraps the assignments, and the finally block ends it even if parsing throws.
      StartQuietMode();

      try
      {
      // Children with unknown names are ignored, and missing elements leave their property
      // unchanged.
      foreach (XmlNode childNode in node.ChildNodes)
      {
        var value = childNode.InnerText;
        // attributeLoid is read for every child, but no case here uses it.
        var attributeLoid = childNode.Attributes?["Loid"]?.Value;

        switch (childNode.Name)
        {
          case "Loid":
            // An empty Loid element clears the Loid; a non-empty one must parse as a Guid or the
            // constructor throws.
            Loid = string.IsNullOrEmpty(value) ? (Guid?)null : new Guid(value);
            // The new Loid is written to the database right away, not deferred until the rest of
            // the node has been read.
            UpdateObjectInDatabase();
            break;
          case "Bezeichnung":
            Bezeichnung = value;
            break;
        }
      }
      }
      finally
      {
        StopQuietMode();
      }
    }

    /// <summary>
    /// Writes node elements for all attributes an Xml writer.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
      base.WriteXml(writer);
      writer.WriteElement("Bezeichnung", Bezeichnung);
    }

    /// <summary>
    /// Returns the data object representing this object.
    /// </summary>
    public new DataObjects.Abwesenheitsartstyp ToDataObject()
    {
      return new DataObjects.Abwesenheitsartstyp()
      {
        Id = Id,
        Loid = Loid,
        CreatedOn = CreatedOn,
        UpdatedOn = UpdatedOn,
        SortKey = SortKey,
        Bezeichnung = Bezeichnung,
      };
    }

    /// <summary>
    /// Updates this object from a data object. 
    /// </summary>
    public void UpdateFromDataObject(DataObjects.Abwesenheitsartstyp from)
    {
      // Id and SortKey are not taken over from the data object, so this object keeps its own
      // values.
      Loid = from.Loid;
      CreatedOn = from.CreatedOn;
      UpdatedOn = from.UpdatedOn;
      Bezeichnung = from.Bezeichnung;
    }

    #region New

    /// <summary>
    /// Returns an instance of Abwesenheitsartstyp.Urlaub.
    /// </summary>
    public static Abwesenheitsartstyp Urlaub
    {
      // Each access runs a fresh lookup by this fixed Loid and returns null if no such row exists,
      // so the row must already be in the database.
      get { return Abwesenheitsartstyp.ObjectByLoid(new Guid("efcec559-fcfe-4915-a4a9-876027e97b41")); }
    }

    /// <summary>
    /// Returns an instance of Abwesenheitsartstyp.Krankheit.
    /// </summary>
    public static Abwesenheitsartstyp Krankheit
    {
      get { return Abwesenheitsartstyp.ObjectByLoid(new Guid("aefddc3e-dae0-4cf6-bcca-9452c4c902ab")); }
    }

    /// <summary>
    /// Returns an instance of Abwesenheitsartstyp.Sonstige.
    /// </summary>
    public static Abwesenheitsartstyp Sonstige
    {
      get { return Abwesenheitsartstyp.ObjectByLoid(new Guid("fc597028-e315-4c30-a728-11696cb7ff7f")); }
    }

    #endregion

    #region Helper Classes

    /// <summary>
    /// Returns the entity name.
    /// </summary>
    public override string EntityName { get { return "Abwesenheitsartstyp"; } }

    /// <summary>
    /// Returns the name of the mapped table.
    /// </summary>
    public static readonly string TableName = "Abwesenheitsartstyp";

    /// <summary>
    /// Returns the names of all of the mapped tables columns.
    /// </summary>
    public static readonly string[] ColumnNames = {
      "Id",
      "Loid",
      "CreatedOn",
      "UpdatedOn",
      "SortKey",
      "Bezeichnung"
    };
    
    /// <summary>
    /// Returns the names of all columns, including Id.
    /// </summary>
    public static readonly string[] AllColumnNames = {
      "Id",
      "Loid",
      "CreatedOn",
      "UpdatedOn",
      "SortKey",
      "Bezeichnung"
    };

    /// <summary>
    /// Returns the names of all properties that are compositions.
    /// </summary>
    public static readonly string[] CompositionPropertyNames = {
    };

    /// <summary>
    /// Returns a comma separated list of columns names.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix)
    {
      // Example: prefix "x" gives x.[Id], x.[Loid], and so on through x.[Bezeichnung].
      return StringListExtension.ToCommaSeparatedString(Abwesenheitsartstyp.ColumnNames.Select(name => prefix + ".[" + name + "]"));
    }

    /// <summary>
    /// Returns the name of the attribute identifying an object.
    /// </summary>
    public static readonly string IdentifyingAttributeName = "Bezeichnung";
      /// <summary>
      /// Create a new Abwesenheitsartstyp object. This object is not persisted until SaveChanges is called.
      /// </summary>
      /// <returns>new Abwesenheitsartstyp object</returns>
      public new static Abwesenheitsartstyp NewObject()
      {
        return NewObject<Abwesenheitsartstyp>();
      }


    /// <summary>
    /// Returns a key value pair list containing the Bezeichnung as key 
    /// and the Id as value. This list is useful for editors where one
    /// master object relates to several detail objects. To provide a selection
    /// combo box edit masks request a translation of the raw Id to a more meanigful
    /// Bezeichnung. Because this is a n:1 mapping the relationship is implicit.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
      var targetId = (inverseAttributeTarget as Object)?.Id;

      // With no inverse attribute name every row is listed; otherwise only rows whose column
      // equals the target's Id, which is null when the target is not an Object.
      return (string.IsNullOrEmpty(inverseAttributeName) ? Abwesenheitsartstyp.AllObjects() : Abwesenheitsartstyp.ObjectsByValue(inverseAttributeName, targetId))
      .Where(x => x.Id.HasValue)
      .ToDictionary(
        x => x.ToString() + " " + x.v_Id.ToTechnicalString(),
        x=> x.Id ?? 0
      );
    }

    #endregion

    #region Find, FindFirst and FindAll
    
    /// <summary>
    /// Returns a list of all objects.
    /// </summary>
    public static IList<Abwesenheitsartstyp> AllObjects(DatabaseSettings settings = null)
    {
      return AllObjects<Abwesenheitsartstyp>(settings);
    }

    /// <summary>
    /// Returns a list of objects updated since the last known state up to the threshold.
    /// </summary>
    public static IList<Abwesenheitsartstyp> AllObjects(
      string additionalJoins,
      string additionalConditions,
      DateTime? knownUpTo,
      int? knownUpToId
    )
    {
      // Fetches one page of at most 10 rows; the order by UpdatedOn then Id makes the paging
      // stable, so a caller passes the last row's UpdatedOn and Id as knownUpTo/knownUpToId to get
      // the next page. additionalJoins and additionalConditions are pasted into the SQL text
      // unchanged, so conditions must start with "and".
      var command = $@"select top 10
    {Abwesenheitsartstyp.GetColumnNamesAsString("x")} 
from 
    {Abwesenheitsartstyp.TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc";

      return ObjectsUsingSql<Abwesenheitsartstyp>(command);
    }

    /// <summary>
    /// Returns the object with the specified Id if found, otherwise null.
    /// </summary>
    public static Abwesenheitsartstyp ObjectById(int? id, DatabaseSettings settings = null)
    {
      return ObjectById<Abwesenheitsartstyp>(id, settings);
    }

    /// <summary>
    /// Returns the object with the specified loid if found, otherwise null.
    /// </summary>
    public static Abwesenheitsartstyp ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
      return ObjectByLoid<Abwesenheitsartstyp>(loid, settings);
    }

    /// <summary>
    /// Returns an empty object.
    /// </summary>
    public static Abwesenheitsartstyp OwnObject()
    {
      return OwnObject<Abwesenheitsartstyp>();
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, bool? value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, Guid? value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, DateTime? value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, Int32? value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, Decimal? value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns a list of objects having a specific value.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsByValue(string columnName, string value)
    {
      return ObjectsByValue<Abwesenheitsartstyp>(columnName, value);
    }

    /// <summary>
    /// Returns all objects matching SQL.
    /// </summary>
    public static IList<Abwesenheitsartstyp> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
      return ObjectsUsingSql<Abwesenheitsartstyp>(sql, settings);
    }

    /// <summary>
    /// Builds a select SQL statement using LIKE %value%.
    /// </summary>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
      var t = typeof(Abwesenheitsartstyp);

      // A value that is not a string becomes null for the LIKE condition.
      return BuildSelectStatement(t,
       new LikeCondition(columnName, value as string));
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(string columnName, object value)
    {
      var t = typeof(Abwesenheitsartstyp);

      return BuildSelectStatement(t, 
       new EqualCondition(new EqualColumn(columnName), value));
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition)
    {
      var t = typeof(Abwesenheitsartstyp);
      // The overloads differ only in which arguments are passed on; an absent order becomes null
      // and an absent name becomes null.
      return BuildSelectStatement(t, condition, (OrderByColumn)null, false);
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
      var t = typeof(Abwesenheitsartstyp);
      return BuildSelectStatement(t, condition, orderByColumns, (string)null);
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
      var t = typeof(Abwesenheitsartstyp);
      // A single order column is wrapped in a one-element array; null stays null rather than
      // becoming an empty array.
      return BuildSelectStatement(t, condition, orderByColumns == null ? null : new OrderByColumn[] {orderByColumns}, name);
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
      var t = typeof(Abwesenheitsartstyp);
      return BuildSelectStatement(t, condition, orderByColumns);
    }

    /// <summary>
    /// Builds a select SQL statement.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
      var t = typeof(Abwesenheitsartstyp);
      return BuildSelectStatement(t, condition, orderByColumns, tableNameInSql);
    }

    #endregion
  }
}
