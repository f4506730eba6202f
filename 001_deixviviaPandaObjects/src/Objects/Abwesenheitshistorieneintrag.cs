/*
 * Loads the Abwesenheitshistorieneintrag rows of one Abwesenheit, newest CreatedOn first, with a
 * single SQL query built from the base class's table and column names.
 */
using System.Collections.Generic;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Abwesenheitshistorieneintrag : AbwesenheitshistorieneintragBase, IAbwesenheitshistorieneintrag
    {
        public static IList<Abwesenheitshistorieneintrag>? AllObjects(int? abwesenheitId)
        {
            // A null id returns null, not an empty list, so callers must check for null before
            // iterating.
            if (abwesenheitId == null) return null;

            var sql =
                $"select\r\n" +
                $"    {AbwesenheitshistorieneintragBase.GetColumnNamesAsString("x")}\r\n" +
                $"from\r\n" +
                $"    {AbwesenheitshistorieneintragBase.TableName} x\r\n" +
                $"where\r\n" +
                $"    x.{Attributes.Abwesenheitshistorieneintrag.Abwesenheit}={abwesenheitId.Value}\r\n" +
                $"order by\r\n" +
                $"    x.{Attributes.Abwesenheitshistorieneintrag.CreatedOn} desc";

            return ObjectsUsingSql<Abwesenheitshistorieneintrag>(sql);
        }
    }
}
