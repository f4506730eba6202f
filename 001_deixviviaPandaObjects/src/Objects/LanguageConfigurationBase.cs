/*
 * Maps the LanguageConfiguration table onto an abstract persisted object. It holds one language
 * reference, BaseLanguage, and a list of LanguageReference rows owned through their
 * LanguageConfiguration column. Several lists are built lazily and cached in fields, and
 * RefreshDynamicValues clears those caches. Overrides on the base object load, compare, write and
 * delete these values, and the XML and data-object methods import and export the same state. The
 * static members at the end only pass this type to generic lookup and SQL-building helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Xml;
using System.Linq;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
/// <summary>
/// Instance of database table 'LanguageConfiguration'.
/// </summary>
public abstract class LanguageConfigurationBase: Object {
  public static readonly string TableName = "LanguageConfiguration";
  /// <summary>
  /// GetColumnNamesAsString reads this list, so it sets the columns that the paged AllObjects query
  /// selects.
  /// </summary>
  public static readonly string[] ColumnNames = {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "BaseLanguage"};
  public static readonly string[] AllColumnNames = {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "BaseLanguage"};
  public static readonly string[] CompositionPropertyNames = {"Languages"};
  public static readonly string IdentifyingAttributeName = "";
  /// <summary>
  /// Null means the compositions are not loaded yet. The Languages getter fills this cache and
  /// RefreshDynamicValues empties it.
  /// </summary>
  protected IList<LanguageReference> languages;
  /// <summary>
  /// Caches for the derived lists. They are filled on first access and reset together with
  /// languages.
  /// </summary>
  protected IList<Language> allowedLanguages;
  protected IList<Language> activeLanguages;

  protected LanguageConfigurationBase() : base() {
    // The property is get-only, so the wrapper must be built here. IsAmended, ReinitValues and the
    // persistence overrides all work on this wrapper rather than on a field.
    v_BaseLanguage = new ReferenceByIdValue<Language>(this, "BaseLanguage");
  }

  public override string DbTableName { get { return "LanguageConfiguration"; } }

  /// <summary>
  /// Returns a new, unsaved object for the given attribute name, or null for names this class does
  /// not handle.
  /// </summary>
  public override Object AddObjectFor(string attributeName) {
    switch (attributeName) {
      case "Languages": return NewComposition<LanguageReference>("LanguageConfiguration");
      case "AllowedLanguages": return NewObject<Language>();
      case "ActiveLanguages": return NewObject<Language>();
      default: return null;
    }
  }

  /// <summary>
  /// Loads LanguageReference rows whose LanguageConfiguration column equals this Id, using this
  /// object's DbSettings. The result is cached until RefreshDynamicValues runs.
  /// </summary>
  public IList<LanguageReference> Languages { get { return languages ?? (languages = ObjectsByValue<LanguageReference>("LanguageConfiguration", this.Id, this.DbSettings)); } }

  /// <summary>
  /// Reads from FirstObject&lt;LanguageConfiguration&gt;() rather than from this instance, so every
  /// instance reports that configuration's languages. Returns null when no configuration exists.
  /// References with no Language are dropped, so [de, null, en] becomes [de, en].
  /// </summary>
  public virtual IList<Language> GetAllowedLanguages() {
    var configuration = FirstObject<LanguageConfiguration>();
    if (configuration == null) return null;
    return configuration.Languages.Where(x => (x.Language != null)).Select(x => x.Language).ToList();
  }

  /// <summary>
  /// A null result is not cached, so GetAllowedLanguages runs again on the next access.
  /// </summary>
  public IList<Language> AllowedLanguages { get { return allowedLanguages ?? (allowedLanguages = GetAllowedLanguages()); } }

  public Language BaseLanguage {
    get { return v_BaseLanguage._Value; }
    // Assigning a value that already equals the current one leaves the wrapper untouched.
    set { if (!Equals(v_BaseLanguage._Value, value)) v_BaseLanguage._Value = value; }
  }

  public ReferenceByIdValue<Language> v_BaseLanguage { get; }

  /// <summary>
  /// Returns null, not an empty list, when there are no references, so callers must check for null.
  /// </summary>
  public virtual IList<Language> GetActiveLanguages() {
    if (Languages != null && Languages.Any()) {
      return Languages.Where(x => (x.Language != null)).Select(x => x.Language).ToList();
    }
    return null;
  }

  public IList<Language> ActiveLanguages { get { return activeLanguages ?? (activeLanguages = GetActiveLanguages()); } }

  /// <summary>
  /// Counts this object as one plus each reference's own count. Three references that each report 1
  /// give 4.
  /// </summary>
  public int GetCompositionObjectsCount() {
    return 1 + ((Languages == null) ? 0 : Languages.Sum(x => x.GetCompositionObjectsCount()));
  }

  public override void OnAmended() {
    base.OnAmended();
  }

  public override bool IsAmended() {
    if (base.IsAmended()) return true;

    // Of this class's own values, only the BaseLanguage reference can mark the object amended.
    if (v_BaseLanguage.IsAmended()) return true;

    return false;
  }

  public override void ReinitValues() {
    base.ReinitValues();

    v_BaseLanguage.Reinit();
  }

  public override void ResetTransientValues() {
    base.ResetTransientValues();
  }

  /// <summary>
  /// When the whole object is new or deleted all dynamic values must be cleared, so that they can be reloaded the next time they are accessed.
  /// </summary>
  protected override void RefreshDynamicValues() {
    // Clears the cached lists so the next access reloads them from the database.
    base.RefreshDynamicValues();

    // clear composition value lists
    languages = null;

    // clear bi-directional relations
    allowedLanguages = null;

    activeLanguages = null;
  }

  public virtual void DeepCopyFrom(LanguageConfiguration source, ProgressObserver progressObserver = null) {
    // Reports progress with the source's text before any copying starts.
    progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

    base.DeepCopyFrom(source);

    // Quiet mode covers only the copying, and the finally block ends it even when a copy fails.
    StartQuietMode();
    try {
      BaseLanguage = source?.BaseLanguage;

      // The existing references are deleted before the copies are written, so the old and new sets
      // never exist side by side. With a null source nothing is copied and the object ends with no
      // references.
      DeleteAllLanguages();
      CopyLanguagesFrom(source?.Languages, progressObserver);
    } finally {
      StopQuietMode();
    }
  }

  /// <summary>
  /// Deletes the rows in the database only; the cached languages list keeps its entries.
  /// </summary>
  public void DeleteAllLanguages() {
    if (this.Languages == null) return;

    foreach (var x in this.Languages)
      x.DeleteInDatabase();
  }

  public void CopyLanguagesFrom(IList<LanguageReference> sourceComps, ProgressObserver progressObserver = null) {
    if (sourceComps == null) return;

    foreach (var sourceComp in sourceComps) {
      var x = NewComposition<LanguageReference>("LanguageConfiguration");
      x.DeepCopyFrom(sourceComp, progressObserver);
      // Set after the deep copy so the new row belongs to this configuration and not to the
      // source.
      x.LanguageConfiguration = this as LanguageConfiguration;
      // Each copy is written at once, not batched.
      x.WriteToDatabase();
    }
  }

  /// <summary>
  /// Sets all values and compositions to force them being loaded from database.
  /// </summary>
  public override void DeepLoad() {
    DateTime startTime = DateTime.Now;
    base.DeepLoad();
    StartQuietMode();
    try {
      // Each discarded read forces that value to load from the database.
      _ = this.Id;
      _ = this.Loid;
      _ = this.CreatedOn;
      _ = this.UpdatedOn;
      _ = this.SortKey;
      _ = BaseLanguage;

      // Each reference loads its own values recursively.
      foreach (var x in Languages) {
        x.DeepLoad();
      }
    } finally {
      StopQuietMode();
      // Logged in the finally block, so the duration is recorded even when loading fails.
      Log.LogDuration(MethodBase.GetCurrentMethod(), startTime, ToString());
    }
  }

  protected override void WriteSingleValueCompositions() {
    base.WriteSingleValueCompositions();
  }

  /// <summary>
  /// Delete all values and object compositions that belong to this object.
  /// </summary>
  protected override void DeleteCompositions() {
    base.DeleteCompositions();

    // Composition rows are removed along with this object.
    if (this.Languages != null) {
      foreach (var x in this.Languages)
        x.DeleteInDatabase();
    }
  }

  protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
    base.UpdateObjectFromPersistentValues(value);
    // Only applies BaseLanguage when the dictionary has that key, and assigns it quietly.
    if (value.ContainsKey("BaseLanguage"))
      v_BaseLanguage.AssignValueQuietly(value["BaseLanguage"], "BaseLanguage");
  }

  protected override void AddUpdateAssignments(List<string> assignments) {
    base.AddUpdateAssignments(assignments);
    AddUpdateAssignment(assignments, "BaseLanguage");
  }

  protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
    base.AddUpdateCommandParameters(parameters);
    // Passes the referenced language's Id, not the object, which matches the column assignment
    // added above.
    AddDbParameter(parameters, "BaseLanguage", v_BaseLanguage.Id);
  }

  public override void UpdateFromXml(XmlNode node) {
    base.UpdateFromXml(node);
    StartQuietMode();
    try {
      foreach (XmlNode childNode in node.ChildNodes) {
        string value = childNode.InnerText;
        string loidAttribute = childNode.Attributes?["Loid"]?.Value;

        switch (childNode.Name) {
          case "Loid":
            // An empty Loid element keeps the current Loid, but the object is still saved.
            if (!string.IsNullOrEmpty(value))
              Loid = new Guid(value);
            UpdateObjectInDatabase();
            break;
          case "Languages":
            // The object is saved first so it has an Id that the references can point to.
            UpdateObjectInDatabase();
            // Starts as every current reference. Each one matched in the XML is removed from this
            // list, and whatever is left afterwards is deleted.
            var foundObjects = this.Languages.Cast<Object>().ToList();
            foreach (XmlNode subNode in childNode.ChildNodes) {
              string foundObjectLoid = subNode.GetChildNodeValue("Loid");
              subNode.GetChildNodeValue("AsString");
              // A reference is matched by its Loid, and a new one is created when none matches.
              // For example, with A and B stored and A and C in the XML, A is updated, C is
              // created and B is deleted.
              var comp = CompositionByValue<LanguageReference>("LanguageConfiguration", "Loid", Guid.Parse(foundObjectLoid)) ?? NewComposition<LanguageReference>("LanguageConfiguration");
              foundObjects.Remove(comp);
              comp.UpdateFromXml(subNode);
              comp.LanguageConfiguration = this as LanguageConfiguration;
              comp.UpdateObjectInDatabase();
            }
            foreach (Object o in foundObjects)
              o.DeleteInDatabase();
            break;
          case "BaseLanguage":
            if (!string.IsNullOrEmpty(loidAttribute)) {
              // Looks the language up by the Loid attribute among AllowedLanguages, then by a name
              // equal to the element text. When neither matches, BaseLanguage becomes null.
              BaseLanguage = this.AllowedLanguages?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? this.AllowedLanguages?.FirstOrDefault(x => Equals(x.Name, value));
            } else {
              // A missing Loid attribute clears the reference, even when the element has text.
              BaseLanguage = null;
            }
            break;
        }
      }
    } finally {
      StopQuietMode();
    }
  }

  public override void WriteXml(XmlWriter writer) {
    base.WriteXml(writer);
    // Languages is written with IncludeElement, while the other lists and the reference use
    // WriteElement.
    writer.IncludeElement("Languages", this.Languages?.Select(x => x).ToArray());
    writer.WriteElement("AllowedLanguages", AllowedLanguages?.Select(x => x).ToArray());
    writer.WriteElement("BaseLanguage", BaseLanguage);
    writer.WriteElement("ActiveLanguages", ActiveLanguages?.Select(x => x).ToArray());
  }

  /// <summary>
  /// Returns a data object that represents the object's state. You can use the data objects for serializing/deserializing.
  /// </summary>
  public DataObjects.LanguageConfiguration ToDataObject() {
    // References are exported as Loids. Items without a Loid are dropped, and null lists stay
    // null.
    var dataObject = new DataObjects.LanguageConfiguration() {
      Id = Id,
      Loid = Loid,
      CreatedOn = CreatedOn,
      UpdatedOn = UpdatedOn,
      SortKey = SortKey,
      Languages = Languages?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
      AllowedLanguages = AllowedLanguages?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
      BaseLanguage = BaseLanguage?.Loid,
      ActiveLanguages = ActiveLanguages?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList()
    };
    return dataObject;
  }

  public void UpdateFromDataObject(DataObjects.LanguageConfiguration from) {
    // Only Loid, the timestamps and BaseLanguage are applied. Id, SortKey and the lists in the
    // data object are ignored.
    Loid = from.Loid;
    CreatedOn = from.CreatedOn;
    UpdatedOn = from.UpdatedOn;
    // BaseLanguage is resolved by Loid, so a Loid with no matching stored object gives whatever
    // ObjectByLoid returns for it.
    BaseLanguage = ObjectByLoid<Language>(from.BaseLanguage);
  }

  public override string EntityName { get { return "Konfiguration Sprachen (Core)"; } }

  public static string GetColumnNamesAsString(string prefix) {
    // With prefix "x" this yields x.[Id], x.[Loid] and so on, joined by commas.
    return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
  }

  public static LanguageConfiguration NewObject() {
    return NewObject<LanguageConfiguration>();
  }

  public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
    // Uses all objects when no inverse attribute is named. Otherwise it filters on that column by
    // the target's Id. Objects without an Id are skipped, and each key is the object's text plus
    // its technical Id.
    return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, (inverseAttributeTarget as Object)?.Id))
      .Where(x => x.Id.HasValue)
      .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
  }

  /// <summary>
  /// Returns all objects stored in database table 'LanguageConfiguration'.
  /// </summary>
  public static IList<LanguageConfiguration> AllObjects(DatabaseSettings settings = null) {
    return AllObjects<LanguageConfiguration>(settings);
  }

  public static IList<LanguageConfiguration> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
    // Returns at most 10 rows, oldest UpdatedOn first with Id breaking ties. The known-up-to
    // condition lets a caller page onward from the last row seen. additionalConditions follows
    // "1=1", so it has to begin with its own connective.
    return ObjectsUsingSql<LanguageConfiguration>($"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
  }

  public static LanguageConfiguration ObjectById(int? id, DatabaseSettings settings = null) {
    return ObjectById<LanguageConfiguration>(id, settings);
  }

  public static LanguageConfiguration ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
    return ObjectByLoid<LanguageConfiguration>(loid, settings);
  }

  public static LanguageConfiguration OwnObject() {
    return OwnObject<LanguageConfiguration>();
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, bool? value) {
    // Each overload only passes its typed value to the generic lookup.
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, Guid? value) {
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, DateTime? value) {
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, int? value) {
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, decimal? value) {
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  public static IList<LanguageConfiguration> ObjectsByValue(string columnName, string value) {
    return ObjectsByValue<LanguageConfiguration>(columnName, value);
  }

  /// <summary>
  /// Returns all objects of the table with the given sql string.
  /// </summary>
  public static IList<LanguageConfiguration> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
    return ObjectsUsingSql<LanguageConfiguration>(sql, settings);
  }

  public static string BuildSelectStatementUsingLike(string columnName, object value) {
    // The value is cast with "as string", so any value that is not a string reaches the condition
    // as null.
    return BuildSelectStatement(typeof(LanguageConfiguration), new LikeCondition(columnName, value as string), false);
  }

  public static string BuildSelectStatement(string columnName, object value) {
    return BuildSelectStatement(typeof(LanguageConfiguration), new EqualCondition(new EqualColumn(columnName), value), false);
  }

  public static string BuildSelectStatement(SqlCondition condition) {
    return BuildSelectStatement(typeof(LanguageConfiguration), condition, null as OrderByColumn, false);
  }

  public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
    return BuildSelectStatement(typeof(LanguageConfiguration), condition, orderByColumns, null, false);
  }

  public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
    // Wraps a single order column in an array, and a null column stays null.
    return BuildSelectStatement(typeof(LanguageConfiguration), condition, orderByColumns == null ? null : new OrderByColumn[] {orderByColumns}, name, false);
  }

  public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
    return BuildSelectStatement(typeof(LanguageConfiguration), condition, orderByColumns, null, false);
  }

  public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
    return BuildSelectStatement(typeof(LanguageConfiguration), condition, orderByColumns, tableNameInSql, false);
  }
}
} // namespace
