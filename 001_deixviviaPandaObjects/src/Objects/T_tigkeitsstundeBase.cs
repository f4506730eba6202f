using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Panda.Objects.DataObjects;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
  public abstract class TätigkeitsstundeBase : Object
  {
    public override string DbTableName => "Tätigkeitsstunde";

    public int GetCompositionObjectsCount() => 1;

    /// <summary>
    /// Copies the base values and then the three own values. Aktivität is not copied. A null source
    /// leaves Tätigkeit, Stunden and AnteilInProzent null. The own assignments run in quiet mode,
    /// so they are not reported as changes.
    /// </summary>
    public virtual void DeepCopyFrom(Tätigkeitsstunde source, ProgressObserver progressObserver = null)
    {
      progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
      base.DeepCopyFrom(source);
      StartQuietMode();
      try
      {
        Tätigkeit = source?.Tätigkeit;
        Stunden = source?.Stunden;
        AnteilInProzent = source?.AnteilInProzent;
      }
      finally
      {
        StopQuietMode();
      }
    }

    public override void DeepLoad()
    {
      var start = DateTime.Now;
      base.DeepLoad();
      StartQuietMode();
      try
      {
        // Reading each property once forces its value to be loaded. Quiet mode keeps these reads
        // from counting as changes.
        _ = Id;
        _ = Loid;
        _ = CreatedOn;
        _ = UpdatedOn;
        _ = SortKey;
        _ = Aktivität;
        _ = Tätigkeit;
        _ = Stunden;
        _ = AnteilInProzent;
      }
      finally
      {
        StopQuietMode();
        Log.LogDuration(MethodBase.GetCurrentMethod(), start, ToString());
      }
    }

    protected TätigkeitsstundeBase()
    {
      v_Aktivität = new ReferenceByIdValue<Aktivität>(this, "Aktivität");
      v_Tätigkeit = new ReferenceByIdValue<Tätigkeit>(this, "Tätigkeit");
      v_Stunden = new RealValue(this, "Stunden");
      v_AnteilInProzent = new RealValue(this, "AnteilInProzent");
    }

    public Aktivität Aktivität
    {
      get => v_Aktivität._Value;
      // Assigns only when the value differs, so setting the same reference again leaves the value
      // untouched.
      set { if (!Equals(v_Aktivität._Value, value)) v_Aktivität._Value = value; }
    }

    public ReferenceByIdValue<Aktivität> v_Aktivität { get; }

    public Tätigkeit Tätigkeit
    {
      get => v_Tätigkeit._Value;
      set { if (!Equals(v_Tätigkeit._Value, value)) v_Tätigkeit._Value = value; }
    }

    public ReferenceByIdValue<Tätigkeit> v_Tätigkeit { get; }

    public decimal? Stunden
    {
      get => v_Stunden._Value;
      // Unlike the reference setters, this assigns even when the value is unchanged.
      set => v_Stunden._Value = value;
    }

    public RealValue v_Stunden { get; }

    public decimal? AnteilInProzent
    {
      get => v_AnteilInProzent._Value;
      set => v_AnteilInProzent._Value = value;
    }

    public RealValue v_AnteilInProzent { get; }

    public override void OnAmended()
    {
      base.OnAmended();

      // Passes the amendment on to the owning Aktivität, so a change here also marks it as
      // amended.
      Aktivität?.OnAmended();
    }

    /// <summary>
    /// Amended if the base or any of the four own values reports a change. The checks stop at the
    /// first one that does.
    /// </summary>
    public override bool IsAmended()
    {
      if (base.IsAmended())
        return true;
      if (v_Aktivität.IsAmended())
        return true;
      if (v_Tätigkeit.IsAmended())
        return true;
      if (v_Stunden.IsAmended())
        return true;
      if (v_AnteilInProzent.IsAmended())
        return true;
      return false;
    }

    public override void ReinitValues()
    {
      base.ReinitValues();

      v_Aktivität.Reinit();
      v_Tätigkeit.Reinit();
      v_Stunden.Reinit();
      v_AnteilInProzent.Reinit();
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

    public static readonly string TableName = "Tätigkeitsstunde";

    /// <summary>
    /// The array index of each column is shown in its comment. GetColumnNamesAsString and the
    /// paging select both read this order.
    /// </summary>
    public static readonly string[] ColumnNames =
    {
      /* 0 */ "Id",
      /* 1 */ "Loid",
      /* 2 */ "CreatedOn",
      /* 3 */ "UpdatedOn",
      /* 4 */ "SortKey",
      /* 5 */ "Aktivität", // Assoziation
      /* 6 */ "Tätigkeit", // Assoziation
      /* 7 */ "Stunden",
      /* 8 */ "AnteilInProzent",
    };

    public static readonly string[] AllColumnNames = ColumnNames;

    public static readonly string[] CompositionPropertyNames =
    {
    };

    /// <summary>
    /// Empty, so this type has no identifying attribute.
    /// </summary>
    public static readonly string IdentifyingAttributeName = "";

    protected override void RefreshDynamicValues()
    {
      base.RefreshDynamicValues();

      Aktivität?.Refresh();
    }

    /// <summary>
    /// Only keys that are present are applied, so a partial dictionary leaves the other values as
    /// they are. The values are assigned quietly and are not reported as changes.
    /// </summary>
    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
      base.UpdateObjectFromPersistentValues(value);

      if (value.ContainsKey("Aktivität"))
        v_Aktivität.AssignValueQuietly(value["Aktivität"], "Aktivität");
      if (value.ContainsKey("Tätigkeit"))
        v_Tätigkeit.AssignValueQuietly(value["Tätigkeit"], "Tätigkeit");
      if (value.ContainsKey("Stunden"))
        v_Stunden.AssignValueQuietly(value["Stunden"], "Stunden");
      if (value.ContainsKey("AnteilInProzent"))
        v_AnteilInProzent.AssignValueQuietly(value["AnteilInProzent"], "AnteilInProzent");
    }

    protected override void AddUpdateAssignments(List<string> assignments)
    {
      base.AddUpdateAssignments(assignments);

      AddUpdateAssignment(assignments, "Aktivität");
      AddUpdateAssignment(assignments, "Tätigkeit");
      AddUpdateAssignment(assignments, "Stunden");
      AddUpdateAssignment(assignments, "AnteilInProzent");
    }

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
      base.AddUpdateCommandParameters(parameters);

      // Associations are stored by the referenced object's Id, while the data object carries their
      // Loid.
      AddDbParameter(parameters, "Aktivität", v_Aktivität.Id); // Assoziation
      AddDbParameter(parameters, "Tätigkeit", v_Tätigkeit.Id); // Assoziation
      AddDbParameter(parameters, "Stunden", Stunden);
      AddDbParameter(parameters, "AnteilInProzent", AnteilInProzent);
    }

    public override void UpdateFromXml(XmlNode node)
    {
      base.UpdateFromXml(node);

      StartQuietMode();
      try
      {
        foreach (XmlNode child in node.ChildNodes)
        {
          var text = child.InnerText;
          var loidText = child.Attributes?["Loid"]?.Value;

          switch (child.Name)
          {
            case "Loid":
              // Setting Loid writes the row back straight away, before the other child elements
              // are read. Element order in the XML therefore decides which values that write
              // includes.
              Loid = string.IsNullOrEmpty(text) ? null : new Guid(text);
              UpdateObjectInDatabase();
              break;
            case "Aktivität":
              // A reference without a Loid attribute is set to null, even when the element has
              // text. With a Loid, the lookup is first by Loid and then, if that finds nothing, by
              // the element text matched against Bezeichnung.
              Aktivität = string.IsNullOrEmpty(loidText)
                ? null
                : Object.ObjectByValue<Aktivität>("Loid", Guid.Parse(loidText)) ?? Object.ObjectByValue<Aktivität>("Bezeichnung", text);
              break;
            case "Tätigkeit":
              Tätigkeit = string.IsNullOrEmpty(loidText)
                ? null
                : Object.ObjectByValue<Tätigkeit>("Loid", Guid.Parse(loidText)) ?? Object.ObjectByValue<Tätigkeit>("Bezeichnung", text);
              break;
            case "Stunden":
              // Parsed with the invariant culture so that "7.5" reads as seven and a half whatever
              // the machine's locale. A malformed number throws, and the finally block still ends
              // quiet mode.
              Stunden = string.IsNullOrEmpty(text) ? null : decimal.Parse(text, CultureInfo.InvariantCulture);
              break;
            case "AnteilInProzent":
              AnteilInProzent = string.IsNullOrEmpty(text) ? null : decimal.Parse(text, CultureInfo.InvariantCulture);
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

      writer.WriteElement("Aktivität", Aktivität);
      writer.WriteElement("Tätigkeit", Tätigkeit);
      writer.WriteElement("Stunden", Stunden);
      writer.WriteElement("AnteilInProzent", AnteilInProzent);
    }

    /// <summary>
    /// References are exported as the Loid of the target, or null when there is none.
    /// </summary>
    public DataObjects.Tätigkeitsstunde ToDataObject()
    {
      return new DataObjects.Tätigkeitsstunde
      {
        Id = Id,
        Loid = Loid,
        CreatedOn = CreatedOn,
        UpdatedOn = UpdatedOn,
        SortKey = SortKey,
        Aktivität = Aktivität?.Loid,
        Tätigkeit = Tätigkeit?.Loid,
        Stunden = Stunden,
        AnteilInProzent = AnteilInProzent,
      };
    }

    /// <summary>
    /// Id and SortKey are not taken from the data object. Each reference is looked up by its Loid.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.Tätigkeitsstunde from)
    {
      Loid = from.Loid;
      CreatedOn = from.CreatedOn;
      UpdatedOn = from.UpdatedOn;
      Aktivität = Object.ObjectByLoid<Aktivität>(from.Aktivität);
      Tätigkeit = Object.ObjectByLoid<Tätigkeit>(from.Tätigkeit);
      Stunden = from.Stunden;
      AnteilInProzent = from.AnteilInProzent;
    }

    public override string EntityName => "Tätigkeitsstunde";

    /// <summary>
    /// Example: with prefix "x" the result is "x.[Id], x.[Loid], …, x.[AnteilInProzent]".
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();

    /// <summary>
    /// Creates, commits and reloads a new instance of Panda.Objects.Objects.Tätigkeitsstunde under the CurrentUsersSession. 
    /// Will return null if creating a new instance is not allowed.
    /// </summary>
    public static Tätigkeitsstunde NewObject() => NewObject<Tätigkeitsstunde>();

    /// <summary>
    /// Maps the text of those Panda.Objects.Objects.Tätigkeitsstunde instances that have an Id to their Id,
    /// for which a inverse association is defined identified by the given 
    /// attributeName with a value of the given value member. If the value member is null,
    /// Panda.Objects.Objects.Tätigkeitsstunde instances that are not associated with another object are used.
    /// Uses all instances of Panda.Objects.Objects.Tätigkeitsstunde if the
    /// inverseAttributeName is null.
    /// </summary>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
      // Any target that is not an Object is treated as a null Id. Keys combine the text form of
      // the record with its Id, so two records with the same text still get distinct keys. Records
      // without an Id are skipped.
      var idValue = (inverseAttributeTarget as Object)?.Id;
      return (string.IsNullOrEmpty(inverseAttributeName)
          ? AllObjects<Tätigkeitsstunde>()
          : ObjectsByValue<Tätigkeitsstunde>(inverseAttributeName, idValue))
        .Where(x => x.Id != null)
        .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id!.GetValueOrDefault());
    }
    /// <summary>
    ///
    /// Returns all Panda.Objects.Objects.Tätigkeitsstunde instances in the database.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> AllObjects(DatabaseSettings settings = null)
    {
      return AllObjects<Tätigkeitsstunde>(settings);
    }
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database that match the given 
    /// SQL expressions, either as additional conditions or as additional joins. Usually, the 
    /// additional statements are an outer join to one or more many-to-* associations and/or 
    /// additional WHERE-Conditions that can come from such a join.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The Panda.Objects.Objects.Tätigkeitsstunde instances.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
      // Returns at most 10 rows per call, ordered by UpdatedOn then Id, so a caller pages by
      // passing the UpdatedOn and Id of the last row it received as knownUpTo and knownUpToId. The
      // tie-break on Id keeps rows with equal UpdatedOn in a fixed order. additionalJoins and
      // additionalConditions are pasted into the SQL text as they are, so conditions must begin
      // with "and", because they follow the "1=1" placeholder.
      return ObjectsUsingSql<Tätigkeitsstunde>(
        $"select top 10\r\n" +
        $"    {GetColumnNamesAsString("x")} \r\n" +
        $"from \r\n" +
        $"    {TableName} x\r\n" +
        $"    {additionalJoins}\r\n" +
        $"where\r\n" +
        $"    1=1\r\n" +
        $"    {additionalConditions}\r\n" +
        $"    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\n" +
        $"order by\r\n" +
        $"    x.UpdatedOn asc,\r\n" +
        $"    x.Id asc");
    }
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instance identified by the given identifier, null if 
    /// no Panda.Objects.Objects.Tätigkeitsstunde instance with the given identifier exists. Loads the instance 
    /// from the databse.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The instance of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static Tätigkeitsstunde ObjectById(int? id, DatabaseSettings settings = null) => ObjectById<Tätigkeitsstunde>(id, settings);

    public static Tätigkeitsstunde ObjectByLoid(Guid? loid, DatabaseSettings settings = null) => ObjectByLoid<Tätigkeitsstunde>(loid, settings);
    /// <summary>
    ///
    /// Creates an instance of Panda.Objects.Objects.Tätigkeitsstunde irretrievable from the database, always 
    /// returns a new instance that is completely isolated. The instance is already 
    /// committed.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The instance of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static Tätigkeitsstunde OwnObject() => OwnObject<Tätigkeitsstunde>(null);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns the Panda.Objects.Objects.Tätigkeitsstunde instances in the database the value of the property with
    /// the given name of which is the given value.
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsByValue(string columnName, string value) => ObjectsByValue<Tätigkeitsstunde>(columnName, value);
    /// <summary>
    ///
    /// Returns all Panda.Objects.Objects.Tätigkeitsstunde instances in the database according to the given SQL 
    /// statement.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The instances of Panda.Objects.Objects.Tätigkeitsstunde.
    ///
    /// </returns>

    public static IList<Tätigkeitsstunde> ObjectsUsingSql(string sql, DatabaseSettings settings = null) => ObjectsUsingSql<Tätigkeitsstunde>(sql, settings);
    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based upon
    /// a LIKE criterion.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatementUsingLike(string columnName, object value) => BuildSelectStatement(typeof(Tätigkeitsstunde), new LikeCondition(columnName, value as string), false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based upon
    /// an EQUAL criterion.
    ///
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(string columnName, object value) => BuildSelectStatement(typeof(Tätigkeitsstunde), new EqualCondition(new EqualColumn(columnName), value), false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based 
    /// upon the given SqlCondition.
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(SqlCondition condition) => BuildSelectStatement(typeof(Tätigkeitsstunde), condition, (OrderByColumn) null, false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based 
    /// upon the given SqlCondition.
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) => BuildSelectStatement(typeof(Tätigkeitsstunde), condition, orderByColumns, null, false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based 
    /// upon the given SqlCondition.
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(Tätigkeitsstunde), condition, orderByColumns == null ? null : (IList<OrderByColumn>) new[] {orderByColumns}, name, false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based 
    /// upon the given SqlCondition.
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) => BuildSelectStatement(typeof(Tätigkeitsstunde), condition, orderByColumns, null, false);

    /// <summary>
    ///
    /// Creates a string representing a command text that can be passed to the SqlHelper 
    /// instance to select all instances of Panda.Objects.Objects.Tätigkeitsstunde from the database based 
    /// upon the given SqlCondition.
    /// </summary>
    /// <returns>
    ///
    /// The string representing the command text.
    ///
    /// </returns>

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(Tätigkeitsstunde), condition, orderByColumns, tableNameInSql, false);
  }
}
