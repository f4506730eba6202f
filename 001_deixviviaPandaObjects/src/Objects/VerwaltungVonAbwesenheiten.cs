/*
 * Manages absences across employees. It filters them with the object's own search term, include
 * flags and filters, and it can approve every requested absence in one background run.
 * AlleGenehmigen runs that loop through admin.Await and then touches the absence overview objects.
 * The message field carries an exception text from the worker back to the caller.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonAbwesenheiten
        : VerwaltungVonAbwesenheitenBase
        , IVerwaltungVonAbwesenheiten
    {
        #region private fields

        /// <summary>
        /// Written by the background loop and read by AlleGenehmigen after Await returns. It is
        /// reset at the start of each run.
        /// </summary>
        private string message;

        #endregion
        #region overrides

        public override string AlleGenehmigen(IObjectAdministration admin)
        {
            message = null;
            admin.Await(alleGenehmigen);
            // Both overviews are touched after the run, even when the loop stopped with an error.
            Abwesenheit.OwnObject<MeineAbwesenheiten>()?.Touch();
            Abwesenheit.OwnObject<VerwaltungVonAbwesenheiten>()?.Touch();
            return message;
        }

        public override IList<Mitarbeiter> GetErlaubteMitarbeiter()
        {
            return Mitarbeiter.AllObjectsEigene();
        }

        public override IList<Abwesenheitsart> GetErlaubteArten()
        {
            return Abwesenheitsart.Get(Typ);
        }

        public override string GetAnzeige()
        {
            return Abwesenheiten?.Count.ToDisplayStringDe();
        }

        public override IList<Abwesenheit> GetAbwesenheiten()
        {
            // Unlike Mitarbeiterabwesenheiten, the search term and the AuchFremd and
            // AuchAusgetretene flags come from this object.
            return Abwesenheit.AllObjects(
                disziplinarvorgesetzter: null, Suchbegriff, 
                Mitarbeiter, 
                Typ, Art, Status, Von, Bis, 
                AuchFremd, AuchAusgetretene);
        }

        #endregion
        #region private methods

        private void alleGenehmigen(BackgroundWorker? worker)
        {
            try
            {
                // ToList fixes the set of requested absences before any approval, so approvals
                // that change an absence's status do not alter the list being iterated.
                var kb = Abwesenheiten?.Where(x => Equals(x.Status, AbwesenheitsstatusBase.Beantragt)).ToList();
                if (kb == null)
                {
                    return;
                }
                var n = 0;
                var t = kb.Count;
                foreach (var x in kb)
                {
                    // Progress is reported with the count before the increment and the absence's
                    // display text, before each approval.
                    worker?.ReportProgress(n++.PercentageFrom(t), x.Anzeige);
                    x.Genehmigen();
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the loop. Absences processed before it are not revisited,
                // and only this exception's message reaches the caller.
                message = ex.Message;
            }
        }

        #endregion
    }
}
