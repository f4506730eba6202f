/*
 * Declares an internal contract of five EMailPostfach actions, each receiving an
 * IObjectAdministration and returning a string. No getter exposes the entries.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonEMailPostfächer {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string EMailPostfachAusEMailPostfächerÖffnen(IObjectAdministration admin);
        string EMailPostfachInEMailPostfächerAnlegen(IObjectAdministration admin);
        string EMailPostfachAusEMailPostfächerLöschen(IObjectAdministration admin);
        string EMailPostfachAusEMailPostfächerNachOben(IObjectAdministration admin);
        string EMailPostfachAusEMailPostfächerNachUnten(IObjectAdministration admin);
    }
}
