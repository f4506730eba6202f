/*
 * Sums vacation-entitlement adjustments, in days, for one employee with SQL queries. One overload
 * covers a date range and the other everything before a cutoff date. Both use only the date part
 * of the given values. A missing employee or a missing date returns 0 without querying, and a null
 * sum from the database also becomes 0.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using System;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Urlaubsanspruchsanpassung
        : UrlaubsanspruchsanpassungBase
        , IUrlaubsanspruchsanpassung
    {
        /// <summary>
        /// The range is half-open: an adjustment counts if its GültigAb is on or after
        /// vonEinschließlich and strictly before bisAusschließlich. Adjacent ranges that share a
        /// boundary date therefore count each adjustment exactly once.
        /// </summary>
        public static decimal GetSummeTage(Mitarbeiter mitarbeiter,
                                           DateTime? vonEinschließlich,
                                           DateTime? bisAusschließlich)
        {
            if (mitarbeiter == null)
            {
                return 0.0M;
            }
            if (vonEinschließlich == null)
            {
                return 0.0M;
            }
            if (bisAusschließlich == null)
            {
                return 0.0M;
            }
            return Database.ExecuteScalarDecimal(
                $"select\r\n" +
                $"    sum(x.{Names.Attributes.Urlaubsanspruchsanpassung.Tage})\r\n" +
                $"from\r\n" +
                $"    {TableName} x\r\n" +
                $"where\r\n" +
                $"    x.{Names.Attributes.Urlaubsanspruchsanpassung.Mitarbeiter}={mitarbeiter.Id}\r\n" +
                $"    and x.{Names.Attributes.Urlaubsanspruchsanpassung.GültigAb}>='{vonEinschließlich:yyyy-MM-dd}'\r\n" +
                $"    and x.{Names.Attributes.Urlaubsanspruchsanpassung.GültigAb}<'{bisAusschließlich:yyyy-MM-dd}'") ?? 0M;
        }

        /// <summary>
        /// Counts every adjustment whose GültigAb is strictly before the cutoff date, so an
        /// adjustment valid from the cutoff day itself is not included. The parameter order differs
        /// from the range overload.
        /// </summary>
        public static decimal GetSummeTage(DateTime? stichtag, Mitarbeiter mitarbeiter)
        {
            if (mitarbeiter == null)
            {
                return 0.0M;
            }
            if (stichtag == null)
            {
                return 0.0M;
            }
            return Database.ExecuteScalarDecimal(
                $"select\r\n" +
                $"    sum(x.{Names.Attributes.Urlaubsanspruchsanpassung.Tage})\r\n" +
                $"from\r\n" +
                $"    {TableName} x\r\n" +
                $"where\r\n" +
                $"    x.{Names.Attributes.Urlaubsanspruchsanpassung.Mitarbeiter}={mitarbeiter.Id}\r\n" +
                $"    and x.{Names.Attributes.Urlaubsanspruchsanpassung.GültigAb}<'{stichtag:yyyy-MM-dd}'") ?? 0M;
        }
    }
}
