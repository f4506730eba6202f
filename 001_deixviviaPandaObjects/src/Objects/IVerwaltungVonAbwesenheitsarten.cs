/*
 * Declares an internal contract of five actions on Abwesenheitsart entries, each receiving an
 * IObjectAdministration and returning a string. It has no query members, so whatever list the
 * actions operate on lives in the implementing class.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAbwesenheitsarten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string AbwesenheitsartAusAbwesenheitsartenÖffnen(IObjectAdministration admin);
        string AbwesenheitsartInAbwesenheitsartenAnlegen(IObjectAdministration admin);
        string AbwesenheitsartAusAbwesenheitsartenLöschen(IObjectAdministration admin);
        string AbwesenheitsartAusAbwesenheitsartenNachOben(IObjectAdministration admin);
        string AbwesenheitsartAusAbwesenheitsartenNachUnten(IObjectAdministration admin);
    }
}
