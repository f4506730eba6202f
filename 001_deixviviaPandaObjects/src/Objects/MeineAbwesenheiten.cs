/*
 * Manages the current user's own absence list. It loads the absences of the employee linked to the
 * owner through BenutzerspezifischeKonfiguration and creates new entries for that employee. Delete
 * and open actions depend on each entry's status. Only NochNichtBeantragt entries can be deleted,
 * opened with the base form, or submitted in bulk by AlleBeantragen, whose background run reports
 * errors back through the message field. Changing Kalenderjahr sets the Von and Bis filter to that
 * calendar year, and the vacation balance is read from the yearly record for the same year and
 * employee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Panda.Objects.Names.Attributes;
using de.ixvivia.Panda.Objects.Names.FormViews;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class MeineAbwesenheiten : MeineAbwesenheitenBase, IMeineAbwesenheiten
    {
        /// <summary>
        /// Written by alleBeantragen when a submission throws and returned by AlleBeantragen;
        /// nothing else carries the run's outcome back.
        /// </summary>
        private string message;
      
        public override string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin)
        {
            var abwesenheit = admin.SelectedRow(de.ixvivia.Panda.Objects.Names.Attributes.MeineAbwesenheiten.Abwesenheiten) as Abwesenheit;
            if (abwesenheit == null)
                return "Kein Objekt ausgewählt.";
            // Any other status, such as Beantragt or AntragZurückgenommen, returns a message and
            // the base deletion is never reached.
            if (!Equals(abwesenheit.Status, AbwesenheitsstatusBase.NochNichtBeantragt))
                return "Ein bereits beantragter Eintrag kann nicht gelöscht werden.";
            return base.AbwesenheitAusAbwesenheitenLöschen(admin);
        }

        string IMeineAbwesenheiten.AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin)
            => AbwesenheitAusAbwesenheitenLöschen(admin);

        public override string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin)
        {
            var attribute = de.ixvivia.Panda.Objects.Names.Attributes.MeineAbwesenheiten.Abwesenheiten;
            var abwesenheit = admin.SelectedRow(attribute) as Abwesenheit;
            if (abwesenheit == null)
                return null;
            // Entries not yet submitted use the base open. Withdrawn ones get the view without
            // actions, and every other status gets the view for withdrawing the request. Each view
            // receives the list from the same attribute.
            if (Equals(abwesenheit.Status, AbwesenheitsstatusBase.NochNichtBeantragt))
                return base.AbwesenheitAusAbwesenheitenÖffnen(admin);
            if (Equals(abwesenheit.Status, AbwesenheitsstatusBase.AntragZurückgenommen))
                admin.ShowObject(abwesenheit, de.ixvivia.Panda.Objects.Names.FormViews.Abwesenheit.AbwesenheitKeineAktionen, admin.GetObjectList(attribute));
            else
                admin.ShowObject(abwesenheit, de.ixvivia.Panda.Objects.Names.FormViews.Abwesenheit.AbwesenheitAntragZurücknehmen, admin.GetObjectList(attribute));
            return null;
        }
        
        public override string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin)
        {
            // Without an owner nothing is created. If the owner has no configuration, the new row
            // is still saved, with Mitarbeiter set to null.
            if (Owner == null)
                return null;
            var config = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id);
            var abwesenheit = admin.AddRow(de.ixvivia.Panda.Objects.Names.Attributes.MeineAbwesenheiten.Abwesenheiten, true) as Abwesenheit;
            if (abwesenheit == null)
                throw new Exception("Es konnte kein Eintrag angelegt werden.");
            abwesenheit.Mitarbeiter = config?.Mitarbeiter;
            abwesenheit.WriteToDatabase(true);
            return null;
        }

        public override string AlleBeantragen(IObjectAdministration admin)
        {
            message = null;
            admin.Await(alleBeantragen);
            // The batch changes statuses shown in both lists, so Touch is called on the user's own
            // instance of each; the ?. skips an instance that does not exist.
            de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<MeineAbwesenheiten>()?.Touch();
            de.ixvivia.Charis.Objects.Abstract.Object.OwnObject<VerwaltungVonAbwesenheiten>()?.Touch();
            // Holds the message of this run if it failed, or null if it succeeded; it is
            // reset before each run.
            return message;
        }

        /// <summary>
        /// Both arguments are ignored; the current Kalenderjahr property is read instead.
        /// </summary>
        public void KalenderjahrChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
        {
            updateVonUsingKalenderjahr();
            updateBisUsingKalenderjahr();
        }

        public override decimal? GetUrlaubskonto()
        {
            if (Owner == null)
                return null;
            var mitarbeiter = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter;
            return Jahresmitarbeiterabwesenheiten.Get(Kalenderjahr, mitarbeiter)?.Resturlaubstage;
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
            if (Owner == null)
                return null;
            var ma = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter;
            // Only the employee, Typ, Art, Status, Von and Bis filters apply here, and the other
            // arguments are null. Without an owner or a linked employee the result is null, not an
            // empty list.
            return ma == null ? null : Abwesenheit.AllObjects(null, null, ma, Typ, Art, Status, Von, Bis, null, null);
        }

        #region Intern

        private void updateVonUsingKalenderjahr()
        {
            if (Kalenderjahr?.Jahreszahl == null)
                return;
            Von = new DateTime(Kalenderjahr.Jahreszahl.Value,1,1);
        }

        private void updateBisUsingKalenderjahr()
        {
            if (Kalenderjahr?.Jahreszahl == null)
                return;
            // Bis becomes the last day of the year: January 1 of the following year minus one day
            // gives December 31 in leap and non-leap years alike.
            var newDate = new DateTime(Kalenderjahr.Jahreszahl.Value,1,1);
            newDate = newDate.AddYears(1);
            Bis = newDate.AddDays(-1);
        }

        private void alleBeantragen(BackgroundWorker worker)
        {
            try
            {
                // ToList snapshots the pending entries before Beantragen changes their status, so
                // the count used for progress stays fixed. A null list ends the run with message
                // still null.
                var list = Abwesenheiten?.Where(x=>Equals(x.Status, AbwesenheitsstatusBase.NochNichtBeantragt)).ToList();
                if (list == null)
                    return;
                var i = 0;
                var all = list.Count;
                foreach (var abwesenheit in list)
                {
                    // i is read before it is incremented. With 4 entries, progress is reported at
                    // 0, 1, 2 and 3 of 4, each time before that entry is submitted.
                    worker?.ReportProgress(i++.PercentageFrom(all), abwesenheit.Anzeige);
                    abwesenheit.Beantragen();
                }
            }
            catch (Exception exc)
            {
                // The catch sits outside the loop: entries before the failing one have already had
                // Beantragen called, and the rest are skipped.
                message = exc.Message;
            }
        }
        
        #endregion
    }
}
