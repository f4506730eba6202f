/*
 * Provides a filtered list of absences for one employee, plus the count and sums shown for it.
 * GetAbwesenheiten passes the object's Typ, Art, Status, Von and Bis filters to
 * Abwesenheit.AllObjects, and the other getters then work on Abwesenheiten. When that list is
 * null, the count and both sums are also null.
 */
using de.ixvivia.Charis.Tools;
using System.Collections.Generic;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Mitarbeiterabwesenheiten
        : MitarbeiterabwesenheitenBase
        , IMitarbeiterabwesenheiten
    {
        #region overrides

        public override IList<Abwesenheitsart> GetErlaubteArten()
        {
            return Abwesenheitsart.Get(Typ);
        }

        public override string GetAnzeige()
        {
            return Abwesenheiten?.Count.ToDisplayStringDe();
        }

        /// <summary>
        /// The search term, the supervisor filter and both include flags are always passed as null
        /// here, so only the fixed employee and the type, status and date filters narrow the
        /// result.
        /// </summary>
        public override IList<Abwesenheit> GetAbwesenheiten()
        {
            return Abwesenheit.AllObjects(
                disziplinarvorgesetzter: null, suchbegriff: null, 
                Mitarbeiter, 
                Typ, Art, Status, Von, Bis, 
                auchFremd: null, auchAusgetretene: null);
        }

        public override decimal? GetSummeEffektiveSollstunden()
        {
            // An absence without an effective value adds 0 to the sum, so one missing value does
            // not make the whole sum null.
            return Abwesenheiten?.Sum(x => x.EffektiveAnzahlSollstunden.GetValueOrDefault());
        }

        public override decimal? GetSummeEffektiveArbeitstage()
        {
            return Abwesenheiten?.Sum(x => x.EffektiveArbeitstage.GetValueOrDefault());
        }

        #endregion
    }
}
