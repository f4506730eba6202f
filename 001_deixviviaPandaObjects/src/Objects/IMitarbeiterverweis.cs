using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for an object that refers to an employee.
    /// </summary>
    internal interface IMitarbeiterverweis {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Mitarbeiter> GetMöglicheMitarbeiter();
    }
}
