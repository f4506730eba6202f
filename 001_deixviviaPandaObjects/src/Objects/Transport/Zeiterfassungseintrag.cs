/*
 * UpdateFrom flattens a domain time entry into display-ready text and numbers, overwriting every
 * property from the given source.
 */
using System;
using zb = de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects.Transport
{
    public class Zeiterfassungseintrag
    {
        #region Attribute

        public string Mitarbeiter { get; set; }

        public string Organisation { get; set; }

        public string Aktivität { get; set; }

        public string Tätigkeit { get; set; }

        public string Tätigkeitsdetails { get; set; }

        public int? Jahr { get; set; }

        public int? Monat { get; set; }

        public int? Tag { get; set; }

        public string Datum { get; set; }

        public string Start { get; set; }

        public string Ende { get; set; }

        public decimal? DauerInStunden { get; set; }

        public decimal? DauerInMinuten { get; set; }
        
        #endregion Attribute
        #region Management

        public void UpdateFrom(zb.Zeiterfassungseintrag quelle)
        {
            // With a null source or a null Mitarbeiter the result is a single space, not null,
            // because string concatenation treats null as empty.
            Mitarbeiter = quelle?.Mitarbeiter?.Vorname + " " + quelle?.Mitarbeiter?.Nachname;
            Organisation = quelle?.Organisation?.Kurzform;
            Aktivität = quelle?.Aktivität?.Bezeichnung;
            Tätigkeit = quelle?.Tätigkeit?.Bezeichnung;
            Tätigkeitsdetails = quelle?.Tätigkeitsdetails;
            // Year, month, day and Datum all come from Ende, not Beginn, so an entry that crosses
            // midnight is dated by its end day.
            Jahr = quelle?.Ende?.Year;
            Monat = quelle?.Ende?.Month;
            Tag = quelle?.Ende?.Day;
            Datum = quelle?.Ende?.Date.ToString("yyyy-MM-dd");
            Start = $"{quelle?.Beginn:dd.MM.yyyy HH:mm:ss}";
            Ende = $"{quelle?.Ende:dd.MM.yyyy HH:mm:ss}";
            DauerInStunden = quelle?.DauerInStunden;
            // Null hours become 0 minutes while DauerInStunden stays null; 0.175 h gives 10.5 min,
            // which rounds away from zero to 11 rather than to the even 10.
            DauerInMinuten = Math.Round((quelle?.DauerInStunden ?? 0) * 60, MidpointRounding.AwayFromZero);
        }

        #endregion Management
    }
}
