/*
 * Manages a proof-of-work record tied to an activity: it renders a PDF from an HTML template,
 * keeps organisation and title in step with the activity, reads its time entries by SQL and totals
 * their hours. Before the record is deleted, its time entries are detached by a direct SQL update
 * and related admin objects are touched so they refresh. After saving, the activity is touched so
 * that it recomputes its total hours.
 */
using System;
using System.Collections.Generic;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools.HtmlToPdf;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Leistungsnachweis verwaltet die Leistungsnachweise der Aktivitäten.
    /// </summary>
    public class Leistungsnachweis : LeistungsnachweisBase, ILeistungsnachweis
    {
        /// <summary>
        /// The HTML file from the template must exist before conversion; the resulting PDF path is
        /// stored in Dokument_AsFilePath.
        /// </summary>
        public void DokumentGenerieren()
        {
            string htmlFilePath =
                GenerateHtmlFile(DocumentTemplates.Leistungsnachweis.Leistungsnachweis_);
            Dokument_AsFilePath =
                HtmlToPdfConverter.Convert(htmlFilePath);
        }

        public override void ExecuteTasksBeforeDeleting()
        {
            // Entries are detached while this record's Id still matches them, ahead of the
            // deletion itself.
            base.ExecuteTasksBeforeDeleting();

            // Zeiterfassungseinträge auf Null setzen.
            updateZeiterfassungseinträge();

            // VerwaltungVonLeistungsnachweise dazu auffordern, sich zu aktualisieren.
            OwnObject<VerwaltungVonLeistungsnachweise>(null)?
                .Touch();

            // VerwaltungVonZeiterfassungseinträge dazu auffordern, sich zu aktualisieren.
            OwnObject<VerwaltungVonZeiterfassungseinträge>(null)?
                .Touch();
        }

        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();

            // Aktivität dazu auffordern, ihre Gesamtdauer in Stunden zu aktualisieren.
            Aktivität?.Touch();
        }

        public void AktivitätChanged(de.ixvivia.Charis.Objects.Abstract.Object previousValue, de.ixvivia.Charis.Objects.Abstract.Object newValue)
        {
            // Organisation gemäß aktuelle Aktivität aktualisieren.
            updateOrganisation();

            // Titel gemäß aktuelle Aktivität aktualisieren.
            updateTitel();
        }

        /// <summary>
        /// Liefert die Collection der Zeiterfassungseinträge für diesen Leistungsnachweis.
        /// </summary>
        /// <returns>Die Collection der Zeiterfassungseinträge für diesen Leistungsnachweis.</returns>
        public override IList<Zeiterfassungseintrag> GetZeiterfassungseinträge()
        {
            // Without an activity no entries are returned, although the query itself only filters
            // by this record's Id. Entries are ordered by start time, then by employee.
            if (Aktivität is null) return null;

            var statement =
                $"select x.*" + Environment.NewLine
                                       + $"from" + Environment.NewLine
                                       + $"    {DatabaseTables.Zeiterfassungseintrag} x" + Environment.NewLine
                                       + $"where" + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Leistungsnachweis}={Id}" + Environment.NewLine
                                       + $"order by" + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Beginn}," + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Mitarbeiter}";

            var result = ObjectsUsingSql<Zeiterfassungseintrag>(statement);
            return result;
        }

        /// <summary>
        /// Liefert die Gesamtdauer in Stunden aller Zeiterfassungseinträge.
        /// </summary>
        /// <returns>Die Gesamtdauer in Stunden aller Zeiterfassungseinträge.</returns>
        public override decimal? GetGesamtdauerInStunden()
        {
            var zeiterfassungseinträge = Zeiterfassungseinträge;
            // A null list gives null, and an empty list gives 0. Missing durations count as zero:
            // 1.5, null and 2 sum to 3.5.
            if (zeiterfassungseinträge is null) return null;

            decimal? result = 0;

            foreach (Zeiterfassungseintrag zeiterfassungseintrag in zeiterfassungseinträge)
            {
                result += zeiterfassungseintrag.DauerInStunden.GetValueOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Setzt die Werte der abhängigen Attribute in den referenzierten Zeiterfassungseinträgen auf Null.
        /// </summary>
        private void updateZeiterfassungseinträge()
        {
            // One statement clears the link and the foreground colour of every entry that points
            // to this record, and stamps UpdatedOn with the database time; setHintergrundfarbe
            // supplies the background colour.
            var statement =
                $"update x" + Environment.NewLine
                                       + $"set" + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Leistungsnachweis}=null," + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Vordergrundfarbe}=null," + Environment.NewLine
                                       + $"    {setHintergrundfarbe()}," + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.UpdatedOn}=getdate()" + Environment.NewLine
                                       + $"from" + Environment.NewLine
                                       + $"    {DatabaseTables.Zeiterfassungseintrag} x" + Environment.NewLine
                                       + $"where" + Environment.NewLine
                                       + $"    x.{Attributes.Zeiterfassungseintrag.Leistungsnachweis}={Id}";
            Database.ExecuteNonQuery(statement);
        }

        private string setHintergrundfarbe()
        {
            // Entries of a billable activity get the background Gold; for a non-billable or
            // missing activity, or for Fakturierbar null, the colour is cleared.
            if (Aktivität?.Fakturierbar != true)
            {
                return "x." + Attributes.Zeiterfassungseintrag.Hintergrundfarbe + "=null";
            }
            else
            {
                return $"x.{Attributes.Zeiterfassungseintrag.Hintergrundfarbe}='Gold'";
            }
        }

        private void updateTitel()
        {
            // With no activity, the title ends in empty quotes.
            Titel = "Leistungsnachweis für \"" + Aktivität?.Bezeichnung + "\"";
        }

        private void updateOrganisation()
        {
            // A null activity clears the organisation.
            Organisation = Aktivität?.Organisation;
        }
    }
}
