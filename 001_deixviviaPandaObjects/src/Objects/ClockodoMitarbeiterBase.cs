/*
 * Maps the ClockodoMitarbeiter table to an object with three persisted values: ClockodoId, Name
 * and a by-id reference to a Mitarbeiter, each held in a value wrapper created in the constructor.
 * The property names also serve as column names, dictionary keys and XML element names, so one
 * value travels under the same name through database loading (UpdateObjectFromPersistentValues),
 * updates (AddUpdateAssignments paired with AddUpdateCommandParameters), XML import and export,
 * and conversion to and from DataObjects.ClockodoMitarbeiter. The static members pass
 * ClockodoMitarbeiter as the type argument to the generic loaders and SQL builders of the Object
 * base. Most overrides call the base first and then handle the three values of this class.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
  public abstract class ClockodoMitarbeiterBase:
    de.ixvivia.Charis.Objects.Abstract.Object
  {

    /**********************************************************************************************
		 * Object Overrides
     **/

    #region Object Overrides

    public override string DbTableName
    {
      get{
        // Same string as the static TableName further down.
        return "ClockodoMitarbeiter";
      }
    }

    public int GetCompositionObjectsCount()
    {
      // Fixed at 1; nothing in this class adds to it, and CompositionPropertyNames is empty.
      int _result = 1;

      return _result;
    }

    public virtual void DeepCopyFrom(ClockodoMitarbeiter source,
      ProgressObserver progressObserver = null)
    {
      // Concatenating with "" yields a string even when source is null, so the progress message
      // never fails on a null source.
      if (progressObserver != null)
        progressObserver.IncrementCountAndUpdateMessage(source + "");

      base.DeepCopyFrom(source);

      // The three assignments run in quiet mode, and the finally block ends quiet mode even if an
      // assignment throws. A null source resets every value to its default (null).
      StartQuietMode();
      try{
        this.ClockodoId = source != null ? source.ClockodoId : default(int?);
        this.Name = source != null ? source.Name : default(string);
        this.Mitarbeiter = source != null ? source.Mitarbeiter : default(Mitarbeiter);
      } finally{
        StopQuietMode();
      }
    }

    #region DeepLoad

    public override void DeepLoad()
    {
      // The time is taken before base.DeepLoad, so the logged duration includes the base load.
      // Because base.DeepLoad and StartQuietMode run before the try block, an exception from
      // either skips the duration log.
      DateTime _t1 = DateTime.Now;

      base.DeepLoad();

      StartQuietMode();
      try{
        bool _IsId = this.Id.HasValue;
        bool _IsLoid = this.Loid.HasValue;
        bool _IsCreatedOn = this.CreatedOn.HasValue;
        bool _IsUpdatedOn = this.UpdatedOn.HasValue;
        bool _IsSortKey = this.SortKey.HasValue;
        bool _IsClockodoId = this.ClockodoId.HasValue;
        bool _IsName = this.Name != null;
        bool _IsMitarbeiter = this.Mitarbeiter != null;

      } finally{
        StopQuietMode();
        MethodBase _currentMethod = MethodBase.GetCurrentMethod();
        if (_currentMethod != null)
        {
          // The log entry is tagged with the reflected method and this object's ToString.
          Log.LogDuration(_currentMethod, _t1, ToString());
        }
      }
    }

    #endregion DeepLoad

    #endregion Object Overrides

    /**********************************************************************************************
     * Constructor
     **/

    #region Constructor

    protected ClockodoMitarbeiterBase()
    {
      // The name passed to each wrapper is the same string used as column name, dictionary key and
      // XML element name elsewhere in this class; renaming one requires renaming all.
      v_ClockodoId = new IntegerValue(this, "ClockodoId");
      v_Name = new StringValue(this, "Name");
      v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
    }

    #endregion Constructor

    /**********************************************************************************************
     * ClockodoId
     **/

    #region ClockodoId

    /// <summary>
    /// Clockodo-ID
    /// </summary>
    public int? ClockodoId
    {
      // Reads and writes go straight to the wrapper's _Value, so ClockodoId and v_ClockodoId
      // always show the same state.
      get{ return v_ClockodoId._Value; }
      set{ v_ClockodoId._Value = value; }
    }

    /// <summary>
    /// Clockodo-ID
    /// </summary>
    public IntegerValue v_ClockodoId{ get; }

    #endregion ClockodoId

    /**********************************************************************************************
     * Name
     **/

    #region Name

    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
      get{ return v_Name._Value; }
      set{ v_Name._Value = value; }
    }

    /// <summary>
    /// Name
    /// </summary>
    public StringValue v_Name{ get; }

    #endregion Name

    /**********************************************************************************************
     * Mitarbeiter
     **/

    #region Mitarbeiter

    /// <summary>
    /// Mitarbeiter
    /// </summary>
    public Mitarbeiter Mitarbeiter
    {
      get{ return v_Mitarbeiter._Value; }
      set
      {
        // object.Equals treats two nulls as equal and does not throw on null, so the wrapper's
        // _Value setter only runs when the reference actually changes.
        if (!object.Equals(v_Mitarbeiter._Value, value))
          v_Mitarbeiter._Value = value;
      }
    }

    /// <summary>
    /// Mitarbeiter
    /// </summary>
    public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter{ get; }

    #endregion Mitarbeiter

    /**********************************************************************************************
     * Is...Amended
     **/

    // Values

    #region Object

    public override void OnAmended()
    {
      base.OnAmended();
    }

    #endregion Object

    #region IsAmended

    public override bool IsAmended()
    {
      // Short-circuits on the first amended part: the base first, then the three values in
      // declaration order.
      if (base.IsAmended())
        return true;
      if (v_ClockodoId.IsAmended())
        return true;
      if (v_Name.IsAmended())
        return true;
      if (v_Mitarbeiter.IsAmended())
        return true;
      return false;

    }

    #endregion IsAmended

    /**********************************************************************************************
     * ReinitValues
     **/

    #region ReinitValues

    public override void ReinitValues()
    {
      // Base values are reinitialised first, then each of this class's three wrappers.
      base.ReinitValues();

      v_ClockodoId.Reinit();
      v_Name.Reinit();
      v_Mitarbeiter.Reinit();
    }

    #endregion

    /**********************************************************************************************
     * ResetTransientValues
     **/

    #region ResetTransientValues

    public override void ResetTransientValues()
    {
      base.ResetTransientValues();

    }

    #endregion

    /**********************************************************************************************
     * OnInsert
     **/

    #region WriteSingleValueCompositions

    protected override void WriteSingleValueCompositions()
    {
      base.WriteSingleValueCompositions();

    }

    #endregion WriteSingleValueCompositions

    /**********************************************************************************************
     * DeleteCompositions
     **/

    #region DeleteCompositions

    protected override void DeleteCompositions()
    {
      base.DeleteCompositions();

    }

    #endregion DeleteCompositions

    /**********************************************************************************************
     * RefreshDynamicValues
     **/

    #region RefreshDynamicValues

    protected override void RefreshDynamicValues()
    {
      base.RefreshDynamicValues();

    }

    #endregion RefreshDynamicValues

    /**********************************************************************************************
     * Get...From
     **/

    // get object
    #region UpdateObjectFromPersistentValues

    protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
    {
      base.UpdateObjectFromPersistentValues(value);

      // Only keys present in the dictionary are assigned; a missing key leaves the current value
      // untouched rather than clearing it.
      if (value.ContainsKey("ClockodoId"))
        v_ClockodoId.AssignValueQuietly(value["ClockodoId"], "ClockodoId");
      if (value.ContainsKey("Name"))
        v_Name.AssignValueQuietly(value["Name"], "Name");
      if (value.ContainsKey("Mitarbeiter"))
        v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");

    }

    #endregion UpdateObjectFromPersistentValues

    /**********************************************************************************************
     * UpdateObjectInDatabase
     **/

    #region AddUpdateAssignments

    protected override void AddUpdateAssignments(List<string> assignments)
    {
      base.AddUpdateAssignments(assignments);
      // These names must stay in step with the parameters added in AddUpdateCommandParameters and
      // with ColumnNames.
      AddUpdateAssignment(assignments, "ClockodoId");
      AddUpdateAssignment(assignments, "Name");
      AddUpdateAssignment(assignments, "Mitarbeiter");

    }

    #endregion AddUpdateAssignments

    #region AddUpdateCommandParameters

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
    {
      base.AddUpdateCommandParameters(parameters);
      AddDbParameter(parameters, "ClockodoId", this.ClockodoId);
      AddDbParameter(parameters, "Name", this.Name);
      // The referenced object itself is not stored; the column receives the wrapper's Id of the
      // referenced Mitarbeiter.
      AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);

    }

    #endregion AddUpdateCommandParameters

    /**********************************************************************************************
     * UpdateFromXml
     **/

    #region UpdateFromXml

    public override void UpdateFromXml(XmlNode node)
    {
      base.UpdateFromXml(node);
      StartQuietMode();
      try{
        // Children are handled in document order, and element names that match no case are
        // ignored.
        foreach (XmlNode _childNode in node.ChildNodes)
        {
          string _value = _childNode.InnerText;
          string _loidValue = _childNode.Attributes?["Loid"]?.Value;

          switch (_childNode.Name){
            case "Loid":
              // An empty Loid element clears Loid; a malformed one makes the Guid constructor
              // throw a FormatException.
              this.Loid = (string.IsNullOrEmpty(_value)
                ? default(Guid?)
                : new Guid(_value));
              // The database update runs as soon as the Loid element is read. Elements that come
              // after it in the XML are not yet applied at that point, so child order affects what
              // this update writes.
              UpdateObjectInDatabase(); break;
            case "ClockodoId":
              // Parsed with the invariant culture, so "1234" reads the same under any locale.
              // Empty text gives null, and non-numeric text throws a FormatException.
              this.ClockodoId = (string.IsNullOrEmpty(_value)
                ? default(int?)
                : int.Parse(_value, CultureInfo.InvariantCulture)); break;
            case "Name":
              this.Name = _value; break;
            case "Mitarbeiter":
              { Mitarbeiter _temp = null;
              // The reference is resolved only through the Loid attribute. If the Loid matches no
              // object, the element's text is looked up in the "Anzeige" column instead. Without a
              // Loid attribute the reference becomes null, whatever text the element holds.
              if (!string.IsNullOrEmpty(_loidValue))
              {
                _temp = ObjectByValue<Mitarbeiter>("Loid", new Guid?(Guid.Parse(_loidValue)));
                if (_temp == null)
                  _temp = ObjectByValue<Mitarbeiter>("Anzeige", _value);
              }
              this.Mitarbeiter = _temp; break; }
          }
        }
      } finally{
        StopQuietMode();
      }
    }

    #endregion

    /**********************************************************************************************
     * WriteXml
     **/

    #region WriteXml

    public override void WriteXml(XmlWriter writer)
    {
      base.WriteXml(writer);

      // The element names match the cases read by UpdateFromXml, so written XML can be read back.
      writer.WriteElement("ClockodoId", ClockodoId);
      writer.WriteElement("Name", Name);
      writer.WriteElement("Mitarbeiter", Mitarbeiter);
    }

    #endregion WriteXml

    /**********************************************************************************************
     * ToDataObject
     **/

    #region ToDataObject

    public DataObjects.ClockodoMitarbeiter ToDataObject()
    {
      // Id and SortKey are exported here but are not read back by UpdateFromDataObject.
      return new DataObjects.ClockodoMitarbeiter{
        Id = Id,
        Loid = Loid,
        CreatedOn = CreatedOn,
        UpdatedOn = UpdatedOn,
        SortKey = SortKey,
        ClockodoId = ClockodoId,
        Name = Name,
        Mitarbeiter = Mitarbeiter != null ? Mitarbeiter.Loid : null
      };
    }

    #endregion ToDataObject

    /**********************************************************************************************
     * UpdateFromDataObject
     **/

    #region UpdateFromDataObject

    public void UpdateFromDataObject(Panda.Objects.DataObjects.ClockodoMitarbeiter from)
    {
      // from must not be null. Id and SortKey are left unchanged, so the receiving object keeps
      // its own identity and sort position.
      this.Loid = from.Loid;
      this.CreatedOn = from.CreatedOn;
      this.UpdatedOn = from.UpdatedOn;
      this.ClockodoId = from.ClockodoId;
      this.Name = from.Name;
      // The Loid is resolved back to a Mitarbeiter object, the inverse of ToDataObject.
      this.Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
    }

    #endregion UpdateFromDataObject

    /**********************************************************************************************
     * SQL
     **/

    #region SQL Constants

    public static readonly string TableName = "ClockodoMitarbeiter";

    /// <summary>
    /// The order here sets the column order of the select list built by GetColumnNamesAsString.
    /// </summary>
    public static readonly string[] ColumnNames = new string[] {"Id",
    "Loid",
    "CreatedOn",
    "UpdatedOn",
    "SortKey",
    "ClockodoId",
    "Name",
    "Mitarbeiter"};
    /// <summary>
    /// Holds the same eight names as ColumnNames.
    /// </summary>
    public static readonly string[] AllColumnNames = new string[] {"Id",
    "Loid",
    "CreatedOn",
    "UpdatedOn",
    "SortKey",
    "ClockodoId",
    "Name",
    "Mitarbeiter"};

    /// <summary>
    /// Empty because this class owns no composed child objects.
    /// </summary>
    public static readonly string[] CompositionPropertyNames = new string[0];

    public override string EntityName{ get{ return "Clockodo-Mitarbeiter"; } }

    public static readonly string IdentifyingAttributeName = "";

    #endregion SQL Constants

    #region GetClassName

    public static string GetColumnNamesAsString(string prefix)
    {
      // Each name is prefixed and bracketed. With prefix "x", "Id" becomes "x.[Id]", and the eight
      // results are joined by ToCommaSeparatedString.
      return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    } 

    #endregion GetClassName

    #region NewObject

    public static ClockodoMitarbeiter NewObject()
    {
      return NewObject<ClockodoMitarbeiter>();
    } 

    #endregion NewObject

    #region KeyIdMap

    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
      // Gives null when inverseAttributeTarget is null or is not an Object, in which case the
      // filter compares against null.
      int? inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
      // An empty or null inverseAttributeName selects all rows; otherwise only rows whose given
      // column holds the target's Id. Objects without an Id are dropped, so the `?? default(int)`
      // fallback is never used. Keys join ToString with the technical Id; ToDictionary throws if
      // two objects give the same key.
      return (string.IsNullOrEmpty(inverseAttributeName)
        ? AllObjects<ClockodoMitarbeiter>()
        : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)
      ).Where(x => x.Id != null).ToDictionary(
        x => $"{x} {x.v_Id.ToTechnicalString()}",
        x => x.Id ?? default(int));
    }

    #endregion KeyIdMap

    #region Loading

    public static IList<ClockodoMitarbeiter> AllObjects(
      DatabaseSettings settings = null)
    {
      return de.ixvivia.Charis.Objects.Abstract.Object.AllObjects<ClockodoMitarbeiter>(settings);
    }

	public static IList<ClockodoMitarbeiter> AllObjects(
      string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
      // Returns at most 10 rows, ordered by UpdatedOn and then Id. The knownUpTo and knownUpToId
      // pair is handed to GetKnownUpToSqlCondition together with the alias x. The "1=1" lets
      // additionalConditions start with "and". additionalJoins and additionalConditions are
      // inserted into the SQL text as given.
      return ObjectsUsingSql<ClockodoMitarbeiter>(
        $@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId,
      "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
    }

	public static ClockodoMitarbeiter ObjectById(int? id, DatabaseSettings settings = null)
    {
      return ObjectById<ClockodoMitarbeiter>(id, settings);
    }

	public static ClockodoMitarbeiter ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
      return ObjectByLoid<ClockodoMitarbeiter>(loid, settings);
    }

	public static ClockodoMitarbeiter OwnObject()
	{
	  // Passes ClockodoMitarbeiter as the type argument to the base's OwnObject.
	  return de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<ClockodoMitarbeiter>();
	}

	/// <summary>
	/// Each ObjectsByValue overload differs only in the value's type, so a call picks the matching
	/// generic overload without a cast.
	/// </summary>
	public static IList<ClockodoMitarbeiter> ObjectsByValue(
      string columnName,
      bool? value)
    {
      return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
    }

	public static IList<ClockodoMitarbeiter> ObjectsByValue(
	  string columnName,
	  Guid? value)
	{
	  return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
	}

	public static IList<ClockodoMitarbeiter> ObjectsByValue(
      string columnName,
      DateTime? value)
    {
      return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
    }

	public static IList<ClockodoMitarbeiter> ObjectsByValue(
      string columnName,
      int? value)
    {
      return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
    }

    public static IList<ClockodoMitarbeiter> ObjectsByValue(
      string columnName,
      decimal? value)
    {
      return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
    }

	public static IList<ClockodoMitarbeiter> ObjectsByValue(
      string columnName,
      string value)
    {
      return ObjectsByValue<ClockodoMitarbeiter>(columnName, value);
    }

    /// <summary>
    /// The SQL text is passed on unchanged along with the optional settings.
    /// </summary>
    public static IList<ClockodoMitarbeiter> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
      return ObjectsUsingSql<ClockodoMitarbeiter>(sql, settings);
    }

    #endregion Loading

    #region SQL Statement
    
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
      // A value that is not a string reaches LikeCondition as null.
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), new LikeCondition(columnName, value as string), false);
    }

	public static string BuildSelectStatement(string columnName, object value)
    {
      // Builds an equality condition on the named column.
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), new EqualCondition(new EqualColumn(columnName), value), false);
    }

    public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition)
    {
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), condition);
    }

    public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, OrderByColumn orderByColumns)
    {
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), condition, orderByColumns);
    }

    public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
      // A single OrderByColumn is wrapped in a one-element array; a null one becomes null rather
      // than an array holding null.
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), condition, orderByColumns == null ? null : new[]{ orderByColumns }, name);
    }

    public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), condition, orderByColumns);
    }

    public static string BuildSelectStatement(de.ixvivia.Charis.Objects.SqlHelper.SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
      // tableNameInSql is handed to the base builder together with this type.
      return BuildSelectStatement(typeof(ClockodoMitarbeiter), condition, orderByColumns, tableNameInSql);
    }

    #endregion SQL Statement

  }

}
