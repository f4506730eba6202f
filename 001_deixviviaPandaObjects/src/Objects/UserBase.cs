using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using DataUser = de.ixvivia.Panda.Objects.DataObjects.User;

namespace de.ixvivia.Panda.Objects.Objects;

///<summary>Benutzer (Core)</summary>
public abstract class UserBase
  : de.ixvivia.Charis.Objects.Objects.User
{
  public static readonly string TableName = "User";
  /// <summary>
  /// The column order is the order used in select lists built from this array.
  /// </summary>
  public static readonly string[] ColumnNames = new string[]
  {
    "Id",
    "Loid",
    "CreatedOn",
    "UpdatedOn",
    "SortKey",
    "FirstName",
    "LastName",
    "Fullname",
    "UserName",
    "Comment",
    "PasswordHash",
    "PasswordSalt",
    "Hidden",
    "Language"
  };
  public static readonly string[] AllColumnNames = new string[]
  {
    "Id",
    "Loid",
    "CreatedOn",
    "UpdatedOn",
    "SortKey",
    "FirstName",
    "LastName",
    "Fullname",
    "UserName",
    "Comment",
    "PasswordHash",
    "PasswordSalt",
    "Hidden",
    "Language"
  };
  public static readonly string[] CompositionPropertyNames = ["Privileges"];
  public override string DbTableName => TableName; 
  protected IList<UserPrivilege> privileges;
  public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
  {
    // Only "Privileges" yields a new object, linked through the "User" column; any other name
    // returns null.
    if (attributeName == "Privileges")
    {
      return NewComposition<UserPrivilege>("User");
    }
    return null;
  }

  public int GetCompositionObjectsCount()
  {
    return 1;
  }
  ///<summary>Copies values from another object.</summary>
  public virtual void DeepCopyFrom(User source, ProgressObserver progressObserver = null)
  {
    // The message shows the source's text, or null when the source is null.
    progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
    base.DeepCopyFrom(source);

    StartQuietMode();

    try
    {
    }
    finally
    {
      StopQuietMode();
    }
  }
  ///<summary>Ensures that an object is fully loaded from the database.</summary>
  public override void DeepLoad()
  {
    DateTime begin = DateTime.Now;
    base.DeepLoad();

    // Quiet mode is always switched off again in the finally block, even if a read fails.
    StartQuietMode();

    try
    {
      // Each property is read only to run its getter, so whatever the getter fetches is fetched
      // now, inside quiet mode; the results are thrown away.
      bool _;
      _ = Id.HasValue;
      _ = Loid.HasValue;
      _ = CreatedOn.HasValue;
      _ = UpdatedOn.HasValue;
      _ = SortKey.HasValue;
    }
    finally
    {
      StopQuietMode();
      // Logging sits in the finally block, so the duration is recorded even when loading throws;
      // GetCurrentMethod can return null, in which case nothing is logged.
      MethodBase methodBase = MethodBase.GetCurrentMethod();
      if (methodBase != null)
        Log.LogDuration(methodBase, begin, ToString());
    }
  }
  protected UserBase()
  {
  }
  /// <summary>
  /// The list is queried once and cached; RefreshDynamicValues clears the cache so the next access
  /// queries again.
  /// </summary>
  public IList<UserPrivilege> Privileges =>
    privileges ?? (privileges = ObjectsByValue<UserPrivilege>("User", this.Id, DbSettings));

  public Language Language
  {
    get { return ObjectById<Language>(base.Language?.Id); }
    set
    {
      // Values are compared by Id only, so assigning a different instance with the same Id, or
      // null when no language is set, changes nothing.
      if (Equals(base.Language?.Id, value?.Id))
        return;
      // Only the Id of the stored reference is changed; the getter resolves the object from that
      // Id on each read.
      this.v_Language.Id = value?.Id;
    }
  }

  public override void OnAmended()
  {
    base.OnAmended();
  }

  public override bool IsAmended()
  {
    if (base.IsAmended())
      return true;
    return false;
  }

  public override void ReinitValues()
  {
    base.ReinitValues();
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
    // Dropping the cached list makes the next Privileges access reload it after a refresh.
    privileges = null;
  }

  protected override void UpdateObjectFromPersistentValues(
    IDictionary<string, object> value)
  {
    base.UpdateObjectFromPersistentValues(value);
  }

  protected override void AddUpdateAssignments(List<string> assignments)
  {
    base.AddUpdateAssignments(assignments);
  }

  protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
  {
    base.AddUpdateCommandParameters(parameters);
  }
  ///<summary>Updates this object from an XML node.</summary>
  public override void UpdateFromXml(XmlNode node)
  {
    base.UpdateFromXml(node);
    // Quiet mode starts only after the base update, and the finally block always ends it.
    StartQuietMode();

    try
    {
      foreach (XmlNode xmlNode in node.ChildNodes)
      {
        string innerText = xmlNode.InnerText;
        string str = xmlNode.Attributes?["Loid"]?.Value;
        switch (xmlNode.Name)
        {
          case "Loid":
            // An empty or missing text clears the Loid; text that is not a valid Guid makes the
            // Guid constructor throw a FormatException.
            Loid = !string.IsNullOrEmpty(innerText) ? new Guid(innerText) : new Guid? ();
            UpdateObjectInDatabase();
            break;
        }
      }
    }
    finally
    {
      StopQuietMode();
    }
  }
  ///<summary>Convert this object to XML.</summary>
  public override void WriteXml(XmlWriter writer)
  {
    base.WriteXml(writer);
  }
  ///<summary>Creates a data object from this database object.</summary>
  public DataUser ToDataObject()
  {
    DataUser dataObject = new DataUser()
    {
      Id = Id,
      Loid = Loid,
      CreatedOn = CreatedOn,
      UpdatedOn = UpdatedOn,
      SortKey = SortKey,
      FirstName = FirstName,
      LastName = LastName,
      Fullname = Fullname,
      UserName = UserName,
      Comment = Comment,
      Password = Password,
      PasswordHash = PasswordHash,
      PasswordSalt = PasswordSalt
    };
    // A null list gives a null Privileges value, not an empty one; privileges without a Loid are
    // left out, so three privileges where one lacks a Loid yield two Guids.
    dataObject.Privileges = Privileges?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
    dataObject.Hidden = Hidden;
    // Null when no language is set or the language has no Loid.
    dataObject.Language = Language?.Loid;
    return dataObject;
  }
  ///<summary>Updates this object with the values of a data object.</summary>
  public void UpdateFromDataObject(DataUser from)
  {
    base.UpdateFromDataObject(from);
    // These are assigned after the base update, so they take the data object's values over
    // anything the base call set.
    Loid = from.Loid;
    CreatedOn = from.CreatedOn;
    UpdatedOn = from.UpdatedOn;
  }
  public override string EntityName => "Benutzer (Core)";
  /// <summary>
  /// With prefix "x" each column becomes "x.[Id]", "x.[Loid]" and so on, joined by
  /// ToCommaSeparatedString.
  /// </summary>
  public static string GetColumnNamesAsString(string prefix) =>
    ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
  ///<summary>The system function creates a new object and writes it to the database.</summary>
  public static User NewObject() => NewObject<User>();
  ///<summary>Gets a map of object keys to database IDs from the master data cache.</summary>
  public static IDictionary<string, int> KeyIdMap(
    string inverseAttributeName = null, object inverseAttributeTarget = null)
  {
    // A target that is not an Object, or is null, gives a null id for the lookup.
    int? id = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
    IEnumerable<User> source =
      string.IsNullOrEmpty(inverseAttributeName)
        ? AllObjects<User>()
        : ObjectsByValue<User>(inverseAttributeName, id);
    // Users without an Id are skipped. The key joins the display text with the technical Id;
    // ToDictionary throws an ArgumentException if two users produce the same key.
    return source.Where(x => x.Id.HasValue).ToDictionary(x =>
        $"{x} {x.v_Id.ToTechnicalString()}",
      x => x.Id.GetValueOrDefault());
  }
  ///<summary>Gets all objects that are stored in the database.</summary>
  public static IList<User> AllObjects(DatabaseSettings settings = null) =>
    AllObjects<User>(settings);
  /// <summary>
  /// additionalConditions is placed right after "1=1", so each condition must begin with its own
  /// "and". Sorting by UpdatedOn and then Id gives a fixed order, so the knownUpTo pair can
  /// continue from the last row returned.
  /// </summary>
  public static IList<User> AllObjects(
    string additionalJoins,
    string additionalConditions,
    DateTime? knownUpTo,
    int? knownUpToId) =>
    ObjectsUsingSql<User>(
      $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {UserBase.TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");

  ///<summary>Gets the object with a given ID from the database.</summary>
  public static User ObjectById(int? id, DatabaseSettings settings = null) =>
    ObjectById<User>(id, settings);
  ///<summary>Gets the object with a given central ID from the database.</summary>
  public static User ObjectByLoid(Guid? loid, DatabaseSettings settings = null) =>
    ObjectByLoid<User>(loid, settings);
  ///<summary>Gets the single own object from the database.</summary>
  public static User OwnObject() =>
    OwnObject<User>(null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, bool? value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, Guid? value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, DateTime? value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, int? value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, Decimal? value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given value from the database.</summary>
  public static IList<User> ObjectsByValue(string columnName, string value) =>
    ObjectsByValue<User>(columnName, value, null);
  ///<summary>Gets all objects that match a given condition.</summary>
  public static IList<User> ObjectsUsingSql(string sql, DatabaseSettings settings = null) =>
    ObjectsUsingSql<User>(sql, settings);
  ///<summary>Builds a complete select statement using a column name and value for the where condition and the like operator.</summary>
  ///<remarks>The select statement can be used to execute by e.g. SqlDataSource.</remarks>
  public static string BuildSelectStatementUsingLike(string columnName, object value) =>
    BuildSelectStatement(typeof(User), new LikeCondition(columnName, value as string), false);
  ///<summary>Builds a complete select statement using a column name and value for the where condition.</summary>
  ///<remarks>The select statement can be used to execute by e.g. SqlDataSource.</remarks>
  public static string BuildSelectStatement(string columnName, object value) =>
    BuildSelectStatement(typeof(User), new EqualCondition(new EqualColumn(columnName), value), false);
  public static string BuildSelectStatement(SqlCondition condition) =>
    BuildSelectStatement(typeof(User), condition, (OrderByColumn)null, false);
  public static string BuildSelectStatement(
    SqlCondition condition,
    OrderByColumn orderByColumns) =>
    BuildSelectStatement(typeof(User), condition, orderByColumns, null, false);
  public static string BuildSelectStatement(
    SqlCondition condition,
    OrderByColumn orderByColumns,
    string name) =>
    BuildSelectStatement(typeof(User), condition,
      orderByColumns == null ? null : [orderByColumns], name, false);
  public static string BuildSelectStatement(
    SqlCondition condition,
    IList<OrderByColumn> orderByColumns) =>
    BuildSelectStatement(typeof(User), condition, orderByColumns, null, false);
  public static string BuildSelectStatement(
    SqlCondition condition,
    IList<OrderByColumn> orderByColumns,
    string tableNameInSql) =>
    BuildSelectStatement(typeof(User), condition, orderByColumns, tableNameInSql, false);
  public static readonly string IdentifyingAttributeName = "";
}
