#nullable enable
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{/// <summary>
 /// <para>Anwesenheitszeitabschnitte werden beim Zeit- oder Zutritts-App Terminal auf einer Line
 /// gebucht. Nach den Regeln der Zeitrechnung &lt;br&gt;muss dafür jede (Tages-)Linie zusammenhängend
 /// gebucht sein. Innerhalb dieser Linie kann die Buchung&lt;br&gt;aber auch&amp;nbsp;mehrere Abschnitte&amp;nbsp;ausweisen.
 /// Ein Zeitabschnitt ist in der Regel von-bis zuzüglich einer&lt;br&gt;Dauerangabe. Reine Anwesenheiten
 /// können auch den Zutritt oder die Zeit stempeln. Bucht&lt;br&gt;man am Zutrittsterminal kann der Zeitstempel
 /// in einem Attribut&lt;br&gt;gespeichert werden. Das Zutrittssystem kann vom Rechenkern abgebildet werden.</para>
 /// <para>&lt;table class="annotationsummary"&gt;&lt;tbody&gt;&lt;tr&gt;&lt;th scope="col" class="description"&gt;Kategorie&lt;/th&gt;&lt;th
 /// scope="col" class="description"&gt;Objektart&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;th scope="row"&gt;Semantische
 /// Klasifikationen&lt;/th&gt;&lt;th scope="row"&gt;Handeln/Spezifikation/Anweisen&lt;/th&gt;&lt;/tr&gt;&lt;/tbody&gt;&lt;/table&gt;</para>
 /// </summary>
 [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
 public abstract class ZeitabschnittBase : Object
 {
 public override string DbTableName {
  get
  {
   return "Zeitabschnitt";
  }
 }

 /// <summary>
 /// Declared with new, not override, so a call through a base class reference does not reach this
 /// method.
 /// </summary>
 public new int GetCompositionObjectsCount()
 {
  return 1;
 }

 /// <summary>
 /// <para>Diese Serivce-Prozedure ist Teil des CPIF-Syncs. Sie wird je nach verwendetem Mapping zur&amp;nbsp;Feldzuordnung
 /// aufgerufen.</para>
 /// </summary>
 public virtual void DeepCopyFrom(Zeitabschnitt source, ProgressObserver progressObserver = null)
 {
  // The progress message is null when the source is null.
  progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
  base.DeepCopyFrom(source);
  // Own fields are copied only after the base copy, and inside quiet mode. The finally block ends
  // quiet mode even when an assignment throws.
  StartQuietMode();
  try
  {
   // With a null source all three values become null instead of keeping their current content.
   Von = source?.Von;
   Bis = source?.Bis;
   DauerInStunden = source?.DauerInStunden;
  }
  finally
  {
   StopQuietMode();
  }
 }
 
 public override void DeepLoad()
 {
  var startMethodReference = DateTime.Now;
  base.DeepLoad();
  StartQuietMode();
  try
  {
   // All properties are read inside quiet mode; the local values themselves are not used
   // afterwards.
   var id = Id;
   var loid = Loid;
   var createdOn = CreatedOn;
   var updatedOn = UpdatedOn;
   var sortKey = SortKey;
   var wochentag = Wochentagssollarbeitsstunde;
   var von = Von;
   var bis = Bis;
   var dauer = DauerInStunden;
  }
  finally
  {
   StopQuietMode();
   // Logged in finally, so the duration is recorded even when loading throws, after quiet mode has
   // ended.
   if (MethodBase.GetCurrentMethod() is { } methodBase)
    Log.LogDuration(methodBase, startMethodReference, ToString());
  }
 }

 /// <summary>
 /// The value holders are created once here. The properties have no setters, so every property
 /// accessor can rely on a non-null holder for the object's lifetime.
 /// </summary>
 protected ZeitabschnittBase() {
  v_Wochentagssollarbeitsstunde = new ReferenceByIdValue<Wochentagssollarbeitsstunde>(this, "Wochentagssollarbeitsstunde");
  v_Von = new TimeValue(this, "Von");
  v_Bis = new TimeValue(this, "Bis");
  v_DauerInStunden = new RealValue(this, "DauerInStunden");
 }
 /* Properties */
 /// <summary>
 /// <para>Wochentag, dem alle Ausprägungen dieser Objektart zugeordnet ist.</para>
 /// </summary>
 [DebuggerNonUserCode]
 [UsedImplicitly]
 public Wochentagssollarbeitsstunde Wochentagssollarbeitsstunde {
  get => v_Wochentagssollarbeitsstunde._Value;
  set
  {
   // Assigns only when the reference actually changes, whereas the time and duration setters
   // always assign.
   if (!Equals(v_Wochentagssollarbeitsstunde._Value, value)) {
    v_Wochentagssollarbeitsstunde._Value = value;
   }
  }
 }
 
 /// <summary>
 /// <para>Wochentag, dem alle Ausprägungen dieser Objektart zugeordnet ist.</para>
 /// </summary>
 public ReferenceByIdValue<Wochentagssollarbeitsstunde> v_Wochentagssollarbeitsstunde { get; }
 /// <summary>
 /// <para>Uhrzeit, zu der der Anwesenenheitsabschnitt beginnt.</para>
 /// </summary>
 [DebuggerNonUserCode]
 [UsedImplicitly]
 public TimeSpan? Von {
  get => v_Von._Value;
  set => v_Von._Value = value;
 }
 
 /// <summary>
 /// <para>Uhrzeit, zu der der Anwesenenheitsabschnitt beginnt.</para>
 /// </summary>
 public TimeValue v_Von { get; }
 /// <summary>
 /// <para>Uhrzeit, zu der der Anwesenenheitsabschnitt vermutlich enden wird.</para>
 /// </summary>
 [DebuggerNonUserCode]
 [UsedImplicitly]
 public TimeSpan? Bis {
  get => v_Bis._Value;
  set => v_Bis._Value = value;
 }
 
 /// <summary>
 /// <para>Uhrzeit, zu der der Anwesenenheitsabschnitt vermutlich enden wird.</para>
 /// </summary>
 public TimeValue v_Bis { get; }
 /// <summary>
 /// <para>Anwesenheitsdauer</para>
 /// </summary>
 [DebuggerNonUserCode]
 [UsedImplicitly]
 public decimal? DauerInStunden {
  get => v_DauerInStunden._Value;
  set => v_DauerInStunden._Value = value;
 }
 
 /// <summary>
 /// <para>Anwesenheitsdauer</para>
 /// </summary>
 public RealValue v_DauerInStunden { get; }
 /*Operators */

 public override void OnAmended()
 {
  base.OnAmended();
  // Marks the owning weekday entry as amended too, when one is set.
  Wochentagssollarbeitsstunde?.OnAmended();
 }

 public override bool IsAmended()
 {
  // Returns at the first amended value, checking the base first.
  if (base.IsAmended()) { return true; }
  
  if (v_Wochentagssollarbeitsstunde.IsAmended()) { return true; }
  
  if (v_Von.IsAmended()) { return true; }
  
  if (v_Bis.IsAmended()) { return true; }
  
  if (v_DauerInStunden.IsAmended()) { return true; }
  return false;
 }

 public override void ReinitValues()
 {
  base.ReinitValues();
  v_Wochentagssollarbeitsstunde.Reinit();
  v_Von.Reinit();
  v_Bis.Reinit();
  v_DauerInStunden.Reinit();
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
  // Refreshes the owning weekday entry along with this object.
  Wochentagssollarbeitsstunde?.Refresh();
 }

 protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
 {
  base.UpdateObjectFromPersistentValues(value);
  // Only keys present in the dictionary are assigned; absent keys keep their current values.
  // Assigned quietly, as when loading.
  if (value.ContainsKey("Wochentagssollarbeitsstunde")) { 
   v_Wochentagssollarbeitsstunde.AssignValueQuietly(value["Wochentagssollarbeitsstunde"], "Wochentagssollarbeitsstunde"); }
  
  if (value.ContainsKey("Von")) { 
   v_Von.AssignValueQuietly(value["Von"], "Von"); }
  
  if (value.ContainsKey("Bis")) { 
   v_Bis.AssignValueQuietly(value["Bis"], "Bis"); }
  
  if (value.ContainsKey("DauerInStunden")) { 
   v_DauerInStunden.AssignValueQuietly(value["DauerInStunden"], "DauerInStunden"); }
  
 }

 protected override void AddUpdateAssignments(List<string> assignments)
 {
  base.AddUpdateAssignments(assignments);
  // Each column name added here needs a parameter of the same name in AddUpdateCommandParameters.
  AddUpdateAssignment(assignments, "Wochentagssollarbeitsstunde");
  AddUpdateAssignment(assignments, "Von");
  AddUpdateAssignment(assignments, "Bis");
  AddUpdateAssignment(assignments, "DauerInStunden");
 }

 protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
 {
  base.AddUpdateCommandParameters(parameters);
  // The reference is stored through the Id of its value holder, while the XML and the data object
  // carry its Loid.
  AddDbParameter(parameters, "Wochentagssollarbeitsstunde", v_Wochentagssollarbeitsstunde.Id);
  AddDbParameter(parameters, "Von", Von);
  AddDbParameter(parameters, "Bis", Bis);
  AddDbParameter(parameters, "DauerInStunden", DauerInStunden);
 }


 public override void UpdateFromXml(XmlNode node)
 {
  base.UpdateFromXml(node);
  StartQuietMode();
  try
  {
   // Every child element is applied in document order. If a name appears twice, the later value
   // wins.
   foreach (XmlNode child in node.ChildNodes)
   {
    var content = child.InnerText;
    var loid = child.Attributes?["Loid"]?.Value;
    switch (child.Name)
    {
     
     // An empty element clears the Loid rather than keeping the previous one.
     case "Loid": Loid = !string.IsNullOrEmpty(content) ? new Guid(content) : default(Guid?); break;
     
     // The reference is resolved from the Loid attribute of the element, not from its inner text.
     // A missing or empty attribute clears the reference. A malformed Guid makes Guid.Parse throw,
     // which leaves the remaining child elements unread.
     case "Wochentagssollarbeitsstunde": Wochentagssollarbeitsstunde = string.IsNullOrEmpty(loid) ? default : ObjectByValue<Wochentagssollarbeitsstunde>("Loid", Guid.Parse(loid)); break;
     
     // Invariant culture makes a value such as "08:30:00" parse the same whatever the thread
     // culture is. An empty element sets the time to null.
     case "Von": Von = string.IsNullOrEmpty(content) ? default : TimeSpan.Parse(content, CultureInfo.InvariantCulture); break;
     
     case "Bis": Bis = string.IsNullOrEmpty(content) ? default : TimeSpan.Parse(content, CultureInfo.InvariantCulture); break;
     
     // Parsed with invariant culture, so "7.5" means seven and a half hours. A comma decimal
     // separator would not parse as intended. Element names not listed in this switch are ignored.
     case "DauerInStunden": DauerInStunden = string.IsNullOrEmpty(content) ? default : decimal.Parse(content, CultureInfo.InvariantCulture); break;
     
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
  writer.WriteElement("Wochentagssollarbeitsstunde", Wochentagssollarbeitsstunde);
  writer.WriteElement("Von", Von);
  writer.WriteElement("Bis", Bis);
  writer.WriteElement("DauerInStunden", DauerInStunden);
 }

 /// <summary>
 /// <para>Create data object for serivce to return attributes</para>
 /// </summary>
 public DataObjects.Zeitabschnitt ToDataObject()
 {
  return new DataObjects.Zeitabschnitt {
   Id = Id
   ,Loid = Loid
   ,CreatedOn = CreatedOn
   ,UpdatedOn = UpdatedOn
   ,SortKey = SortKey
   ,Wochentagssollarbeitsstunde = Wochentagssollarbeitsstunde?.Loid
   ,Von = Von
   ,Bis = Bis
   ,DauerInStunden = DauerInStunden
   
  };
 }

 public void UpdateFromDataObject(DataObjects.Zeitabschnitt from)
 {
  Loid = from.Loid;
  CreatedOn = from.CreatedOn;
  UpdatedOn = from.UpdatedOn;
  // The reference is looked up by Loid. Id and SortKey are not taken over, although ToDataObject
  // exports them.
  Wochentagssollarbeitsstunde = ObjectByLoid<Wochentagssollarbeitsstunde>(from.Wochentagssollarbeitsstunde);
  Von = from.Von;
  Bis = from.Bis;
  DauerInStunden = from.DauerInStunden;
 }

 public static readonly string TableName = "Zeitabschnitt";

 public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Wochentagssollarbeitsstunde", "Von", "Bis", "DauerInStunden" };
 public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Wochentagssollarbeitsstunde", "Von", "Bis", "DauerInStunden" };


 public static readonly string[] CompositionPropertyNames = { };

 public static readonly string IdentifyingAttributeName = "";
 public override string EntityName => "Zeitabschnitt";


 /// <summary>
 /// <para>Create column names for sql queries with the given prefix</para>
 /// </summary>
 public static string GetColumnNamesAsString(string prefix)
 {
  // For prefix "x" this yields "x.[Id],x.[Loid],…", in ColumnNames order, with the separator that
  // ToCommaSeparatedString uses.
  return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
 }

 /// <summary>
 /// <para>Create and return a new object of type Zeitabschnitt.</para>
 /// </summary>
 public static Zeitabschnitt NewObject() 
 {
  return NewObject<Zeitabschnitt>();
 }

 /// <summary>
 /// <para>Create key map for objects of type Zeitabschnitt using the inverse attribute to
 /// filter the objects.</para>
 /// </summary>
 public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
 {
  int? id = (inverseAttributeTarget as Object)?.Id;
  // Each key combines the object's display text with its technical Id, so two segments that show
  // the same text still get distinct keys. Objects without an Id are skipped because the map value
  // is a plain int. ToDictionary throws if two keys are equal. Without an inverse attribute name
  // all objects are listed and the target is ignored. A target that is not an Object gives a null
  // id for the filter.
  return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, id)).Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
 }

 /// <summary>
 /// <para>Return all objects of type Zeitabschnitt sorted by creation date</para>
 /// </summary>
 public static IList<Zeitabschnitt> AllObjects(DatabaseSettings settings = null) 
 {
  return AllObjects<Zeitabschnitt>(settings);
 }

 /// <summary>
 /// <para>Return a chunk of objects of type Zeitabschnitt sorted by modification date and
 /// filtered by inverse attribute(s)</para>
 /// </summary>
 public static IList<Zeitabschnitt> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
 {
  // Reads ten rows at a time, ordered by UpdatedOn and then Id. The Id tiebreak keeps the order
  // stable when rows share a timestamp, so the known-up-to condition can resume right after the
  // last row of the previous chunk. additionalJoins and additionalConditions are pasted into the
  // SQL text exactly as given. Because the where clause starts with 1=1, each additional condition
  // must begin with its own "and".
  return ObjectsUsingSql(
    $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
 }


 /// <summary>
 /// <para>Returns the object with the given id of type Zeitabschnitt. If there is no such object then null
 /// is returned.</para>
 /// </summary>
 public static Zeitabschnitt ObjectById(int? id, DatabaseSettings settings = null) 
 {
  return ObjectById<Zeitabschnitt>(id, settings);
 }

 /// <summary>
 /// <para>Returns the object with the given loid of type Zeitabschnitt. If there is no such object
 /// then null is returned.</para>
 /// </summary>
 public static Zeitabschnitt ObjectByLoid(Guid? loid, DatabaseSettings settings = null) 
 {
  return ObjectByLoid<Zeitabschnitt>(loid, settings);
 }

 /// <summary>
 /// <para>Create and return the own object, the single object build using the picture of the
 /// enterprise itself.</para>
 /// </summary>
 public static Zeitabschnitt OwnObject() 
 {
  return OwnObject<Zeitabschnitt>();
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, bool? value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, Guid? value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, DateTime? value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, int? value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, decimal? value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt in which the mapped column has the
 /// given value</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsByValue(string columnName, string value) 
 {
  return ObjectsByValue<Zeitabschnitt>(columnName, value);
 }

 /// <summary>
 /// <para>Create and return list of objects of type Zeitabschnitt using the given sql statement.</para>
 /// </summary>
 public static IList<Zeitabschnitt> ObjectsUsingSql(string sql, DatabaseSettings settings = null) 
 {
  return ObjectsUsingSql<Zeitabschnitt>(sql, settings);
 }

 /// <summary>
 /// <para>Create sql select statement to use using like on the given column name</para>
 /// </summary>
 public static string BuildSelectStatementUsingLike(string columnName, object value)
 {
  // A value that is not a string reaches the like condition as null.
  return BuildSelectStatement(typeof(Zeitabschnitt), new LikeCondition(columnName, value as string));
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given comparision</para>
 /// </summary>
 public static string BuildSelectStatement(string columnName, object value)
 {
  return BuildSelectStatement(typeof(Zeitabschnitt), new EqualCondition(new EqualColumn(columnName), value));
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given condition</para>
 /// </summary>
 public static string BuildSelectStatement(SqlCondition condition)
 {
  return BuildSelectStatement(typeof(Zeitabschnitt), condition, (OrderByColumn)null, false);
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given condition with the
 /// specific order</para>
 /// </summary>
 public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
 {
  return BuildSelectStatement(typeof(Zeitabschnitt), condition, orderByColumns);
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given condition with the
 /// specific order and using the given table alias</para>
 /// </summary>
 public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
 {
  // A single order column is wrapped in a one-element array, and a null column is passed on as
  // null.
  return BuildSelectStatement(typeof(Zeitabschnitt), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given condition with the
 /// specific order</para>
 /// </summary>
 public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
 {
  return BuildSelectStatement(typeof(Zeitabschnitt), condition, orderByColumns);
 }

 /// <summary>
 /// <para>Create sql select statement to fetch set of objects using the given condition with the
 /// specific order and using the given table alias</para>
 /// </summary>
 public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
 {
  return BuildSelectStatement(typeof(Zeitabschnitt), condition, orderByColumns, tableNameInSql);
 }
}


}
