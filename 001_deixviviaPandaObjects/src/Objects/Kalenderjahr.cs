using System;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Kalenderjahr vereinfacht die Einträge in der Tabelle Kalenderjahre.
    /// </summary>
    public class Kalenderjahr : KalenderjahrBase, IKalenderjahr
    {
        /// <summary>
        /// Liefert das Kalenderjahr für das aktuelle Datum.
        /// </summary>
        public static Kalenderjahr GetCurrent()
        {
            // Looks up the row whose Jahreszahl matches today's year on the local clock; returns
            // whatever ObjectByValue yields when none exists.
            return ObjectByValue<Kalenderjahr>(Attributes.Kalenderjahr.Jahreszahl, DateTime.Today.Year);
        }
    }
}
