/*
 * Pairs a display string and an IList<Aktivität> with five actions that each take an
 * IObjectAdministration and return a string, in an internal contract.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAktivitäten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        /// <summary>
        /// IList also exposes Add and Remove. Whether changing the returned list is allowed, or has
        /// any effect, depends on the implementation.
        /// </summary>
        IList<Aktivität> GetAktivitäten();
        string AktivitätAusAktivitätenÖffnen(IObjectAdministration admin);
        string AktivitätInAktivitätenAnlegen(IObjectAdministration admin);
        string AktivitätAusAktivitätenLöschen(IObjectAdministration admin);
        string AktivitätAusAktivitätenNachOben(IObjectAdministration admin);
        string AktivitätAusAktivitätenNachUnten(IObjectAdministration admin);
    }
}
