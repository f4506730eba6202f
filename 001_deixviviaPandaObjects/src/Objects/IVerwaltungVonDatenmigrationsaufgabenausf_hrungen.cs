/*
 * Defines five internal actions on Datenmigrationsaufgabenausführung entries. Their names omit the
 * collection part that most sibling contracts include, and each takes an IObjectAdministration and
 * returns a string.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonDatenmigrationsaufgabenausführungen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string DatenmigrationsaufgabenausführungÖffnen(IObjectAdministration admin);
        string DatenmigrationsaufgabenausführungAnlegen(IObjectAdministration admin);
        string DatenmigrationsaufgabenausführungLöschen(IObjectAdministration admin);
        string DatenmigrationsaufgabenausführungNachOben(IObjectAdministration admin);
        string DatenmigrationsaufgabenausführungNachUnten(IObjectAdministration admin);
    }
}
