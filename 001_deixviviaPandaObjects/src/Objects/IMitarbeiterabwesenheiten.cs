/*
 * Lays out an internal contract exposing an IList<Abwesenheit>, the Abwesenheitsart values
 * returned as erlaubte Arten, a display string and two nullable totals. It also has three actions,
 * Öffnen, Anlegen and Löschen, each taking an IObjectAdministration and returning a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IMitarbeiterabwesenheiten {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Abwesenheitsart> GetErlaubteArten();
        string GetAnzeige();
        IList<Abwesenheit> GetAbwesenheiten();
        /// <summary>
        /// Both sums are Decimal? and may come back null.
        /// </summary>
        Decimal? GetSummeEffektiveSollstunden();
        Decimal? GetSummeEffektiveArbeitstage();
        string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin);
        string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin);
        string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin);
    }
}
