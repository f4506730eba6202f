/*
 * Pairs a display string and an IList<Feiertag> with five actions in an internal contract. Each
 * action takes an IObjectAdministration and returns a string defined by the implementation.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonFeiertage {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        IList<Feiertag> GetFeiertage();
        string FeiertagAusFeiertageÖffnen(IObjectAdministration admin);
        string FeiertagInFeiertageAnlegen(IObjectAdministration admin);
        string FeiertagAusFeiertageLöschen(IObjectAdministration admin);
        string FeiertagAusFeiertageNachOben(IObjectAdministration admin);
        string FeiertagAusFeiertageNachUnten(IObjectAdministration admin);
    }
}
