/*
 * Exposes allowed Mitarbeiter, a display string, an IList<Arbeitstag> and three nullable hour
 * totals through an internal contract. It also has eight actions that take an
 * IObjectAdministration and return a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonArbeitstage {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Mitarbeiter> GetErlaubteMitarbeiter();
        string GetAnzeige();
        IList<Arbeitstag> GetArbeitstage();
        /// <summary>
        /// Each total is Decimal?, and C# arithmetic with a null operand gives null, so a
        /// difference of two totals needs a null check first.
        /// </summary>
        Decimal? GetSummeSollStunden();
        Decimal? GetSummeIstStunden();
        Decimal? GetStundenkonto();
        string ArbeitstagAusArbeitstageÖffnen(IObjectAdministration admin);
        string ArbeitstagInArbeitstageAnlegen(IObjectAdministration admin);
        string ArbeitstagAusArbeitstageLöschen(IObjectAdministration admin);
        string ArbeitstagAusArbeitstageNachOben(IObjectAdministration admin);
        string ArbeitstagAusArbeitstageNachUnten(IObjectAdministration admin);
        string ArbeitstageAktualisieren(IObjectAdministration admin);
        /// <summary>
        /// Like ArbeitstageAktualisieren, these two actions name no single Arbeitstag.
        /// </summary>
        string AlleMitarbeiterSelektieren(IObjectAdministration admin);
        string KeineMitarbeiterSelektieren(IObjectAdministration admin);
    }
}
