/*
 * Defines an internal contract, usable only inside this assembly, that pairs queries over an
 * IList<Zeiterfassungseintrag> and its hour figures with three actions on those entries. Each
 * action takes an IObjectAdministration and returns a string. The interface holds no behaviour, so
 * every result comes from the implementing class.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IMeineZeiterfassungseinträge {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Aktivität> GetMöglicheAktivitäten();
        IList<Tätigkeit> GetMöglicheTätigkeiten();
        string GetAnzeige();
        IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
        /// <summary>
        /// Each figure is Decimal?, so a caller must handle null before formatting or dividing.
        /// </summary>
        Decimal? GetSummeFakturierbareStunden();
        Decimal? GetAnteilFakturierbareStunden();
        Decimal? GetSummeNichtFakturierbareStunden();
        Decimal? GetAnteilNichtFakturierbareStunden();
        Decimal? GetSummeStunden();
        Decimal? GetSummeWert();
        string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen(IObjectAdministration admin);
        string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin);
        string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen(IObjectAdministration admin);
    }
}
