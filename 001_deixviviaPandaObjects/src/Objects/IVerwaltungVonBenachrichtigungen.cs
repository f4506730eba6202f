/*
 * Defines five internal actions on Benachrichtigung entries, each receiving an
 * IObjectAdministration and returning a string. The contract declares no getter, so the entries
 * stay inside the implementing class.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonBenachrichtigungen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string BenachrichtigungAusBenachrichtigungenÖffnen(IObjectAdministration admin);
        string BenachrichtigungInBenachrichtigungenAnlegen(IObjectAdministration admin);
        string BenachrichtigungAusBenachrichtigungenLöschen(IObjectAdministration admin);
        string BenachrichtigungAusBenachrichtigungenNachOben(IObjectAdministration admin);
        string BenachrichtigungAusBenachrichtigungenNachUnten(IObjectAdministration admin);
    }
}
