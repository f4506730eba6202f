using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for managing departments.
    /// </summary>
    internal interface IVerwaltungVonAbteilungen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string AbteilungAusAbteilungenÖffnen(IObjectAdministration admin);
        string AbteilungInAbteilungenAnlegen(IObjectAdministration admin);
        string AbteilungAusAbteilungenLöschen(IObjectAdministration admin);
        /// <summary>
        /// Up and down change the position of a department, so the list order is meaningful.
        /// </summary>
        string AbteilungAusAbteilungenNachOben(IObjectAdministration admin);
        string AbteilungAusAbteilungenNachUnten(IObjectAdministration admin);
    }
}
