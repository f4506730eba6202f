/*
 * Gives ClockodoLeistung entries an internal contract of Öffnen, Anlegen, Löschen, NachOben and
 * NachUnten, plus VonCsvDateiImportieren. Only the import also takes a ParameterFürCsvImport.
 * Every member returns a string.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonClockodoLeistungen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string ClockodoLeistungAusClockodoLeistungenÖffnen(IObjectAdministration admin);
        string ClockodoLeistungInClockodoLeistungenAnlegen(IObjectAdministration admin);
        string ClockodoLeistungAusClockodoLeistungenLöschen(IObjectAdministration admin);
        string ClockodoLeistungAusClockodoLeistungenNachOben(IObjectAdministration admin);
        string ClockodoLeistungAusClockodoLeistungenNachUnten(IObjectAdministration admin);
        string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter);
    }
}
