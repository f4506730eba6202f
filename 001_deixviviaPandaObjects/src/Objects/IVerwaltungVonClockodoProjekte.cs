/*
 * Sets out an internal contract for ClockodoProjekt entries: five actions taking an
 * IObjectAdministration, and VonCsvDateiImportieren, which also needs a ParameterFürCsvImport.
 * Each returns a string, and there is no getter.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonClockodoProjekte {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string ClockodoProjektAusClockodoProjekteÖffnen(IObjectAdministration admin);
        string ClockodoProjektInClockodoProjekteAnlegen(IObjectAdministration admin);
        string ClockodoProjektAusClockodoProjekteLöschen(IObjectAdministration admin);
        string ClockodoProjektAusClockodoProjekteNachOben(IObjectAdministration admin);
        string ClockodoProjektAusClockodoProjekteNachUnten(IObjectAdministration admin);
        string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
    }
}
