using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for managing proofs of work.
    /// </summary>
    internal interface IVerwaltungVonLeistungsnachweise {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Aktivität> GetMöglicheAktivitäten();
        string GetAnzeige();
        IList<Leistungsnachweis> GetLeistungsnachweise();
        /// <summary>
        /// Only opening is offered here, with no create, delete or move action.
        /// </summary>
        string LeistungsnachweisAusLeistungsnachweiseÖffnen(IObjectAdministration admin);
    }
}
