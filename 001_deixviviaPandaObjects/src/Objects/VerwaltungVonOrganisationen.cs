/*
 * Lists organisations ordered by short form and then name, optionally filtered by a search term
 * found anywhere in either column. The query text begins "where 1=1 ", so suchbegriffBedingung can
 * append its clause or return null to add nothing.
 */
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonOrganisationen : VerwaltungVonOrganisationenBase, IVerwaltungVonOrganisationen
    {
        public override string GetAnzeige()
        {
            return Organisationen?.Count.ToDisplayStringDe();
        }

        public override IList<Organisation> GetOrganisationen()
        {
            // The trailing space after "1=1" and the one ending the search clause keep "order by"
            // separated from the preceding text whether or not a condition is present.
            return ObjectsUsingSql<Organisation>(
                $"select x.* from {Entities.Organisation} x where 1=1 " + 
                $"{suchbegriffBedingung()}" + 
                $"order by x.{Attributes.Organisation.Kurzform}, x.[{Attributes.Organisation.Name}]");
        }

        private string suchbegriffBedingung()
        {
            // The term is escaped with ToSqlString before use; for "ab" the clause becomes "and
            // (name like '%ab%' or short form like '%ab%') ".
            var s = Suchbegriff.ToSqlString();

            if (!string.IsNullOrEmpty(Suchbegriff))
            {
                return $"and (" + 
                    $"x.[{Attributes.Organisation.Name}] like '%{s}%' " + 
                    $"or x.{Attributes.Organisation.Kurzform} like '%{s}%'" + 
                    $") ";
            }
            
            return null;
        }
    }
}
