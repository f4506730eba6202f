/*
 * A time period within a weekday, with Von and Bis as times of day, keeps its duration in hours
 * and measures its overlap with a time range. Changing Von or Bis recomputes DauerInStunden.
 * ExecuteSubsequentTasks then has the owning Wochentagssollarbeitsstunde re-sum its target hours.
 */
using System;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Zeitabschnitt : ZeitabschnittBase, IZeitabschnitt
    {
        /// <summary>
        /// Clips the period to the range, converted to times of day relative to von's date, and
        /// returns the hours left; period 08:00–12:00 with range 10:00–15:00 gives 2. A missing Von
        /// or Bis gives 0.
        /// </summary>
        public decimal GetÜberschneidung(DateTime von, DateTime bis)
        {
            if (Von == null)
            {
                return 0;
            }
            
            if (Bis == null)
            {
                return 0;
            }
            
            var zeitLinks = von - von.Date;
            var zeitRechts = bis - von.Date;
            
            var a = Von >= zeitLinks ? Von : zeitLinks;
            var b = Bis <= zeitRechts ? Bis : zeitRechts;

            return (decimal) (b.Value - a.Value).TotalHours;
        }

        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();
            
            Wochentagssollarbeitsstunde?.UpdateSollArbeitsstunden();
        }

        public void VonChanged(TimeSpan? previousValue, TimeSpan? newValue)
        {
            updateDauerInStunden();
        }

        public void BisChanged(TimeSpan? previousValue, TimeSpan? newValue)
        {
            updateDauerInStunden();
        }

        private void updateDauerInStunden()
        {
            // The duration is null when either time is missing or Bis is before Von; 08:30 to
            // 12:00 gives 3.5.
            DauerInStunden = Von != null && Bis != null && Von <= Bis 
                ? (decimal) (Bis.Value - Von.Value).TotalHours 
                : null;
        }
    }
}
