/*
 * Declares an internal contract with a display string, an IList<Organisation> and five actions,
 * each receiving an IObjectAdministration and returning a string whose meaning the implementation
 * defines.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonOrganisationen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        IList<Organisation> GetOrganisationen();
        string OrganisationAusOrganisationenÖffnen(IObjectAdministration admin);
        string OrganisationInOrganisationenAnlegen(IObjectAdministration admin);
        string OrganisationAusOrganisationenLöschen(IObjectAdministration admin);
        string OrganisationAusOrganisationenNachOben(IObjectAdministration admin);
        string OrganisationAusOrganisationenNachUnten(IObjectAdministration admin);
    }
}
