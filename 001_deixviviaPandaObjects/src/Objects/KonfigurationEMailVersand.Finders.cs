/*
 * Static finders and SQL builders for the e-mail sending configuration, each forwarding to a
 * generic base routine with this type so results come back typed. The column name arrays and table
 * name feed the hand-written incremental query in AllObjects, which selects the listed columns
 * under the alias x. KeyIdMap builds a label-to-Id dictionary from either every row or the rows
 * matching one column. The BuildSelectStatement overloads only assemble SQL text for this type
 * from a condition, optional ordering and an optional table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;

namespace de.ixvivia.Panda.Objects.Objects {
  public partial class KonfigurationEMailVersand {

    #region EntityName

    public override string EntityName { get { return "Konfiguration E-Mail-Versand"; } }

    #endregion
    #region TableName

    /// <summary>
    /// Used as the FROM target of the incremental query below and matches DbTableName in the base
    /// class.
    /// </summary>
    public static readonly String TableName = "KonfigurationEMailVersand";

    #endregion

    #region General information

    #region ColumnNames
    /// <summary>
    /// The incremental query selects exactly these eight columns in this order; AllColumnNames
    /// lists the same eight.
    /// </summary>
    public static readonly string[] ColumnNames = {
    @"Id", @"Loid", @"CreatedOn", @"UpdatedOn", @"SortKey", @"EMailPostfachFürVersand", @"CSSFürUnformatierteEMails", @"AlleEMailVersendungenUmleitenNach",
  };

    public static readonly string[] AllColumnNames = {
    @"Id", @"Loid", @"CreatedOn", @"UpdatedOn", @"SortKey", @"EMailPostfachFürVersand", @"CSSFürUnformatierteEMails", @"AlleEMailVersendungenUmleitenNach",
  };

    /// <summary>
    /// Qualifies and brackets every column with the alias, e.g. prefix "x" turns Id into x.[Id] and
    /// SortKey into x.[SortKey], then joins them with ToCommaSeparatedString.
    /// </summary>
    public static string GetColumnNamesAsString(string prefix) {
      return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }
    #endregion

    #region CompositionPropertyNames
    public static readonly string[] CompositionPropertyNames = {
    };
    #endregion

    #region IdentifyingAttributeName
    public static readonly string IdentifyingAttributeName = "";
    #endregion
    #endregion
    #region New

    /// <summary>
    /// Create new instance in memory.
    /// </summary>
    public static KonfigurationEMailVersand NewObject() {
      return NewObject<KonfigurationEMailVersand>();
    }
    #endregion

    #region KeyMap

    /// <summary>
    /// With an inverseAttributeName only rows whose column equals the target's Id are used,
    /// otherwise every row; each key is the object's ToString plus its technical Id text, and each
    /// value is the Id.
    /// </summary>
    public static IDictionary<String, Int32> KeyIdMap(String inverseAttributeName = null, object inverseAttributeTarget = null) {
      // A null target or one that is not a persistent object gives a null Id, which is then passed
      // on as the filter value.
      var inverseAttributeTargetId = (inverseAttributeTarget as de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
      IList<KonfigurationEMailVersand> target =
        String.IsNullOrEmpty(inverseAttributeName)
          ? AllObjects()
          : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId);
      // Rows without an Id are dropped first, so the ?? 0 fallback is never reached; ToDictionary
      // throws ArgumentException if two objects produce the same label.
      return target.Where(x => x.Id.HasValue).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
    }
    #endregion

    #region AllObjects

    /// <summary>
    /// Eager loading of all instances into memory.
    /// </summary>
    public static IList<KonfigurationEMailVersand> AllObjects(DatabaseSettings settings = null) {
      return AllObjects<KonfigurationEMailVersand>(settings);
    }

    /// <summary>
    /// Eager loading of instances into memory, starting from a known state.
    /// This allows incremental download from the server which is suitable especially in client-server setups.
    /// </summary>
    /// <param name="additionalJoins">Any additional joins, e.g. @" left join Subs sub on sub.LargestEntityId = x.Id"</param>
    /// <param name="additionalConditions">Any additional 'and' (!) conditions, e.g. @" and sub.CreatorId = 999471"</param>
    public static IList<KonfigurationEMailVersand> AllObjects(String additionalJoins, String additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
      // Returns at most ten rows per call, oldest UpdatedOn first with Id breaking ties, so
      // successive calls read in a stable order. Because the WHERE begins with 1=1,
      // additionalConditions must itself start with 'and', and additionalJoins can refer to alias
      // x.
      var sql =
          $@"select top 10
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
      return ObjectsUsingSql<KonfigurationEMailVersand>(sql);
    }
    #endregion

    #region ObjectById

    public static KonfigurationEMailVersand ObjectById(Int32? id, DatabaseSettings settings = null) {
      return ObjectById<KonfigurationEMailVersand>(id, settings);
    }
    #endregion

    #region ObjectByLoid

    public static KonfigurationEMailVersand ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
      return ObjectByLoid<KonfigurationEMailVersand>(loid, settings);
    }
    #endregion

    #region OwnObject

    /// <summary>
    /// Creates a dynamic object that can be altered. It will either find an existing object, or create a new one in memory.
    /// </summary>
    /// <returns>The object. If 'IsNew' is true, it was created in memory, but not persisted.</returns>
    public static KonfigurationEMailVersand OwnObject() {
      return OwnObject<KonfigurationEMailVersand>();
    }
    #endregion

    #region ObjectsByValue

    /// <summary>
    /// A bare null literal is ambiguous among these overloads and needs a cast; the chosen overload
    /// fixes the value type handed to the generic lookup.
    /// </summary>
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, Boolean? value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, Guid? value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, DateTime? value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, Int32? value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, Decimal? value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }
    public static IList<KonfigurationEMailVersand> ObjectsByValue(String columnName, String value) { return ObjectsByValue<KonfigurationEMailVersand>(columnName, value); }

    #endregion

    #region ObjectsUsingSql

    /// <summary>
    /// The provided SQL must be a valid, and fit exactly to the structure of the object's type.
    /// </summary>
    public new static IList<KonfigurationEMailVersand> ObjectsUsingSql(String sql, DatabaseSettings settings = null) {
      return ObjectsUsingSql<KonfigurationEMailVersand>(sql, settings);
    }
    #endregion

    #region ObjectsByValue

    /// <summary>
    /// A value that is not a String becomes null through the as cast before the LIKE condition is
    /// built.
    /// </summary>
    public static string BuildSelectStatementUsingLike(String columnName, object value) {
      return BuildSelectStatement(typeof(KonfigurationEMailVersand), new LikeCondition(columnName, value as String));
    }

    public static string BuildSelectStatement(String columnName, object value) {
      return BuildSelectStatement(typeof(KonfigurationEMailVersand), new EqualCondition(new EqualColumn(columnName), value));
    }
    #endregion

    #region ObjectsBySql

    /// <summary>
    /// The cast on null picks the single-column ordering overload, so the statement is built with
    /// no ordering column.
    /// </summary>
    public new static string BuildSelectStatement(SqlCondition condition) {
      return BuildSelectStatement(typeof(KonfigurationEMailVersand), condition,(OrderByColumn) null);
    }

    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
      return BuildSelectStatement(
        typeof(KonfigurationEMailVersand), 
        condition,
        orderByColumns, 
        null);
    }

    /// <summary>
    /// A single ordering column is wrapped in a one-element array and null stays null, so it
    /// reaches the list-based builder with name in the same position the tableNameInSql overload
    /// uses.
    /// </summary>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
      return BuildSelectStatement(
        typeof(KonfigurationEMailVersand),
        condition,
        orderByColumns is null ? null : new [] {orderByColumns}, 
        name);
    }

    public new static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
      return BuildSelectStatement(typeof(KonfigurationEMailVersand), condition, orderByColumns, null);
    }

    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
      return BuildSelectStatement(typeof(KonfigurationEMailVersand), condition, orderByColumns, tableNameInSql);
    }
    #endregion
  }
}
