/*
 * Holds one weekday's target working hours as the sum of its time periods and finds the periods
 * that overlap a time range. ExecuteSubsequentTasks runs the base tasks, then recomputes
 * SollArbeitsstunden, then has the owning Arbeitszeitmodell update, so a change moves up one
 * level; Zeitabschnitt triggers the same recalculation from below.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Wochentagssollarbeitsstunde : WochentagssollarbeitsstundeBase, IWochentagssollarbeitsstunde
    {
        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();
            
            UpdateSollArbeitsstunden();
            
            Arbeitszeitmodell?.Update();
        }

        public void UpdateSollArbeitsstunden()
        {
            // Periods with a null duration count as 0, and no periods at all give 0.
            var dauerInStunden = Zeitabschnitte?.Sum(x => x.DauerInStunden ?? 0);

            SollArbeitsstunden = dauerInStunden ?? 0;
        }

        /// <summary>
        /// Both bounds become times of day relative to von's date, so a bis on the next day exceeds
        /// 24 hours; 22:00 to 02:00 next day gives 22h to 26h. A period is kept if it starts before
        /// the right bound and ends after the left, so one that only touches a bound is left out. A
        /// null Von or Bis makes the lifted comparisons false, so such a period is kept.
        /// </summary>
        public IList<Zeitabschnitt> GetRelevanteZeitabschnitte(DateTime von, DateTime bis)
        {
            var result = new List<Zeitabschnitt>();
            
            if (Zeitabschnitte == null)
            {
                return result;
            }
            
            var zeitLinks = von - von.Date;
            
            var zeitRechts = bis - von.Date;
         
            foreach (var z in Zeitabschnitte)
            {
                if (zeitRechts <= z.Von)
                {
                    continue;
                }
                
                if (zeitLinks >= z.Bis)
                {
                    continue;
                }
                
                result.Add(z);
            }
            
            return result;
        }
    }
}
