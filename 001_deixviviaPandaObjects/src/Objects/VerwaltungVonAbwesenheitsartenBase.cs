/*
 * Defines an abstract persisted object that holds one Owner reference to a User and exposes a
 * lazily loaded list of Abwesenheitsart objects, built on the Charis Object base. Values come in
 * from database rows through UpdateObjectFromPersistentValues, from XML through UpdateFromXml, or
 * from the DataObjects counterpart. They go out through the update-assignment and parameter hooks,
 * WriteXml and ToDataObject. Most overrides call the base first and then handle Owner, so Id,
 * Loid, the timestamps and SortKey are left to the base class. Static helpers wrap the generic
 * base queries with the concrete VerwaltungVonAbwesenheitsarten type.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
  using System;
  using System.Collections.Generic;
  using System.Data.Common;
  using System.Linq;
  using System.Xml;

  using de.ixvivia.Charis.Conf;
  using de.ixvivia.Charis.Conf.Pool;
  using de.ixvivia.Charis.Conf.Tracing;
  using de.ixvivia.Charis.Interfaces;
  using de.ixvivia.Charis.Objects;
  using de.ixvivia.Charis.Objects.Abstract;
  using de.ixvivia.Charis.Objects.SqlHelper;
  using de.ixvivia.Charis.Objects.Values;
  using de.ixvivia.Charis.Tools;
  using de.ixvivia.Panda.Objects.DataObjects;

  using Object = de.ixvivia.Charis.Objects.Abstract.Object;

  public abstract class VerwaltungVonAbwesenheitsartenBase : Object
  {
    #region Constants
    public static readonly string TableName = "VerwaltungVonAbwesenheitsarten";

    /// <summary>
    /// These are the columns GetColumnNamesAsString puts into a select list, so the hand-written
    /// query in AllObjects reads exactly these six; the Owner column holds the User's Id, as
    /// written by AddUpdateCommandParameters.
    /// </summary>
    public static readonly string[] ColumnNames = new string[]
    {
      "Id",
      "Loid",
      "CreatedOn",
      "UpdatedOn",
      "SortKey",
      "Owner"
    };

    /// <summary>
    /// Holds the same six columns as ColumnNames.
    /// </summary>
    public static readonly string[] AllColumnNames = new string[]
    {
      "Id",
      "Loid",
      "CreatedOn",
      "UpdatedOn",
      "SortKey",
      "Owner"
    };

    /// <summary>
    /// Empty, because this object declares no composition properties.
    /// </summary>
    public static readonly string[] CompositionPropertyNames = new string[]
    {
    };

    public static readonly string IdentifyingAttributeName = "";
  #endregion

  #region Fields
  /// <summary>
  /// Backing cache for Abwesenheitsarten; null means not yet loaded, and RefreshDynamicValues sets
  /// it back to null.
  /// </summary>
  protected IList<Abwesenheitsart> abwesenheitsarten;

  #endregion
  #region Instance created on this side
  /// <summary>
  /// v_Owner is a get-only property, so it can only be assigned here, and every later Owner get or
  /// set relies on this wrapper existing.
  /// </summary>
  protected VerwaltungVonAbwesenheitsartenBase()
  {
  v_Owner = new ReferenceByIdValue<User>(this, "Owner");
  }

  #endregion
  #region Gedaechtnix-Methods
  public override string DbTableName => "VerwaltungVonAbwesenheitsarten";

  /// <summary>
  /// Only the attribute name "Abwesenheitsarten" yields a new Abwesenheitsart; any other name, such
  /// as "Owner", returns null, and the new object is not added to the cached list here.
  /// </summary>
  public override Object AddObjectFor(string attributeName)
  {
    switch (attributeName)
    {
      case "Abwesenheitsarten":
        return NewObject<Abwesenheitsart>();
    }
    return null;
  }

  /// <summary>
  /// This and the next four commands pass the selected-row operation on the "Abwesenheitsarten"
  /// attribute to the administration object, and each returns null.
  /// </summary>
  public virtual string AbwesenheitsartAusAbwesenheitsartenÖffnen(IObjectAdministration admin)
  {
    admin.ActivateSelectedRow("Abwesenheitsarten");
    return null;
  }

  public virtual string AbwesenheitsartInAbwesenheitsartenAnlegen(IObjectAdministration admin)
  {
    admin.AddRow("Abwesenheitsarten", true);
    return null;
  }

  public virtual string AbwesenheitsartAusAbwesenheitsartenLöschen(IObjectAdministration admin)
  {
    admin.DeleteSelectedRow("Abwesenheitsarten");
    return null;
  }

  public virtual string AbwesenheitsartAusAbwesenheitsartenNachOben(IObjectAdministration admin)
  {
    admin.MoveUpSelectedRow("Abwesenheitsarten");
    return null;
  }

  public virtual string AbwesenheitsartAusAbwesenheitsartenNachUnten(IObjectAdministration admin)
  {
    admin.MoveDownSelectedRow("Abwesenheitsarten");
    return null;
  }

  public int GetCompositionObjectsCount()
  {
    return 1;
  }

  /// <summary>
  /// The progress step is counted before copying and is labelled with the source's ToString; the
  /// Owner assignment runs in quiet mode, and the finally block ends quiet mode even if the
  /// assignment throws.
  /// </summary>
  public virtual void DeepCopyFrom(VerwaltungVonAbwesenheitsarten source, ProgressObserver progressObserver = null)
  {
    progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
    base.DeepCopyFrom(source);
    StartQuietMode();
    try
    {
      // Copy Attributes
      this.Owner = source?.Owner;
    }
    finally
    {
      StopQuietMode();
    }
  }

  public override void DeepLoad()
  {
    // Start time for the duration logged in the finally block; no duration is logged if
    // base.DeepLoad throws, because that call comes before the try.
    var x = DateTime.Now;
    base.DeepLoad();
    StartQuietMode();
    try
    {
        if (Id == null) { }
        if (Loid == null) { }
        if (CreatedOn == null) { }
        if (UpdatedOn == null) { }
        if (SortKey == null) { }
        if (Owner == null) { }
    }
    finally
    {
      StopQuietMode();
      // Refers to this DeepLoad method, so the logged duration is recorded against it together
      // with this object's ToString.
      var methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
      if (methodInfo != null)
      {
        Tracing.Log.LogDuration(methodInfo, x, ToString());
      }
    }
  }
  #endregion
  #region Voreigenschaften

    #region Owner
    /// <summary>
    /// The setter writes only when the new value differs by object.Equals, so assigning an equal
    /// User, or null when the owner is already null, leaves v_Owner untouched.
    /// </summary>
    public User Owner
    {
      get
      {
        return v_Owner._Value;
      }

      set
      {
        if (!Equals(v_Owner._Value, value))
        {
          v_Owner._Value = value;
        }
      }
    }

    /// <summary>
    /// Gives id-level access to Owner: AddUpdateCommandParameters reads v_Owner.Id, and
    /// UpdateObjectFromPersistentValues assigns the raw column value to it.
    /// </summary>
    public ReferenceByIdValue<User> v_Owner { get; }

    #endregion
  #endregion

  #region Kindlisten

  /// <summary>
  /// The first access runs AbwesenheitsartBase.AllObjects with this object's DbSettings, which
  /// returns all Abwesenheitsart objects and not only ones linked to this object; later accesses
  /// return the cached list until RefreshDynamicValues clears it. WriteXml and ToDataObject both
  /// read this property, so they can trigger the load.
  /// </summary>
  public IList<Abwesenheitsart> Abwesenheitsarten
  {
    get
    {
      return abwesenheitsarten ?? (abwesenheitsarten = AbwesenheitsartBase.AllObjects(DbSettings));
    }
  }
  #endregion
  #region Amendment
  public override void OnAmended()
  {
    base.OnAmended();
  }

  /// <summary>
  /// Returns true if either the base values or the Owner wrapper report a change; the
  /// Abwesenheitsarten list is not taken into account.
  /// </summary>
  public override bool IsAmended()
  {
    if (base.IsAmended()) { return true; }
    if (v_Owner.IsAmended()) { return true; }

    return false;
  }

  public override void ReinitValues()
  {
    base.ReinitValues();

    v_Owner.Reinit();
  }
  #endregion
  #region Synchronization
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
    // Clearing the cache makes the next Abwesenheitsarten access query the database again.
    this.abwesenheitsarten = null;
  }

  protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
  {
    base.UpdateObjectFromPersistentValues(value);

    // Owner changes only when the row dictionary has an "Owner" key, so a partial dictionary
    // leaves the current owner as it is; the value is assigned quietly.
    if (value.ContainsKey("Owner")) { v_Owner.AssignValueQuietly(value["Owner"], "Owner"); }
  }

  protected override void AddUpdateAssignments(List<string> assignments)
  {
    base.AddUpdateAssignments(assignments);

    // Must stay in step with AddUpdateCommandParameters, which supplies the matching "Owner"
    // parameter.
    AddUpdateAssignment(assignments, "Owner");
  }

  protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
  {
    base.AddUpdateCommandParameters(parameters);

    // Passes the owner's Id rather than the User object, so the column stores the referenced row's
    // Id.
    AddDbParameter(parameters, "Owner", this.v_Owner.Id);
  }

  public override void UpdateFromXml(XmlNode node)
  {
    base.UpdateFromXml(node);
    StartQuietMode();
    try
    {
      foreach (XmlNode child in node.ChildNodes)
      {
        var value = child.InnerText;
        var loid = child.Attributes?["Loid"]?.Value;
        switch (child.Name)
        {
          // Loid is taken from the element text, with empty text giving null, and the object is
          // written to the database straight away, inside quiet mode.
          case "Loid": Loid = string.IsNullOrEmpty(value) ? default(Guid?) : new Guid(value); UpdateObjectInDatabase(); break;
          // The owner comes from the element's Loid attribute, not its text. A missing or empty
          // attribute clears Owner; otherwise the User is looked up by Loid, and Guid.Parse throws
          // on a malformed value. Element names other than Loid and Owner are ignored.
          case "Owner": Owner = string.IsNullOrEmpty(loid) ? null : ObjectByValue<User>("Loid", (Guid?)Guid.Parse(loid)); break;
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
    // Reading Abwesenheitsarten here loads the list if it is not cached yet.
    writer.WriteElement("Abwesenheitsarten", this.Abwesenheitsarten?.Select(x => (Object)x).ToArray());
  }
  #endregion
  #region to data Object
  /// <summary>
  /// Owner becomes the User's Loid, or null when there is no owner. List elements without a Loid
  /// are dropped, so three Abwesenheitsart objects with one lacking a Loid give two Guids.
  /// </summary>
  public DataObjects.VerwaltungVonAbwesenheitsarten ToDataObject()
  {
    var result = new DataObjects.VerwaltungVonAbwesenheitsarten
    {
      Id = this.Id,
      Loid = this.Loid,
      CreatedOn = this.CreatedOn,
      UpdatedOn = this.UpdatedOn,
      SortKey = this.SortKey,
          
      Owner = this.Owner?.Loid,
      Abwesenheitsarten = this.Abwesenheitsarten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList()
    };
    return result;
  }

  /// <summary>
  /// Only Loid, the two timestamps and Owner are taken over. Id, SortKey and Abwesenheitsarten stay
  /// unchanged, and Owner is found by the incoming Loid.
  /// </summary>
  public void UpdateFromDataObject(DataObjects.VerwaltungVonAbwesenheitsarten from)
  {
    Loid = from.Loid;
    CreatedOn = from.CreatedOn;
    UpdatedOn = from.UpdatedOn;

    Owner = Object.ObjectByLoid<User>(from.Owner);
  }
  #endregion

  #region entity name
  public override string EntityName => "Verwaltung von Abwesenheitsarten";
  #endregion

  #region static methods

  #region sql and value access

  /// <summary>
  /// Produces one bracketed, prefixed entry per ColumnNames item; for example, prefix "x" gives
  /// x.[Id], x.[Loid] and so on through x.[Owner].
  /// </summary>
  public static string GetColumnNamesAsString(string prefix)
  {
    return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
  }

  public static VerwaltungVonAbwesenheitsarten NewObject()
  {
    return NewObject<VerwaltungVonAbwesenheitsarten>();
  }

  public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
  {
    // A null target, or one that is not an Object, gives a null id, which ObjectsByValue then uses
    // as the filter value.
    int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
    // Objects without an Id are skipped. Each key is the object's ToString followed by a space and
    // its technical Id string, and ToDictionary throws if two objects produce the same key.
    return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<VerwaltungVonAbwesenheitsarten>() : ObjectsByValue<VerwaltungVonAbwesenheitsarten>(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id != null).ToDictionary(x => (string)$"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
  }

  public static IList<VerwaltungVonAbwesenheitsarten> AllObjects(DatabaseSettings settings = null)
  {
    return AllObjects<VerwaltungVonAbwesenheitsarten>(settings);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
  {
    // Returns at most 10 rows from alias x, ordered by UpdatedOn and then Id. additionalJoins and
    // additionalConditions are spliced in as raw SQL after the from clause and after 1=1, so each
    // condition must start with its own connective, such as and.
    return ObjectsUsingSql<VerwaltungVonAbwesenheitsarten>($"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
  }

  public static VerwaltungVonAbwesenheitsarten ObjectById(int? id, DatabaseSettings settings = null)
  {
    return ObjectById<VerwaltungVonAbwesenheitsarten>(id, settings);
  }

  public static VerwaltungVonAbwesenheitsarten ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
  {
    return ObjectByLoid<VerwaltungVonAbwesenheitsarten>(loid, settings);
  }

  public static VerwaltungVonAbwesenheitsarten OwnObject()
  {
    return OwnObject<VerwaltungVonAbwesenheitsarten>();
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, bool? value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, Guid? value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, DateTime? value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, int? value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, decimal? value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsByValue(string columnName, string value)
  {
    return ObjectsByValue<VerwaltungVonAbwesenheitsarten>(columnName, value);
  }

  public static IList<VerwaltungVonAbwesenheitsarten> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
  {
    return ObjectsUsingSql<VerwaltungVonAbwesenheitsarten>(sql, settings);
  }

  public static string BuildSelectStatementUsingLike(string columnName, object value)
  {
    // A value that is not a string reaches LikeCondition as null because of the as cast.
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), new LikeCondition(columnName, value as string));
  }

  public static string BuildSelectStatement(string columnName, object value)
  {
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), new EqualCondition(new EqualColumn(columnName), value));
  }

  public static string BuildSelectStatement(SqlCondition condition)
  {
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), condition);
  }

  public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
  {
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), condition, orderByColumns);
  }

  public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
  {
    // A single order column is wrapped in a one-element array, and a null column is passed on as
    // null.
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), condition, orderByColumns == null ? null : new[]{orderByColumns}, name);
  }

  public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
  {
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), condition, orderByColumns);
  }

  public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
  {
    return BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsarten), condition, orderByColumns, tableNameInSql);
  }
  #endregion
  #endregion
  }
}
