/*
 * Declares the members of a partial interface for a Zeiterfassungseintrag: three list getters, one
 * change callback per property, and a getter for the effective hourly rate. Each callback receives
 * the previous and the new value, typed after its property: Object references, nullable DateTime,
 * TimeSpan, decimal or Boolean, or String.
 */
using de.ixvivia.Charis.Objects.Abstract;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects
{
  internal partial interface IZeiterfassungseintrag
  {
    IList<Mitarbeiter> GetMöglicherMitarbeiter() ;

    IList<Aktivität> GetMöglicheAktivitäten() ;

    IList<Tätigkeit> GetMöglicheTätigkeiten() ;

    /// <summary>
    /// Organisation, Aktivität and Tätigkeit pass their values as the general Charis Object type,
    /// not as their concrete types.
    /// </summary>
    void OrganisationChanged( de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue ) ;

    void AktivitätChanged( de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue ) ;

    void TätigkeitChanged( de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue ) ;

    void BeginnDatumChanged( Nullable<DateTime> previousValue, Nullable<DateTime> newValue ) ;

    void BeginnUhrzeitChanged( Nullable<TimeSpan> previousValue, Nullable<TimeSpan> newValue ) ;

    void EndeDatumChanged( Nullable<DateTime> previousValue, Nullable<DateTime> newValue ) ;

    void EndeUhrzeitChanged( Nullable<TimeSpan> previousValue, Nullable<TimeSpan> newValue ) ;

    /// <summary>
    /// Beginn and Ende have callbacks of their own, separate from the Datum and Uhrzeit ones; both
    /// are nullable DateTime.
    /// </summary>
    void BeginnChanged( Nullable<DateTime> previousValue, Nullable<DateTime> newValue ) ;

    void EndeChanged( Nullable<DateTime> previousValue, Nullable<DateTime> newValue ) ;

    void DauerInStundenChanged( Nullable<decimal> previousValue, Nullable<decimal> newValue ) ;

    void DauerAsStringChanged( String previousValue, String newValue ) ;

    void DauerInMinutenChanged( Nullable<decimal> previousValue, Nullable<decimal> newValue ) ;

    void FakturierbarChanged( Nullable<Boolean> previousValue, Nullable<Boolean> newValue ) ;

    void AbweichenderStundensatzInEURChanged( Nullable<decimal> previousValue, Nullable<decimal> newValue ) ;

    /// <summary>
    /// The result is nullable, so callers must allow for no rate being returned.
    /// </summary>
    Nullable<decimal> GetEffektiverStundensatzInEUR() ;
  }
}
