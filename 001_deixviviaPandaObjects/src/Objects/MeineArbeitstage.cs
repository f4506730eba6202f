/*
 * Shows the owner's working days between Von and Bis together with their hour totals. Every method
 * resolves the owner's employee afresh through BenutzerspezifischeKonfiguration and hands it, with
 * the date range, to Arbeitstag or Mitarbeiter, which do the work. Without an owner each method
 * returns null.
 */
using System.Collections.Generic;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Interfaces;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class MeineArbeitstage : MeineArbeitstageBase, IMeineArbeitstage
    {
        public override string ArbeitstageAktualisieren(IObjectAdministration admin)
        {
            if (Owner == null)
                return null;
            var ma = (BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter);
            // A refresh needs an actual employee, so a missing configuration or employee ends with
            // null, the same result as a successful refresh.
            if (ma == null)
                return null;
            ma.ArbeitstageAktualisieren(admin, Von, Bis);
            return null;
        }


        public override IList<Arbeitstag> GetArbeitstage()
        {
            if (Owner == null)
                return null;
            // Unlike the refresh, the list and the three hour figures pass the employee on even
            // when it is null and leave that case to Arbeitstag.
            return Arbeitstag.AllObjects(BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter, Von, Bis);
        }

        public override string GetAnzeige()
        {
            return Arbeitstage?.Count.ToDisplayStringDe();
        }

        public override decimal? GetSummeSollStunden()
        {
            if (Owner == null)
                return null;
            return Arbeitstag.GetSollStunden(BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter, Von, Bis);
        }

        public override decimal? GetSummeIstStunden()
        {
            if (Owner == null)
                return null;
            return Arbeitstag.GetIstStunden(BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter, Von, Bis);
        }

        public override decimal? GetStundenkonto()
        {

            if (Owner == null)
                return null;
            // The balance comes straight from Arbeitstag.GetStundenkonto rather than from
            // SummeSollStunden and SummeIstStunden.
            return Arbeitstag.GetStundenkonto(BenutzerspezifischeKonfiguration.ObjectByValue<BenutzerspezifischeKonfiguration>(de.ixvivia.Panda.Objects.Names.Attributes.BenutzerspezifischeKonfiguration.Owner, Owner.Id)?.Mitarbeiter, Von, Bis);
        }
    }
}
