/*
 * Specifies an internal contract of five ClockodoKunde actions plus VonCsvDateiImportieren. That
 * method alone takes a ParameterFürCsvImport besides the IObjectAdministration. All six return a
 * string, and no getter is declared.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonClockodoKunden {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string ClockodoKundeAusClockodoKundenÖffnen(IObjectAdministration admin);
        string ClockodoKundeInClockodoKundenAnlegen(IObjectAdministration admin);
        string ClockodoKundeAusClockodoKundenLöschen(IObjectAdministration admin);
        string ClockodoKundeAusClockodoKundenNachOben(IObjectAdministration admin);
        string ClockodoKundeAusClockodoKundenNachUnten(IObjectAdministration admin);
        string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
    }
}
