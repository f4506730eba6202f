/*
 * Looks up whether a date is a holiday by querying the holiday table for a row whose date column
 * equals the day. IstFeiertag only reports whether GetFeiertag found such a row.
 */
using de.ixvivia.Charis.Objects.Abstract;
using System;
using System.Text;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects
{
    public static class DatumExtension
    {
        public static Boolean IstFeiertag(this DateTime datum)
        {
            Objects.Feiertag? feiertag = datum.GetFeiertag();
            return (feiertag != null);
        }

        public static Objects.Feiertag? GetFeiertag(this DateTime datum)
        {
            StringBuilder sb = new();

            sb.Append($"select top 1 f.* from {Names.Entities.Feiertag} f ");
            // Only the date part, formatted as yyyy-MM-dd, goes into the condition, so any time of
            // day on the value is ignored. Returns null when no row matches.
            sb.Append($"where f.{Names.Attributes.Feiertag.Datum}='{datum:yyyy-MM-dd}'");

            return Object.ObjectUsingSql<Objects.Feiertag>(sb.ToString());
        }
    }
}
