/*
 * Sets out an internal contract that combines three change handlers, option lists for
 * Organisation, Aktivität and Tätigkeit, nullable flags for whether Start, Stopp and Verwerfen are
 * possible, and the matching actions. StopUndStart_PrepareParameter takes the same
 * ParameterFürStopUndStart type as StopUndStart. It returns a plain bool, while StopUndStart
 * returns a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IStoppuhr {
        // Interface of: Event handlers
        void OwnerChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue);
        void MitarbeiterChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue);
        void OrganisationChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue);

        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Organisation> GetMöglicheOrganisationen();
        IList<Aktivität> GetMöglicheAktivitäten();
        IList<Tätigkeit> GetMöglicheTätigkeiten();
        /// <summary>
        /// The Möglich flags are bool?, so null is a third state distinct from false. A caller that
        /// enables Start, Stop or Verwerfen from them must decide how to treat null.
        /// </summary>
        bool? GetStartMöglich();
        bool? GetStoppMöglich();
        bool? GetVerwerfenMöglich();
        Decimal? GetEffektiverStundensatzInEUR();
        string Start(IObjectAdministration admin);
        bool StopUndStart_PrepareParameter(IObjectAdministration admin, ParameterFürStopUndStart parameter);
        string StopUndStart(IObjectAdministration admin, ParameterFürStopUndStart parameter);
        string Stop(IObjectAdministration admin);
        string Verwerfen(IObjectAdministration admin);
    }
}
