/*
 * Exposes an IList<Stoppuhr> and five actions in an internal contract with no display string. Each
 * action takes an IObjectAdministration and returns a string.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonStoppuhren {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Stoppuhr> GetStoppuhren();
        string StoppuhrAusStoppuhrenÖffnen(IObjectAdministration admin);
        string StoppuhrInStoppuhrenAnlegen(IObjectAdministration admin);
        string StoppuhrAusStoppuhrenLöschen(IObjectAdministration admin);
        string StoppuhrAusStoppuhrenNachOben(IObjectAdministration admin);
        string StoppuhrAusStoppuhrenNachUnten(IObjectAdministration admin);
    }
}
