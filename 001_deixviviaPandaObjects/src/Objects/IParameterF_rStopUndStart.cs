using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for the input of the stop-and-start action on a stopwatch.
    /// </summary>
    internal interface IParameterFürStopUndStart {
        // Interface of: Event handlers
        void OrganisationChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue);

        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<Organisation> GetMöglicheOrganisationen();
        IList<Aktivität> GetMöglicheAktivitäten();
        IList<Tätigkeit> GetMöglicheTätigkeiten();
    }
}
