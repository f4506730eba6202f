/*
 * Holds the values a stopwatch is switched to by StopUndStart. Its pick lists cascade:
 * organisations that have active activities, then the active activities of the chosen
 * organisation, then active Tätigkeiten. Changing the organisation clears the activity and the
 * Tätigkeit, so a stale choice from another organisation cannot remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class ParameterFürStopUndStart
        : ParameterFürStopUndStartBase
        , IParameterFürStopUndStart
    {
        public void OrganisationChanged(Charis.Objects.Abstract.Object previousValue,
                                        Charis.Objects.Abstract.Object newValue)
        {
            Aktivität = null;
            Tätigkeit = null;
        }

        #region overrides

        public override IList<Organisation> GetMöglicheOrganisationen()
        {
            return Organisation.GetOrganisationenMitAktivenAktivitäten();
        }

        public override IList<Aktivität> GetMöglicheAktivitäten()
        {
            return Aktivität.GetAktiveAktivitäten(Organisation);
        }

        public override IList<Tätigkeit> GetMöglicheTätigkeiten()
        {
            // When no activity is chosen, or it has no ErlaubteTätigkeiten list, every Tätigkeit
            // is offered. Null entries and inactive ones are dropped, and the rest are sorted by
            // Bezeichnung.
            return (Aktivität?.ErlaubteTätigkeiten?.Select(x => x.Tätigkeit)
                   ?? TätigkeitBase.AllObjects())?.Cast<Tätigkeit>().Where(x => x?.Aktiv ?? false)
                                                                    .OrderBy(x => x.Bezeichnung).ToList();
        }

        #endregion
    }
}
