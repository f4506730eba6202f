/*
 * Pairs a display string and an IList<Tätigkeit> with five actions, Öffnen, Anlegen, Löschen,
 * NachOben and NachUnten, in an internal contract. Each action takes an IObjectAdministration and
 * returns a string.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonTätigkeiten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string GetAnzeige();
        IList<Tätigkeit> GetTätigkeiten();
        string TätigkeitAusTätigkeitenÖffnen(IObjectAdministration admin);
        string TätigkeitInTätigkeitenAnlegen(IObjectAdministration admin);
        string TätigkeitAusTätigkeitenLöschen(IObjectAdministration admin);
        string TätigkeitAusTätigkeitenNachOben(IObjectAdministration admin);
        string TätigkeitAusTätigkeitenNachUnten(IObjectAdministration admin);
    }
}
