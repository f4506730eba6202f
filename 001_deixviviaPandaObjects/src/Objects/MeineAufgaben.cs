/*
 * Totals the user's open tasks, which come only from the absence approvals counted by
 * MeineAbwesenheitsaufgaben.
 */
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class MeineAufgaben : MeineAufgabenBase, IMeineAufgaben
    {
        public override int? GetSummeAllerMeinerAufgaben()
        {
            // A missing count becomes 0.
            return AnzahlAufgabenInMeineAbwesenheitsaufgaben ?? 0;
        }

        public override int? GetAnzahlAufgabenInMeineAbwesenheitsaufgaben()
        {
            return MeineAbwesenheitsaufgaben?.AnzahlAufgaben;
        }
    }
}
