using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for managing users.
    /// </summary>
    internal interface IVerwaltungVonBenutzerCore {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        /// <summary>
        /// Returns the users that the open, create and delete actions work on. There are no move
        /// actions, so this list has no user-defined order.
        /// </summary>
        IList<User> GetBenutzer();
        string BenutzerAusBenutzerÖffnen(IObjectAdministration admin);
        string BenutzerInBenutzerAnlegen(IObjectAdministration admin);
        string BenutzerAusBenutzerLöschen(IObjectAdministration admin);
    }
}
