/*
 * Specifies five internal actions for Abwesenheitsartstyp entries: Öffnen, Anlegen, Löschen,
 * NachOben and NachUnten. Each takes an IObjectAdministration and returns a string, and no query
 * member is declared, so the data they touch is held by the implementing class.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAbwesenheitsartstypen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string AbwesenheitsartstypAusAbwesenheitsartstypenÖffnen(IObjectAdministration admin);
        string AbwesenheitsartstypInAbwesenheitsartstypenAnlegen(IObjectAdministration admin);
        string AbwesenheitsartstypAusAbwesenheitsartstypenLöschen(IObjectAdministration admin);
        string AbwesenheitsartstypAusAbwesenheitsartstypenNachOben(IObjectAdministration admin);
        string AbwesenheitsartstypAusAbwesenheitsartstypenNachUnten(IObjectAdministration admin);
    }
}
