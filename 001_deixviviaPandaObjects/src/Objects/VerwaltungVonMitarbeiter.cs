/*
 * Supplies the employee list through Mitarbeiter.AllObjects, filtered by search term, department
 * and the AuchFremd and AuchAusgetretene flags, and shows its count formatted by
 * ToDisplayStringDe. The two null arguments leave those filter slots of AllObjects unset.
 */
using System.Collections.Generic;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonMitarbeiter : VerwaltungVonMitarbeiterBase, IVerwaltungVonMitarbeiter
    {
        public override string GetAnzeige()
        {
            return Mitarbeiter?.Count.ToDisplayStringDe();
        }

        public override IList<Mitarbeiter> GetMitarbeiter()
        {
            return global::de.ixvivia.Panda.Objects.Objects.Mitarbeiter.AllObjects(Suchbegriff, Abteilung, null, null, AuchFremd, AuchAusgetretene);
        }
    }
}
