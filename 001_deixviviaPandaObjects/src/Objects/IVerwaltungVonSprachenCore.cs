using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for managing languages.
    /// </summary>
    internal interface IVerwaltungVonSprachenCore {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string SpracheAusSprachenÖffnen(IObjectAdministration admin);
        string SpracheInSprachenAnlegen(IObjectAdministration admin);
        string SpracheAusSprachenLöschen(IObjectAdministration admin);
        /// <summary>
        /// Up and down change the position of a language in the list.
        /// </summary>
        string SpracheAusSprachenNachOben(IObjectAdministration admin);
        string SpracheAusSprachenNachUnten(IObjectAdministration admin);
    }
}
