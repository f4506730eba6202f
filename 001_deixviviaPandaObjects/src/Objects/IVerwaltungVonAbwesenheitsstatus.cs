/*
 * Defines five internal actions over Abwesenheitsstatus entries, each receiving an
 * IObjectAdministration and returning a string. The singular and plural share one spelling, so
 * each name repeats the word. No list or getter is declared here.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAbwesenheitsstatus {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string AbwesenheitsstatusAusAbwesenheitsstatusÖffnen(IObjectAdministration admin);
        string AbwesenheitsstatusInAbwesenheitsstatusAnlegen(IObjectAdministration admin);
        string AbwesenheitsstatusAusAbwesenheitsstatusLöschen(IObjectAdministration admin);
        string AbwesenheitsstatusAusAbwesenheitsstatusNachOben(IObjectAdministration admin);
        string AbwesenheitsstatusAusAbwesenheitsstatusNachUnten(IObjectAdministration admin);
    }
}
