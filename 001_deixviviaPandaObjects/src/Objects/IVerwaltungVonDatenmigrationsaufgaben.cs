using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for managing data migration tasks.
    /// </summary>
    internal interface IVerwaltungVonDatenmigrationsaufgaben {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string DatenmigrationsaufgabeÖffnen(IObjectAdministration admin);
        string DatenmigrationsaufgabeAnlegen(IObjectAdministration admin);
        string DatenmigrationsaufgabeLöschen(IObjectAdministration admin);
        /// <summary>
        /// Up and down change the position of a task in the list.
        /// </summary>
        string DatenmigrationsaufgabeNachOben(IObjectAdministration admin);
        string DatenmigrationsaufgabeNachUnten(IObjectAdministration admin);
    }
}
