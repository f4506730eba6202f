namespace de.ixvivia.Panda.Objects.Objects {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using de.ixvivia.Charis.Objects.Objects;
    using de.ixvivia.Charis.Objects.Interfaces;
    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Tools;
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Conf.Interfaces;
    using de.ixvivia.Charis.Objects.Abstract;
    using Names = de.ixvivia.Panda.Objects.Names;
    /// <summary>
    /// Ein Arbeitstag.
    /// </summary>
    public class Arbeitstag
       : ArbeitstagBase, IArbeitstag {
       
       #region static methods

       /// <summary>
       /// Liefert alle Arbeitstage des Mitarbeiters: sortiert nach Datum absteigend (neue zuerst).
       /// </summary>
       public static IList<Arbeitstag> AllObjects(int? mitarbeiterId) {
          // A missing employee id returns null, not an empty list, so callers have to check for
          // null.
          if (!mitarbeiterId.HasValue) return null;

          // Only days of this employee are read, with the newest date first.
          var result = ObjectsUsingSql<Arbeitstag>(
             $@"select
    {ArbeitstagBase.GetColumnNamesAsString("x")}
from
    {ArbeitstagBase.TableName} x
where
    x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiterId.Value}
order by
    x.{Panda.Objects.Names.Attributes.Arbeitstag.Datum} desc"
          );
          return result;
       }

       /// <summary>
       /// Liefert alle Arbeitstage passend zur Auswahl: sortiert nach Datum absteigend (neue zuerst).
       /// </summary>
       public static IList<Arbeitstag> AllObjects(Mitarbeiter mitarbeiter, DateTime? von, DateTime? bis) {
          // The "1=1" lets every optional condition begin with "and", so any of them may be empty.
          // A null employee adds "and 1=2", which gives an empty result rather than the days of
          // all employees.
          var result = ObjectsUsingSql<Arbeitstag>(
             $@"select
    {ArbeitstagBase.GetColumnNamesAsString("x")}
from
    {ArbeitstagBase.TableName} x
where
    1=1
    {getMitarbeiterCondition(mitarbeiter)}
    {getVonCondition(von)}
    {getBisCondition(bis)}
order by
    x.{Panda.Objects.Names.Attributes.Arbeitstag.Datum} desc"
          );
          return result;
       }

       /// <summary>
       /// Liefert alle Arbeitstage passend zur Auswahl: sortiert nach Datum absteigend (neue zuerst).
       /// </summary>
       public static IList<Arbeitstag> AllObjects(IList<Mitarbeiterverweis> mitarbeiterverweise, DateTime? von, DateTime? bis) {
          var result = ObjectsUsingSql<Arbeitstag>(
             $@"select
    {ArbeitstagBase.GetColumnNamesAsString("x")}
from
    {ArbeitstagBase.TableName} x
where
    1=1
    {getMitarbeiterCondition(mitarbeiterverweise)}
    {getVonCondition(von)}
    {getBisCondition(bis)}
order by
    x.{Panda.Objects.Names.Attributes.Arbeitstag.Datum} desc"
          );
          return result;
       }

       /// <summary>
       /// Löscht alle Arbeitstage: mit optionaler Einschränkung nach dem Mitarbeiter und/oder Zeitraum.
       /// </summary>
       public static void Löschen(int? mitarbeiterId, DateTime? von, DateTime? bis) {
          // Without an employee id nothing is deleted, so this call never empties the whole table.
          if (!mitarbeiterId.HasValue) return;

          // A null von or bis removes that bound, so with both null every day of the employee is
          // deleted.
          de.ixvivia.Charis.Objects.Database.ExecuteNonQuery(
             $@"delete x
from
	{ArbeitstagBase.TableName} x
where
	x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiterId.Value}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
       }

       /// <summary>
       /// Liefert die Summe der Sollstunden für den Mitarbeiter.
       /// </summary>
       public static decimal? GetSollStunden(int? mitarbeiterId) {
          if (!mitarbeiterId.HasValue) return null;

          // SQL sum over no rows yields null, so an employee without workdays may come back as
          // null rather than zero.
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.SollStunden})
from
	{ArbeitstagBase.TableName} x
where
	x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiterId.Value}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Iststunden für den Mitarbeiter.
       /// </summary>
       public static decimal? GetIstStunden(int? mitarbeiterId) {
          if (!mitarbeiterId.HasValue) return null;

          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.IstStunden})
