/*
 * Declares, on a partial interface, the members of an object holding Zeiterfassungseintrag items:
 * list getters, CSV import and export, nullable decimal sums and shares, and actions on a single
 * entry. Each action takes an IObjectAdministration and returns a string.
 */
using de.ixvivia.Charis.Objects.Abstract;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects
{
  internal partial interface IVerwaltungVonZeiterfassungseinträge
  {
    IList<Mitarbeiter> GetMöglicheMitarbeiter() ;

    IList<Aktivität> GetMöglicheAktivitäten() ;

    IList<Tätigkeit> GetMöglicheTätigkeiten() ;

    string GetAnzeige() ;

    string VonCsvDateiImportieren( de.ixvivia.Charis.Interfaces.IObjectAdministration admin, ParameterFürCsvImport parameter ) ;

    string AlsCsvDateiExportieren( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

    IList<Zeiterfassungseintrag> GetZeiterfassungseinträge() ;

    /// <summary>
    /// Sums and shares are nullable, so callers must handle a null result as well as a number.
    /// </summary>
    decimal? GetSummeFakturierbareStunden() ;

    decimal? GetAnteilFakturierbareStunden() ;

    decimal? GetSummeNichtFakturierbareStunden() ;

    decimal? GetAnteilNichtFakturierbareStunden() ;

    decimal? GetSummeStunden() ;

    decimal? GetSummeWert() ;

    string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

    string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

    string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;
  }
}
