/*
 * Pairs a display string and an IList<Mitarbeiter> with five actions in an internal contract. Each
 * action takes an IObjectAdministration and returns a string.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonMitarbeiter {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        /// <summary>
        /// The returned IList permits Add and Remove through the interface, but whether that is
        /// allowed depends on the implementation.
        /// </summary>
        IList<Mitarbeiter> GetMitarbeiter();
        string MitarbeiterAusMitarbeiterÖffnen(IObjectAdministration admin);
        string MitarbeiterInMitarbeiterAnlegen(IObjectAdministration admin);
        string MitarbeiterAusMitarbeiterLöschen(IObjectAdministration admin);
        string MitarbeiterAusMitarbeiterNachOben(IObjectAdministration admin);
        string MitarbeiterAusMitarbeiterNachUnten(IObjectAdministration admin);
    }
}