from
	{ArbeitstagBase.TableName} x
where
	x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiterId.Value}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Stundenkonten für den Mitarbeiter.
       /// </summary>
       public static decimal? GetStundenkonto(int? mitarbeiterId) {
          if (!mitarbeiterId.HasValue) return null;

          // The balance is the sum of the daily deviations. For example, days of +1.5 and -0.5
          // hours give 1.0.
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.AbweichungInStunden})
from
	{ArbeitstagBase.TableName} x
where
	x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiterId.Value}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Sollstunden für den Mitarbeiter: mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetSollStunden(Mitarbeiter mitarbeiter, DateTime? von, DateTime? bis) {
          // A null employee turns the where clause false, so the sum covers no rows and is not
          // taken over all employees.
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.SollStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiter)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Sollstunden für mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetSollStunden(IList<Mitarbeiterverweis> mitarbeiterverweise, DateTime? von, DateTime? bis) {
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.SollStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiterverweise)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Iststunden für den Mitarbeiter: mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetIstStunden(Mitarbeiter mitarbeiter, DateTime? von, DateTime? bis) {
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.IstStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiter)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Iststunden für den Mitarbeiter: mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetIstStunden(IList<Mitarbeiterverweis> mitarbeiterverweise, DateTime? von, DateTime? bis) {
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.IstStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiterverweise)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Stundenkonten für den Mitarbeiter: mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetStundenkonto(Mitarbeiter mitarbeiter, DateTime? von, DateTime? bis) {
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.AbweichungInStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiter)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }

       /// <summary>
       /// Liefert die Summe der Stundenkonten für die Mitarbeiter: mit optionaler Einschränkung nach dem Zeitraum.
       /// </summary>
       public static decimal? GetStundenkonto(IList<Mitarbeiterverweis> mitarbeiterverweise, DateTime? von, DateTime? bis) {
          var result = de.ixvivia.Charis.Objects.Database.ExecuteScalarDecimal(
             $@"select
	sum(x.{Panda.Objects.Names.Attributes.Arbeitstag.AbweichungInStunden})
from
	{ArbeitstagBase.TableName} x
where
	1=1
    {getMitarbeiterCondition(mitarbeiterverweise)}
    {getVonCondition(von)}
    {getBisCondition(bis)}"
          );
          return result;
       }
       #endregion

       #region static helpers

       private static string getMitarbeiterCondition(MitarbeiterBase mitarbeiter) {
          // "and 1=2" keeps the where clause false. Returning nothing here would drop the employee
          // filter and match every row.
          if (mitarbeiter == null) return "and 1=2";

          return $"and x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter}={mitarbeiter.Id}";
       }

       private static string getMitarbeiterCondition(IList<Mitarbeiterverweis> mitarbeiterverweise) {
          // A null or empty list matches no rows. An empty list would otherwise produce "in ()",
          // which SQL rejects.
          if (mitarbeiterverweise == null || !mitarbeiterverweise.Any()) return "and 1=2";

          // Each reference contributes its employee id, so ids 3 and 7 give "in (3,7)".
          return $"and x.{Panda.Objects.Names.Attributes.Arbeitstag.Mitarbeiter} in ({mitarbeiterverweise.Select(x => x.Mitarbeiter?.Id?.ToString() ?? "").ToCommaSeparatedString()})";
       }

       /// <summary>
       /// A null return is interpolated as empty text, which leaves the lower bound open.
       /// </summary>
       private static string? getVonCondition(DateTime? von) {
          if (!von.HasValue) return null;

          // Only the date part of von is used. A von of 14:30 on some day still includes that
          // whole day.
          return $"and x.{Panda.Objects.Names.Attributes.Arbeitstag.Datum}>='{von.Value:yyyy-MM-dd}T00:00:00'";
       }

       private static string? getBisCondition(DateTime? bis) {
          if (!bis.HasValue) return null;

          // bis is compared against midnight of its day, so the bound is inclusive for days stored
          // at midnight.
          return $"and x.{Panda.Objects.Names.Attributes.Arbeitstag.Datum}<='{bis.Value:yyyy-MM-dd}T00:00:00'";
       }
       #endregion
    
       #region methods

       public override IList<Zeiterfassungseintrag> GetZeiterfassungseinträge() {
          // Returns the time-tracking entries with the same date and employee as this day.
          return Zeiterfassungseintrag.AllObjects(Datum, Mitarbeiter);
       }
       #endregion
    }
}
