/*
 * Lists the owner's time-tracking entries, filtered by search term, date range, Organisation,
 * Aktivität and Tätigkeit and capped at maxEinträge unless AlleAnzeigen is set. New entries are
 * attached to the owner's employee and saved at once. Hour and value totals are summed over
 * Zeiterfassungseinträge, and the billable and non-billable shares are derived from those totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Panda.Objects.Names.Attributes;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class MeineZeiterfassungseinträge : MeineZeiterfassungseinträgeBase, IMeineZeiterfassungseinträge
    {
        /// <summary>
        /// The row cap is handed both to AllObjects and to the count display, together with
        /// AlleAnzeigen.
        /// </summary>
        private const int maxEinträge = 50;
      
        public override string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin)
        {
            if (Owner == null)
                return null;
            // The configuration is read before the row is added; without one the entry is saved
            // with a null Mitarbeiter.
            var config = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id);
            var eintrag = admin.AddRow(de.ixvivia.Panda.Objects.Names.Attributes.MeineZeiterfassungseinträge.Zeiterfassungseinträge, true) as Zeiterfassungseintrag;
            if (eintrag == null)
                throw new Exception("Es konnte kein Eintrag angelegt werden.");
            eintrag.Mitarbeiter = config?.Mitarbeiter;
            eintrag.WriteToDatabase(true);
            return null;
        }
        
        string IMeineZeiterfassungseinträge.ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin) => ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(admin);

        public override IList<Aktivität> GetMöglicheAktivitäten()
        {
            return Aktivität.GetAktiveAktivitäten(Organisation);
        }

        public override IList<Tätigkeit> GetMöglicheTätigkeiten()
        {
            // The offered Tätigkeiten depend on the Aktivität chosen in the filter, and the
            // Aktivitäten offered are limited to active ones for the chosen Organisation.
            return Tätigkeit.Get(Aktivität);
        }

        public override string GetAnzeige()
        {
            return Zeiterfassungseinträge?.Count.ToDisplayStringDe(maxEinträge, AlleAnzeigen.ValueAsBoolean());
        }

        public override IList<Zeiterfassungseintrag> GetZeiterfassungseinträge()
        {
            if (Owner == null)
                return null;
            var ma = BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter;
            return Zeiterfassungseintrag.AllObjects(AlleAnzeigen, maxEinträge, Suchbegriff, ma, DatumVon, DatumBis, Organisation, Aktivität, Tätigkeit);
        }

        public override decimal? GetSummeFakturierbareStunden()
        {
            // An entry with Fakturierbar unset counts as non-billable, so the two sums divide the
            // entries between them without overlap.
            return Zeiterfassungseinträge?.Where(x => x.Fakturierbar ?? false).Sum(x => x.DauerInStunden);
        }

        public override decimal? GetAnteilFakturierbareStunden()
        {
            // Example: 8 total hours with 6 billable gives 6 / 8 * 100 = 75. A null or zero total
            // yields null instead of dividing by zero.
            return (SummeStunden ?? 0) != 0 ? (SummeFakturierbareStunden / SummeStunden * 100) : null;
        }

        public override decimal? GetSummeNichtFakturierbareStunden()
        {
            return Zeiterfassungseinträge?.Where(x => !(x.Fakturierbar ?? false)).Sum(x => x.DauerInStunden);
        }

        public override decimal? GetAnteilNichtFakturierbareStunden()
        {
            return (SummeStunden ?? 0) != 0 ? (SummeNichtFakturierbareStunden / SummeStunden * 100) : null;
        }

        public override decimal? GetSummeStunden()
        {
            return Zeiterfassungseinträge?.Sum(x => x.DauerInStunden);
        }

        public override decimal? GetSummeWert()
        {
            return Zeiterfassungseinträge?.Sum(x => x.WertInEUR);
        }
    }
}
