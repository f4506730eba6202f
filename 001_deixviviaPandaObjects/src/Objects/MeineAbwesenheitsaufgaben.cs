/*
 * Serves the approver's task list of absences. It loads entries through Abwesenheit.AllObjects,
 * using the employee linked to the owner of MeineAufgaben together with the search and filter
 * fields. Entries with status Beantragt open in the approve-or-reject form and can be approved
 * together in a background run. Their count feeds GetAnzahlAufgaben, which MeineAufgaben reads for
 * its task total. After bulk approval, MeineAufgaben, MeineAbwesenheiten and
 * VerwaltungVonAbwesenheiten are touched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Interfaces;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class MeineAbwesenheitsaufgaben : MeineAbwesenheitsaufgabenBase, IMeineAbwesenheitsaufgaben
    {
        /// <summary>
        /// Set by alleGenehmigen when an approval throws, returned by AlleGenehmigen, and cleared
        /// before each run.
        /// </summary>
        private string message;
      
        public override string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin)
        {
            var attribute = de.ixvivia.Panda.Objects.Names.Attributes.MeineAbwesenheiten.Abwesenheiten;
            var abwesenheit = admin.SelectedRow(attribute) as Abwesenheit;
            if (abwesenheit == null)
                return null;
            // Only Beantragt entries get the approval form; every other status falls back to the
            // base open.
            if (Equals(abwesenheit.Status, AbwesenheitsstatusBase.Beantragt))
                admin.ShowObject(abwesenheit, de.ixvivia.Panda.Objects.Names.FormViews.Abwesenheit.AbwesenheitGenehmigenOderAblehnen, admin.GetObjectList(attribute));
            else
                return base.AbwesenheitAusAbwesenheitenÖffnen(admin);
            return null;
        }

        public override string AlleGenehmigen(IObjectAdministration admin)
        {
            message = null;
            admin.Await(alleGenehmigen);
            de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<MeineAufgaben>()?.Touch();
            de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<MeineAbwesenheiten>()?.Touch();
            de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<VerwaltungVonAbwesenheiten>()?.Touch();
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
            // The approver comes from the owner of MeineAufgaben, not from an owner of this
            // object. The linked employee may still be null and is passed on as null.
            if (MeineAufgaben?.Owner == null)
                return null;
            var ma = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, MeineAufgaben?.Owner.Id);
            return Abwesenheit.AllObjects(ma?.Mitarbeiter, Suchbegriff, Mitarbeiter, Typ, Art, Status, Von, Bis, AuchFremd, AuchAusgetretene);
        }

        #region Intern
        
        private void alleGenehmigen(BackgroundWorker worker)
        {
            try
            {
                // A snapshot of Beantragt entries is taken first. Progress is reported before each
                // Genehmigen, and the first exception stops the loop with earlier entries already
                // processed.
                var list = Abwesenheiten?.Where(x=>Equals(x.Status, AbwesenheitsstatusBase.Beantragt)).ToList();
                if (list == null)
                    return;
                var i = 0;
                var all = list.Count;
                foreach (var abwesenheit in list)
                {
                    worker?.ReportProgress(i++.PercentageFrom(all), abwesenheit.Anzeige);
                    abwesenheit.Genehmigen();
                }
            }
            catch (Exception exc)
            {
                message = exc.Message;
            }
        }
        
        #endregion

        public override int? GetAnzahlAufgaben()
        {
            // Null when the list is null; MeineAufgaben turns that into 0.
            return Abwesenheiten?.Count(x => Equals(x.Status, AbwesenheitsstatusBase.Beantragt));
        }
    }
}
