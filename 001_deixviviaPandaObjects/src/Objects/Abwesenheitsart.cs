/*
 * Loads Abwesenheitsart rows sorted ascending by Bezeichnung, optionally only those of one
 * Abwesenheitsartstyp. Get builds the SQL text from the base class's table and column names, and
 * getTypCondition supplies the optional filter clause.
 */
using System.Collections.Generic;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Abwesenheitsart : AbwesenheitsartBase, IAbwesenheitsart
    {
        public static IList<Abwesenheitsart> Get(Abwesenheitsartstyp typ)
        {
            // The where 1=1 lets the filter be appended as an and clause or dropped, because a
            // null string interpolates as empty text.
            return ObjectsUsingSql<Abwesenheitsart>(
                $"select\r\n" +
                $"    {AbwesenheitsartBase.GetColumnNamesAsString("x")}\r\n" +
                $"from\r\n" +
                $"    {AbwesenheitsartBase.TableName} x\r\n" +
                $"where\r\n" +
                $"    1=1\r\n" +
                $"    {getTypCondition(typ)}\r\n" +
                $"order by\r\n" +
                $"    x.{Attributes.Abwesenheitsart.Bezeichnung} asc");
        }

        private static string? getTypCondition(Abwesenheitsartstyp? typ)
        {
            if (typ != null)
            {
                // For a typ with Id 3 this yields and x.Typ column = 3.
                return $"and x.{Attributes.Abwesenheitsart.Typ}={typ.Id}";
            }

            return null;
        }
    }
}
