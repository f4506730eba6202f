using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Kunde verwaltet die Eigenschaften der Kontakte der Kunden.
    /// </summary>
    public class Kunde : KundeBase, IKunde
    {
        public void DebitorChanged(string previousValue, string newValue)
        {
            updateAnzeige();
        }

        public void NameChanged(string previousValue, string newValue)
        {
            updateAnzeige();
        }

        public override string GetKurzform()
        {
            return Organisation?.Kurzform;
        }

        public override bool? GetNameBearbeitbar()
        {
            // An empty or whitespace Debitor counts as absent, as in updateAnzeige,
            // so only a real Debitor blocks editing the name.
            return string.IsNullOrWhiteSpace(Debitor);
        }

        private void updateAnzeige()
        {
            string anzeige;

            // A blank Debitor is left out, so the display text shows only the name. Example:
            // "Muster (4711)" versus "Muster".
            if (!string.IsNullOrWhiteSpace(Debitor))
            {
                anzeige = Name + " (" + Debitor + ")";
            }
            else
            {
                anzeige = Name ?? "";
            }

            Anzeige = anzeige;
        }
    }
}
