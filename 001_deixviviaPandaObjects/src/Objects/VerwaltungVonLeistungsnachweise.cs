/*
 * Lists performance records (Leistungsnachweis) newest first, optionally narrowed to one
 * organisation and one activity, and offers the activities of the set organisation as choices.
 * GetLeistungsnachweise builds a single SQL query whose where clause starts with "1=1", so each
 * helper can append its own "and ..." clause or return null to add nothing. GetAnzeige shows the
 * count of the Leistungsnachweise list, or null when that list is null.
 */
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonLeistungsnachweise : VerwaltungVonLeistungsnachweiseBase, IVerwaltungVonLeistungsnachweise
    {
        public override IList<Aktivität> GetMöglicheAktivitäten()
        {
            return Aktivität.GetAlleAktivitäten(Organisation);
        }

        public override string GetAnzeige()
        {
            return Leistungsnachweise?.Count.ToDisplayStringDe();
        }

        public override IList<Leistungsnachweis> GetLeistungsnachweise()
        {
            // Interpolating a null condition inserts an empty string, so an unset filter drops out
            // of the query without leaving a dangling "and".
            return ObjectsUsingSql<Leistungsnachweis>($$"""
                select x.*
                from
                    {{DatabaseTables.Leistungsnachweis}} x
                where
                    1=1
                    {{getOrganisationBedingungFürLeistungsnachweise()}}
                    {{getAktivitätBedingung()}}
                order by
                    x.{{Attributes.Leistungsnachweis.CreatedOn}} desc
                """);
        }

        /// <summary>
        /// Matches the set organisation's Id; with no organisation set it returns null, which keeps
        /// every organisation in the result.
        /// </summary>
        private string getOrganisationBedingungFürLeistungsnachweise()
        {
            if (Organisation != null)
            {
                return $"and x.{Attributes.Leistungsnachweis.Organisation}={Organisation.Id}";
            }
            
            return null;
        }

        private string getAktivitätBedingung()
        {
            if (Aktivität != null)
            {
                return $"and x.{Attributes.Leistungsnachweis.Aktivität}={Aktivität.Id}";
            }
            
            return null;
        }
    }
}
