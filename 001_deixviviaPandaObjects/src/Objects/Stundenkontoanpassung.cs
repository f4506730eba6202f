/*
 * Sums manual hour-account adjustments for one employee with a single SQL query.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using System;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Stundenkontoanpassung
        : StundenkontoanpassungBase
        , IStundenkontoanpassung
    {
        /// <summary>
        /// Only adjustments whose GültigAb is strictly before the cutoff date count; one valid from
        /// the cutoff day itself is excluded. Only the date part of stichtag is used. A missing
        /// employee, a missing date or no matching rows all give 0.
        /// </summary>
        public static decimal GetSummeStunden(DateTime? stichtag, Mitarbeiter mitarbeiter)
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
                $"    sum(x.{Names.Attributes.Stundenkontoanpassung.Stunden})\r\n" +
                $"from\r\n" +
                $"    {TableName} x\r\n" +
                $"where\r\n" +
                $"    x.{Names.Attributes.Stundenkontoanpassung.Mitarbeiter}={mitarbeiter.Id}\r\n" +
                $"    and x.{Names.Attributes.Stundenkontoanpassung.GültigAb}<'{stichtag:yyyy-MM-dd}'") ?? 0M;
        }
    }
}
