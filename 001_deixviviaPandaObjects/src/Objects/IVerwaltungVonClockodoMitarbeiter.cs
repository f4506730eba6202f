/*
 * Declares internal actions for ClockodoMitarbeiter entries: the usual five, each taking an
 * IObjectAdministration, and VonCsvDateiImportieren, which adds a ParameterFürCsvImport. All six
 * return strings, and no member exposes the entries themselves.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonClockodoMitarbeiter {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string ClockodoMitarbeiterAusClockodoMitarbeiterÖffnen(IObjectAdministration admin);
        string ClockodoMitarbeiterInClockodoMitarbeiterAnlegen(IObjectAdministration admin);
        string ClockodoMitarbeiterAusClockodoMitarbeiterLöschen(IObjectAdministration admin);
        string ClockodoMitarbeiterAusClockodoMitarbeiterNachOben(IObjectAdministration admin);
        string ClockodoMitarbeiterAusClockodoMitarbeiterNachUnten(IObjectAdministration admin);
        string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
    }
}
