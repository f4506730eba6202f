/*
 * Exposes allowed Mitarbeiter, a display string and an IList<Jahresmitarbeiterabwesenheiten>
 * through an internal contract, alongside six actions taking an IObjectAdministration. The element
 * type carries the same plural-looking name as the collection, so each action name repeats it.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonJahresmitarbeiterabwesenheiten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Mitarbeiter> GetErlaubteMitarbeiter();
        string GetAnzeige();
        IList<Jahresmitarbeiterabwesenheiten> GetJahresmitarbeiterabwesenheiten();
        string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenÖffnen(IObjectAdministration admin);
        string JahresmitarbeiterabwesenheitenInJahresmitarbeiterabwesenheitenAnlegen(IObjectAdministration admin);
        string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenLöschen(IObjectAdministration admin);
        string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenNachOben(IObjectAdministration admin);
        string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenNachUnten(IObjectAdministration admin);
        /// <summary>
        /// Aktualisieren is the only action naming no element. Like the rest, it returns an
        /// implementation-defined string.
        /// </summary>
        string Aktualisieren(IObjectAdministration admin);
    }
}
