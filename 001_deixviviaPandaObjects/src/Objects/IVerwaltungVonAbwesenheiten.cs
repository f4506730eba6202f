/*
 * Describes an internal contract listing Abwesenheit items together with the Mitarbeiter and
 * Abwesenheitsart choices allowed and a display string. It has six actions, each taking an
 * IObjectAdministration and returning a string.
 */
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAbwesenheiten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Mitarbeiter> GetErlaubteMitarbeiter();
        IList<Abwesenheitsart> GetErlaubteArten();
        string GetAnzeige();
        IList<Abwesenheit> GetAbwesenheiten();
        string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin);
        string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin);
        string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin);
        string AbwesenheitAusAbwesenheitenNachOben(IObjectAdministration admin);
        string AbwesenheitAusAbwesenheitenNachUnten(IObjectAdministration admin);
        /// <summary>
        /// AlleGenehmigen is the only action here whose name refers to no single Abwesenheit. Like
        /// the others, it returns an implementation-defined string.
        /// </summary>
        string AlleGenehmigen(IObjectAdministration admin);
    }
}
