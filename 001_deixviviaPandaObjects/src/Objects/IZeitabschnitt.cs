/*
 * Declares change callbacks for the nullable TimeSpan values Von and Bis, each receiving the
 * previous and the new value.
 */
using de.ixvivia.Charis.Objects.Abstract;
using System;

namespace de.ixvivia.Panda.Objects.Objects
{
  internal partial interface IZeitabschnitt
  {
    void VonChanged( Nullable<TimeSpan> previousValue, Nullable<TimeSpan> newValue ) ;

    void BisChanged( Nullable<TimeSpan> previousValue, Nullable<TimeSpan> newValue ) ;
  }
}
