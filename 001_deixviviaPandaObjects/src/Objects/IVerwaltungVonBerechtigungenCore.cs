/*
 * Declares an internal contract of five Berechtigung actions: Öffnen, Anlegen, Löschen, NachOben
 * and NachUnten. Each is driven by an IObjectAdministration and returns a string, and no member
 * exposes the entries directly.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonBerechtigungenCore {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string BerechtigungAusBerechtigungenÖffnen(IObjectAdministration admin);
        string BerechtigungInBerechtigungenAnlegen(IObjectAdministration admin);
        string BerechtigungAusBerechtigungenLöschen(IObjectAdministration admin);
        string BerechtigungAusBerechtigungenNachOben(IObjectAdministration admin);
        string BerechtigungAusBerechtigungenNachUnten(IObjectAdministration admin);
    }
}
