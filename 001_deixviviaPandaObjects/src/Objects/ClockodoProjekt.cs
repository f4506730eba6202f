/*
 * Limits the organisations and activities offered for a project. Organisations come from those
 * with active activities. Activities are those of the chosen organisation, or all activities when
 * none is chosen.
 */
namespace de.ixvivia.Panda.Objects.Objects {
   using System.Collections.Generic;
   using de.ixvivia.Charis.Objects.Objects;
   using de.ixvivia.Charis.Objects.Interfaces;
   using de.ixvivia.Charis.Interfaces;
   using de.ixvivia.Charis.Tools;
   using de.ixvivia.Charis.Conf;
   using de.ixvivia.Charis.Conf.Interfaces;
   using de.ixvivia.Charis.Objects.Abstract;
   /// <summary>
   /// Ein ClockodoProjekt.
   /// </summary>
   public class ClockodoProjekt
      : ClockodoProjektBase, IClockodoProjekt {

      #region methods

      public override IList<Organisation> GetMöglicheOrganisationen() {
         return Organisation.GetOrganisationenMitAktivenAktivitäten();
      }

      public override IList<Aktivität> GetMöglicheAktivitäten() {
         // Once an organisation is set, only its activities are offered.
         if (Organisation != null) return Aktivität.GetAlleAktivitäten(Organisation);

         return AktivitätBase.AllObjects();
      }
      #endregion
   }
}
