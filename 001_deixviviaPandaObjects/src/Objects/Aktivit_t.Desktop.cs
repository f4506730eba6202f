using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Attributes;
using de.ixvivia.Charis.Objects.Special;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Tools;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.SqlTools;
using de.ixvivia.Charis.Tools;
using System.Collections.Generic;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

using de.ixvivia.Panda.Objects.Objects;
using de.ixvivia.Panda.Objects.DataObjects;
using System;
using System.Data.Common;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
  public abstract partial class AktivitätBase
  {
    /// <summary>
    /// Name der Entität
    /// </summary>
    public override string EntityName
    {
      get
      {
        return "Aktivität";
      }
    }

    /// <summary>
    /// Namen der zugehörigen Tabelle in der Datenbank
    /// </summary>
    public static readonly string TableName = "Aktivität";

    /// <summary>
    /// Liste der Spaltennamen 
    /// </summary>
		public static readonly string[] ColumnNames =
			new string[]
			{
				"Id","Loid","CreatedOn","UpdatedOn","SortKey","Anzeige","Kategorie","Organisation","Bezeichnung","BudgetInStunden","Aktiv","Vordergrundfarbe","Hintergrundfarbe","Abgeschlossen","Fakturierbar","AbweichenderStundensatzInEUR"
			};

    /// <summary>
    /// Liste der abgeleiteten Spaltennamen 
    /// </summary>
		public static readonly string[] AllColumnNames =
			new string[]
			{
				"Id","Loid","CreatedOn","UpdatedOn","SortKey","Anzeige","Kategorie","Organisation","Bezeichnung","BudgetInStunden","Aktiv","Vordergrundfarbe","Hintergrundfarbe","Abgeschlossen","Fakturierbar","AbweichenderStundensatzInEUR"
			};

    /// <summary>
    /// Enthält die Attributnamen die auf Kompositionen (Einfach, Standard, Assoziation) verweisen
    /// </summary>
    public static readonly string[] CompositionPropertyNames = 
			new string[]
			{
				nameof(ErlaubteTätigkeiten),nameof(Mitarbeiterstunden),nameof(Tätigkeitsstunden)
			};

    /// <summary>
    /// Der Name des Attributs welches bei der textuellen Ausgabe angezeigt wird
    /// </summary>
    public static readonly string IdentifyingAttributeName = nameof(Bezeichnung);

    /// <summary>
    /// Liefert ein mit Spaltenqualifiern versehenen Spaltennamen
    /// </summary>
    /// <param name="prefix">Gibt den Tabellennamen (Datenbank) bzw. den Variablennamen der vom SQL referenziert wird an</param>
    public static string GetColumnNamesAsString(string prefix) 
    {
      // With prefix "x", the columns come out as x.[Id],x.[Loid],… in the order of ColumnNames.
      return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
    }

    /// <summary>
    /// Liefert das erste oder neu aufgebaute Datenbankobjekt
    /// </summary>
    /// <returns>Neues Datenbankobjekt</returns>
    public static new Aktivität NewObject()
    {
      return Object.NewObject<Aktivität>();
    }

    /// <summary>
    /// Identifizierende Kombination aus einem spezifizierten Attributwert. Als Key der Wert vom Attribut Id, als Value Attribut Bezeichnung
    /// </summary>
    /// <param name="inverseAttributeName">Name des Folgestatements 'where'</param>
    /// <param name="inverseAttributeTarget">Objekt des Folgestatements 'where'</param>
    /// <returns>Wörterbuch kann genutzt werden um Objekte eindeutig zu beschreiben, z.B. für Tests</returns>
    public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
    {
      // A target that is not an Object gives a null Id, so the lookup compares the column with
      // null.
      int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;

      // Without an attribute name, all activities are mapped. Objects without an Id are skipped.
      return (string.IsNullOrEmpty(inverseAttributeName)
        ? AllObjects()
        : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId))
        .Where(x => x.Id != null)
        .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="settings">Datenbankverbindung und Login-Daten</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> AllObjects(DatabaseSettings settings = null)
    {
      return AllObjects<Aktivität>(settings);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="additionalJoins">Sql-Statement zum Verknüpfen von Tabellen</param>
    /// <param name="additionalConditions">Sql-Where-Bedingungen, wie z.B. "AND A = B"</param>
    /// <param name="knownUpTo">Zeitpunkt bis zu welchem die Dateien zwischengespeichert wurden.
    /// Alle Dateien welche danach aktualisiert wurden werden vom Datenbanksystem übermittelt</param>
    /// <param name="knownUpToId">Id bis zu welcher die Dateien zwischengespeichert wurden.
    /// Alle Dateien welche danach aktualisiert wurden werden vom Datenbanksystem übermittelt</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
    {
      // This returns at most ten rows, ordered by UpdatedOn and then Id, so a caller can page
      // through changes by passing the last UpdatedOn and Id as knownUpTo and knownUpToId.
      string sql =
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

      return ObjectsUsingSql<Aktivität>(sql);
    }

    /// <summary>
    /// Lädt ein Datenbankobjekt anhand seiner Id aus der Datenbank
    /// </summary>
    /// <param name="id">ID des Datenbanksatzes</param>
    /// <param name="settings">Verbindungs-Daten (z.B. welche Datenbank, welche Benutzer-Identifikation) if not set, then using the default connection.</param>
    /// <returns>Objekt</returns>
    public static Aktivität ObjectById(int? id, DatabaseSettings settings = null)
    {
      return ObjectById<Aktivität>(id, settings);
    }

    /// <summary>
    /// Lädt ein Datenbankobjekt anhand seiner Loid aus der Datenbank
    /// </summary>
    /// <param name="loid">Loid des Datenbanksatzes</param>
    /// <param name="settings">Verbindungs-Daten (z.B. welche Datenbank, welche Benutzer-Identifikation) if not set, then using the default connection.</param>
    /// <returns>Objekt</returns>
    public static Aktivität ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
    {
      return ObjectByLoid<Aktivität>(loid, settings);
    }

    /// <summary>
    /// Liefert ein lokales zweites Object
    /// </summary>
    /// <returns>Eigenständiges Objekt ohne Verbindung zu den bisherigen Objekten</returns>
    public static Aktivität OwnObject()
    {
      return OwnObject<Aktivität>();
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, bool? value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, Guid? value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, DateTime? value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, int? value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, decimal? value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsByValue(string columnName, string value)
    {
      return ObjectsByValue<Aktivität>(columnName, value);
    }

    /// <summary>
    /// Vom Datenbanksystem gemeldete Datenbankobjekte
    /// </summary>
    /// <param name="sql">Abfrage an das Datenbanksystem</param>
    /// <param name="settings">Verbindungs-Daten (z.B. welche Datenbank, welche Benutzer-Identifikation) if not set, then using the default connection.</param>
    /// <returns>Liste der Objekte</returns>
    public static IList<Aktivität> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
    {
      return ObjectsUsingSql<Aktivität>(sql, settings);
    }

    /// <summary>
    /// Liefert SQL-String
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Like)</param>
    /// <returns>SQl-Statement</returns>
    public static string BuildSelectStatementUsingLike(string columnName, object value)
    {
      // A value that is not a string becomes null through the as cast.
      return BuildSelectStatement(typeof(Aktivität), new LikeCondition(columnName, value as string));
    }

    /// <summary>
    /// Liefert SQL-String
    /// </summary>
    /// <param name="columnName">Attributname in der Datenbank</param>
    /// <param name="value">Soll-Wert der Spalte. Gesucht ist ein Datensatz bei welchem der angegebene Wert in der Datenbank vorhanden ist (Equals)</param>
    /// <returns>SQl-Statement</returns>
    public static string BuildSelectStatement(string columnName, object value)
    {
      return BuildSelectStatement(typeof(Aktivität), new EqualCondition(new EqualColumn(columnName), value));
    }

    /// <summary>
    /// Erstellt den Sql-String.
    /// </summary>
    /// <param name="condition">Bedingungen</param>
    public static string BuildSelectStatement(SqlCondition condition)
    {
      return BuildSelectStatement(typeof(Aktivität), condition);
    }

    /// <summary>
    /// Erstellt den Sql-String
    /// </summary>
    /// <param name="condition">Bedingungen</param>
    /// <param name="orderByColumns">Sortierungen</param>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
    {
      return BuildSelectStatement(typeof(Aktivität), condition, orderByColumns);
    }

    /// <summary>
    /// Erstellt den Sql-String.
    /// </summary>
    /// <param name="condition">Bedingungen</param>
    /// <param name="orderByColumns">Sortierungen</param>
    /// <param name="name">Tabellenname in der Datenbank-Abfrage.</param>
    public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
    {
      // A null sort column is passed on as null instead of as a list containing null.
      return BuildSelectStatement(typeof(Aktivität), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
    }

    /// <summary>
    /// Erstellt den Sql-String.
    /// </summary>
    /// <param name="condition">Bedingungen</param>
    /// <param name="orderByColumns">Sortierungen</param>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
    {
      return BuildSelectStatement(typeof(Aktivität), condition, orderByColumns);
    }

    /// <summary>
    /// Erstellt den Sql-String.
    /// </summary>
    /// <param name="condition">Bedingungen</param>
    /// <param name="orderByColumns">Sortierungen</param>
    /// <param name="tableNameInSql">Tabellenname in der Datenbank-Abfrage.</param>
    public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
    {
      return BuildSelectStatement(typeof(Aktivität), condition, orderByColumns, tableNameInSql);
    }
  }
}
