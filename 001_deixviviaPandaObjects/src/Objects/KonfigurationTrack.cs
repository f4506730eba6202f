/*
 * Supplies employee lists for the time-tracking configuration: all employees not marked as
 * departed, read by SQL, and the configured active employees. The active list is cached in a
 * static field after the first load and shared by all callers.
 */
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// KonfigurationTrack verwaltet die Konfiguration für der Anwendung PANDA Zeiterfassung.
    /// </summary>
    public class KonfigurationTrack : KonfigurationTrackBase, IKonfigurationTrack
    {
        /// <summary>
        /// Filled by the first GetAktiveMitarbeiter call that finds a list; after that it is
        /// returned without rereading the configuration.
        /// </summary>
        private static IList<Mitarbeiter> aktiveMitarbeiterCache;

        public override IList<Mitarbeiter> GetMöglicheMitarbeiter()
        {
            // Ausgetreten null or 0 counts as still employed; results are sorted by display name.
            return ObjectsUsingSql<Mitarbeiter>(
                "select x.* from " + Entities.Mitarbeiter + " x where 1=1 and (x." + Attributes.Mitarbeiter.Ausgetreten + " is null or x." + Attributes.Mitarbeiter.Ausgetreten + "=0)" +
                "order by x." + Attributes.Mitarbeiter.Anzeige);
        }

        public static IList<Mitarbeiter> GetAktiveMitarbeiter()
        {
            if (KonfigurationTrack.aktiveMitarbeiterCache != null)
            {
                return KonfigurationTrack.aktiveMitarbeiterCache;
            }

            KonfigurationTrackBase konfiguration =
                AssureObject<KonfigurationTrack>();

            // If the configuration or its AktiveMitarbeiter list is null, the cache stays null and
            // the next call loads again. Entries without an employee are dropped, and an employee
            // listed twice appears once.
            KonfigurationTrack.aktiveMitarbeiterCache =
                konfiguration
                    ?.AktiveMitarbeiter
                    ?.Where(x => x.Mitarbeiter != null)
                    .Select(x => x.Mitarbeiter)
                    .Distinct()
                    .Cast<Mitarbeiter>()
                    .OrderBy(x => x.Anzeige)
                    .ToList();
            return KonfigurationTrack.aktiveMitarbeiterCache;
        }
    }
}
