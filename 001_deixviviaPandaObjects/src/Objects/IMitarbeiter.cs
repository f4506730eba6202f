/*
 * Specifies an internal contract in two halves: seven change handlers, each given a field's
 * previous and new value, then queries and admin-driven actions over several entity kinds.
 * Arbeitsmittelüberlassung, Arbeitszeitmodell, Urlaubsanspruchsanpassung and Stundenkontoanpassung
 * each get Öffnen, Anlegen, Löschen, NachOben and NachUnten. Arbeitstag gets Öffnen, Anlegen and
 * Löschen plus ArbeitstageAktualisieren. Nothing here runs by itself: the implementing class
 * decides when a handler fires and what each returned string holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IMitarbeiter {
        // Interface of: Event handlers
        void VornameChanged(string previousValue, string newValue);
        void NachnameChanged(string previousValue, string newValue);
        void PersonalnummerChanged(string previousValue, string newValue);
        /// <summary>
        /// Abteilung arrives as the base Charis Object type, so a handler needs a cast before it
        /// can use members of a more specific class. Both arguments are references and can be null
        /// unless the caller rules it out.
        /// </summary>
        void AbteilungChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue);
        void FremdorganisationChanged(string previousValue, string newValue);
        /// <summary>
        /// Ausgetreten and AusgetretenAm use nullable types, so a change to or from null counts as
        /// a transition too, besides true/false or one date to another.
        /// </summary>
        void AusgetretenChanged(bool? previousValue, bool? newValue);
        void AusgetretenAmChanged(DateTime? previousValue, DateTime? newValue);

        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Arbeitszeitmodell> GetArbeitszeitmodelle();
        string GetAnzeigeArbeitstage();
        IList<Arbeitstag> GetArbeitstage();
        /// <summary>
        /// These totals are Decimal? rather than decimal, so an implementation can report no value.
        /// In C# any arithmetic with a null operand yields null, so check HasValue before
        /// combining, for example Ist minus Soll.
        /// </summary>
        Decimal? GetSummeSollStunden();
        Decimal? GetSummeIstStunden();
        Decimal? GetStundenkonto();
        Decimal? GetSummeArbeitstageAbweichungen();
        Decimal? GetUrlaubskontoInTagen();
        /// <summary>
        /// Every action from here on has the same shape: it receives the IObjectAdministration to
        /// work through and returns a string whose meaning the implementation defines.
        /// </summary>
        string ArbeitsmittelüberlassungAusÜberlassungenÖffnen(IObjectAdministration admin);
        string ArbeitsmittelüberlassungInÜberlassungenAnlegen(IObjectAdministration admin);
        string ArbeitsmittelüberlassungAusÜberlassungenLöschen(IObjectAdministration admin);
        string ArbeitsmittelüberlassungAusÜberlassungenNachOben(IObjectAdministration admin);
        string ArbeitsmittelüberlassungAusÜberlassungenNachUnten(IObjectAdministration admin);
        string ArbeitszeitmodellAusArbeitszeitmodelleÖffnen(IObjectAdministration admin);
        string ArbeitszeitmodellInArbeitszeitmodelleAnlegen(IObjectAdministration admin);
        string ArbeitszeitmodellAusArbeitszeitmodelleLöschen(IObjectAdministration admin);
        string ArbeitszeitmodellAusArbeitszeitmodelleNachOben(IObjectAdministration admin);
        string ArbeitszeitmodellAusArbeitszeitmodelleNachUnten(IObjectAdministration admin);
        string ArbeitstagAusArbeitstageÖffnen(IObjectAdministration admin);
        string ArbeitstagInArbeitstageAnlegen(IObjectAdministration admin);
        string ArbeitstagAusArbeitstageLöschen(IObjectAdministration admin);
        /// <summary>
        /// Arbeitstag is the only group here without NachOben and NachUnten, and the only one with
        /// an extra action.
        /// </summary>
        string ArbeitstageAktualisieren(IObjectAdministration admin);
        string UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenÖffnen(IObjectAdministration admin);
        string UrlaubsanspruchsanpassungInUrlaubsanspruchsanpassungenAnlegen(IObjectAdministration admin);
        string UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenLöschen(IObjectAdministration admin);
        string UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenNachOben(IObjectAdministration admin);
        string UrlaubsanspruchsanpassungAusUrlaubsanspruchsanpassungenNachUnten(IObjectAdministration admin);
        string StundenkontoanpassungAusStundenkontoanpassungenÖffnen(IObjectAdministration admin);
        string StundenkontoanpassungInStundenkontoanpassungenAnlegen(IObjectAdministration admin);
        string StundenkontoanpassungAusStundenkontoanpassungenLöschen(IObjectAdministration admin);
        string StundenkontoanpassungAusStundenkontoanpassungenNachOben(IObjectAdministration admin);
        string StundenkontoanpassungAusStundenkontoanpassungenNachUnten(IObjectAdministration admin);
    }
}
